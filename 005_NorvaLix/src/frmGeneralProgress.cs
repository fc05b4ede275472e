using System.Windows.Forms;

namespace NorvaLix
{
    /// <summary>
    /// Modal progress bar for a background job. The job's progress handler calls PerformStep
    /// once per record, and its completion handler closes the dialog.
    /// </summary>
    public partial class frmGeneralProgress : Form
    {
        private int maximum;

        public frmGeneralProgress(int maximum, int current)
        {
            InitializeComponent();
            this.maximum = maximum;
            pbProgress.Maximum = maximum;
            pbProgress.Value = current;
            UpdateCounter();
        }

        public void PerformStep()
        {
            // A step past the maximum keeps the bar full.
            if (pbProgress.Value < pbProgress.Maximum)
            {
                pbProgress.PerformStep();
            }
            UpdateCounter();
        }

        private void UpdateCounter()
        {
            lbCounter.Text = pbProgress.Value + " / " + maximum;
        }
    }
}
