/*
 * Shows one ReleaseNote in a read-only rich text box. The constructor sets the window title from
 * the note's version and date. The Load handler writes three headed, bulleted sections from the
 * note's German content. The layout is built in code by InitializeComponent, which also attaches
 * the Load handler.
 */
using NorvaLix.src.ReleaseNotes.Models;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorvaLix.src.ReleaseNotes.Views {
    public class frmReleaseNotes : Form {
        private ReleaseNote note;
        private IContainer components;
        private Panel panel1;
        private RichTextBox richTextBox1;

        public frmReleaseNotes(ReleaseNote releaseNote) {
            InitializeComponent();
            Icon = frmMainApp.softwareBrand.GetIcon();
            note = releaseNote;
            // Set after InitializeComponent, so it replaces the title Release Notes set there. The
            // date shows as two-digit day, two-digit month and four-digit year, separated by dots,
            // and a null releaseNote throws here.
            Text = $"Release Notes: {note.Version} ({note.Date:dd.MM.yyyy})";
        }

        private void frmReleaseNotes_Load(object sender, EventArgs e) {
            try {
                // The language is fixed to DE, so the German headers are used and Contents must
                // contain a DE key.
                var lang = "DE";
                string optHeader = lang == "EN" ? "Optimizations" : "Optimierungen";
                string newHeader = lang == "EN" ? "New Features" : "Neue Features";
                string bugsHeader = lang == "EN" ? "Bugfixes" : "Bugfixes";

                richTextBox1.Clear();

                // Optimierungen
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Bold | FontStyle.Underline);
                // SelectionFont is set before each append so that the appended text takes that
                // font: bold underlined for a header, regular for its bullets.
                richTextBox1.AppendText(optHeader + ":\n\n");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
                // Each section is split on newline characters and whitespace-only lines are
                // dropped, so lines A, empty, B give two bullets, each followed by a blank line. A
                // missing DE key throws KeyNotFoundException, which the empty catch swallows,
                // leaving only the text appended so far.
                foreach (var opt in note.Contents[lang].Optimierungen.Split('\n')) {
                    if (!string.IsNullOrEmpty(opt.Trim()))
                        richTextBox1.AppendText("• " + opt + "\n\n");
                }

                // Neue Features
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Bold | FontStyle.Underline);
                richTextBox1.AppendText("\n" + newHeader + ":\n\n");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
                foreach (var feature in note.Contents[lang].NeueFeatures.Split('\n')) {
                    if (!string.IsNullOrEmpty(feature.Trim()))
                        richTextBox1.AppendText("• " + feature + "\n\n");
                }

                // Bugfixes
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Bold | FontStyle.Underline);
                richTextBox1.AppendText("\n" + bugsHeader + ":\n\n");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
                foreach (var bug in note.Contents[lang].Bugfixes.Split('\n')) {
                    if (!string.IsNullOrEmpty(bug.Trim()))
                        richTextBox1.AppendText("• " + bug + "\n\n");
                }

                // Moves the caret to the start and scrolls there, so the form opens on the first
                // header rather than the end of the appended text.
                richTextBox1.SelectionStart = 0;
                richTextBox1.SelectionLength = 0;
                richTextBox1.ScrollToCaret();
            } catch (Exception) { } // ignore
        }

        /// <summary>
        /// Standard form disposal; the base Form disposes the child controls in its Controls
        /// collection.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in code: a panel filling the form inside 10-pixel padding, holding a
        /// read-only, borderless rich text box that fills the panel. It also attaches
        /// frmReleaseNotes_Load to the Load event.
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new Panel();
            this.richTextBox1 = new RichTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.richTextBox1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(374, 458);
            this.panel1.TabIndex = 0;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = Color.White;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Location = new Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new Size(374, 458);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.Text = "";
            // 
            // frmReleaseNotes
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(394, 478);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReleaseNotes";
            this.Padding = new Padding(10);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Release Notes";
            this.Load += new EventHandler(this.frmReleaseNotes_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
