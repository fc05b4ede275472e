// Stand-in for the report designer window. A plain window on the report: it shows the pages as
// they render now and can open a layout file and save the report, going through the open and
// save hooks of EnvironmentSettings when the program has attached them.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastReport.Design
{
    /// <summary>
    /// Unlike the FastReport designer, which lets the user edit a report's pages, bands and
    /// objects, this window in this stub offers no editing: it only shows the pages rendered as one
    /// image and can open a layout file and save the report.
    /// </summary>
    internal class DesignerForm : Form
    {
        // The pages are shown at this resolution.
        private const float PreviewResolution = 144f;
        private const int PagePadding = 10;

        private readonly Report report;
        private readonly PictureBox preview;

        public DesignerForm(Report report)
        {
            this.report = report;

            ToolStrip toolStrip = new ToolStrip();
            toolStrip.Items.Add(new ToolStripButton("Open...", null, (s, e) => OpenLayout()));
            toolStrip.Items.Add(new ToolStripButton("Save", null, (s, e) => SaveLayout()));
            toolStrip.Items.Add(new ToolStripButton("Save as...", null, (s, e) => SaveLayoutAs()));
            toolStrip.Items.Add(new ToolStripButton("Close", null, (s, e) => Close()));

            preview = new PictureBox();
            preview.SizeMode = PictureBoxSizeMode.AutoSize;
            Panel previewPanel = new Panel();
            previewPanel.Dock = DockStyle.Fill;
            previewPanel.AutoScroll = true;
            previewPanel.BackColor = SystemColors.AppWorkspace;
            previewPanel.Controls.Add(preview);

            Controls.Add(previewPanel);
            Controls.Add(toolStrip);

            if (EnvironmentSettings.DesignerIcon != null)
            {
                Icon = EnvironmentSettings.DesignerIcon;
            }
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterScreen;
            ShowPreview();
        }

        private void ShowPreview()
        {
            Text = "Report designer - " + report.FileName;
            Image old = preview.Image;
            preview.Image = null;
            if (old != null)
            {
                old.Dispose();
            }
            if (report.Pages.Count > 0)
            {
                preview.Image = PageRenderer.RenderPages(report.Pages, PreviewResolution, PagePadding, false);
            }
        }

        private void OpenLayout()
        {
            OpenSaveDialogEventArgs e = new OpenSaveDialogEventArgs("");
            OpenSaveDialogEventHandler hook = EnvironmentSettings.OpenDialogHook;
            if (hook != null)
            {
                hook(this, e);
            }
            else
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = "Report (*.frx)|*.frx";
                    e.Cancel = dialog.ShowDialog(this) != DialogResult.OK;
                    e.FileName = dialog.FileName;
                }
            }
            if (e.Cancel || string.IsNullOrEmpty(e.FileName))
            {
                return;
            }
            try
            {
                report.Load(e.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text);
            }
            ShowPreview();
        }

        /// <summary>
        /// Saves through the save hook when there is one, else to the report's file; a report
        /// with no file yet goes to "Save as".
        /// </summary>
        private void SaveLayout()
        {
            OpenSaveReportEventHandler hook = EnvironmentSettings.SaveReportHook;
            try
            {
                if (hook != null)
                {
                    hook(this, new OpenSaveReportEventArgs(report));
                }
                else if (System.IO.Path.IsPathRooted(report.FileName ?? ""))
                {
                    report.Save(report.FileName);
                }
                else
                {
                    SaveLayoutAs();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Asks for a file (the save dialog hook, or a file dialog), makes it the report's file
        /// and saves.
        /// </summary>
        private void SaveLayoutAs()
        {
            OpenSaveDialogEventArgs e = new OpenSaveDialogEventArgs(report.FileName);
            OpenSaveDialogEventHandler hook = EnvironmentSettings.SaveDialogHook;
            if (hook != null)
            {
                hook(this, e);
            }
            else
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = "Report (*.frx)|*.frx";
                    dialog.FileName = report.FileName;
                    e.Cancel = dialog.ShowDialog(this) != DialogResult.OK;
                    e.FileName = dialog.FileName;
                }
            }
            if (e.Cancel || string.IsNullOrEmpty(e.FileName))
            {
                return;
            }
            report.FileName = e.FileName;
            OpenSaveReportEventHandler saveHook = EnvironmentSettings.SaveReportHook;
            try
            {
                if (saveHook != null)
                {
                    saveHook(this, new OpenSaveReportEventArgs(report));
                }
                else
                {
                    report.Save(report.FileName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text);
            }
            ShowPreview();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && preview.Image != null)
            {
                preview.Image.Dispose();
                preview.Image = null;
            }
            base.Dispose(disposing);
        }
    }
}
