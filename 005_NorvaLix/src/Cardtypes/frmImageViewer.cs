using NorvaLix.src.Language;
using System.Drawing;
using System.Windows.Forms;

namespace NorvaLix.src.Cardtypes
{
    /// <summary>
    /// Shows one image scaled to the window. Used for the card background image.
    /// </summary>
    public partial class frmImageViewer : Form
    {
        public frmImageViewer()
        {
            InitializeComponent();
            this.Icon = frmMainApp.softwareBrand.GetIcon();
            this.Text = LocaleWrapper.GetMsg(localeComponent.Picture);
        }

        public void SetImage(Image image)
        {
            pbImage.Image = image;
        }
    }
}
