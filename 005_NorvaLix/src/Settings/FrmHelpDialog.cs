/*
 * Shows two help texts, one per language tab, in a fixed-size modal dialog. The constructor builds
 * every control in code: a top-docked tab control whose two pages each hold a read-only,
 * borderless rich text box with one of the passed strings, and a bottom-docked OK button. Callers
 * go through the static ShowHelp, which creates the dialog, shows it modally over the given owner
 * and disposes it once it closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorvaLix.src.Settings
{
    public class FrmHelpDialog : Form
    {
        private TabControl tabControl;
        private TabPage tabPageDE;
        private TabPage tabPageEN;
        private RichTextBox rtbDE;
        private RichTextBox rtbEN;
        private Button btnClose;

        /// <summary>
        /// Both texts go into the Text property of their boxes, so they appear as plain text; the
        /// title becomes the window caption.
        /// </summary>
        public FrmHelpDialog(string helpTextDE, string helpTextEN, string title)
        {
            // Form setup
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // CenterParent places the dialog over the owner that ShowHelp passes to ShowDialog.
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(350, 400);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Padding = new Padding(10);

            // Tab control
            tabControl = new TabControl
            {
                Dock = DockStyle.Top,
                Height = 320
            };
            tabControl.Appearance = TabAppearance.Normal;
            // Fixes each tab header at 100 by 30 pixels whatever the caption length.
            tabControl.ItemSize = new Size(100, 30);

            tabControl.BackColor = Color.White;
            this.BackColor = Color.White;

            tabPageDE = new TabPage("Deutsch");
            tabPageEN = new TabPage("English");

            tabPageDE.BackColor = Color.White;
            tabPageEN.BackColor = Color.White;

            tabPageDE.Padding = new Padding(5);
            tabPageEN.Padding = new Padding(5);

            rtbDE = new RichTextBox
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                Text = helpTextDE,
                WordWrap = true,
                BorderStyle = BorderStyle.None
            };

            rtbEN = new RichTextBox
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                Text = helpTextEN,
                WordWrap = true,
                BorderStyle = BorderStyle.None
            };

            rtbDE.BackColor = Color.White;
            rtbEN.BackColor = Color.White;
            rtbDE.Font = new Font("Segoe UI", 9F);
            rtbEN.Font = new Font("Segoe UI", 9F);

            rtbDE.Margin = new Padding(8);
            rtbEN.Margin = new Padding(8);

            tabPageDE.Controls.Add(rtbDE);
            tabPageEN.Controls.Add(rtbEN);

            tabControl.TabPages.Add(tabPageDE);
            tabControl.TabPages.Add(tabPageEN);

            // Close button
            btnClose = new Button
            {
                Text = "OK",
                DialogResult = DialogResult.OK,
                Dock = DockStyle.Bottom,
                Height = 40
            };

            // Because the button carries DialogResult.OK, a click closes the modal dialog with
            // that result without a click handler.
            btnClose.BackColor = Color.White;
            btnClose.FlatStyle = FlatStyle.System; 

            // Layout check: the 400-pixel client height minus 10 pixels of padding top and bottom
            // leaves 380, of which the tab control takes 320 at the top and the button 40 at the
            // bottom, leaving a 20-pixel gap between them.
            this.Controls.Add(tabControl);
            this.Controls.Add(btnClose);
        }

        public static void ShowHelp(IWin32Window owner, string helpTextDE, string helpTextEN, string title)
        {
            // The using block disposes the form once ShowDialog returns, since a form shown
            // modally is not disposed when it closes.
            using (FrmHelpDialog f = new FrmHelpDialog(helpTextDE, helpTextEN, title))
            {
                f.ShowDialog(owner);
            }
        }
    }
}
