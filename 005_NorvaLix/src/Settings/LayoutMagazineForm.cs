/*
 * Lets the user pick a DASCOM feed-card mode for each card layout and writes the choices back into
 * the dictionary passed to the constructor. Each layout gets one row with a checkbox for whether
 * it has a mode, and a dropdown of the enum's names that is enabled only while the box is checked.
 * Pressing OK rebuilds the dictionary from the rows and closes with DialogResult.OK. Closing the
 * dialog any other way leaves the dictionary unchanged.
 */
using DRAROTIA.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NorvaLix.src.Settings
{
    public class LayoutMagazineForm : Form
    {
        /// <summary>
        /// This is the caller's own dictionary, not a copy, so changes made on OK are seen by the
        /// caller.
        /// </summary>
        private Dictionary<int, NorvaLix.src.Printing.DASCOM_FEEDCARDMODE> _settings;
        private List<IDO360_CardType> _layouts;

        public LayoutMagazineForm(Dictionary<int, NorvaLix.src.Printing.DASCOM_FEEDCARDMODE> settings, List<IDO360_CardType> layouts)
        {
            _settings = settings;
            _layouts = layouts;
            InitializeComponents();
        }

        // Method to return the collected settings
        public Dictionary<int, NorvaLix.src.Printing.DASCOM_FEEDCARDMODE> GetSettings()
        {
            // Builds a new dictionary from the entries sorted by card type id.
            return _settings.OrderBy(x => x.Key).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }

        private void InitializeComponents()
        {
            this.Text = "DASCOM FeedCardMode per Layout";
            this.Icon = frmMainApp.softwareBrand.GetIcon();

            // Optional: position and fixed size
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // Use a FlowLayoutPanel
            var panel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoSize = true,
                FlowDirection = FlowDirection.TopDown,
                Padding = new Padding(10),
                WrapContents = false
            };

            foreach (var layout in _layouts)
            {
                var rowPanel = new FlowLayoutPanel
                {
                    AutoSize = true,
                    FlowDirection = FlowDirection.LeftToRight,
                    Margin = new Padding(0, 5, 0, 5)
                };

                var cb = new CheckBox
                {
                    Text = layout.name,
                    Tag = layout.cardTypeId,
                    Checked = _settings.ContainsKey(layout.cardTypeId),
                    AutoSize = false,
                    Width = 200
                };

                var combo = new ComboBox
                {
                    Width = 200,
                    DropDownStyle = ComboBoxStyle.DropDownList
                };
                combo.Items.AddRange(Enum.GetNames(typeof(NorvaLix.src.Printing.DASCOM_FEEDCARDMODE)).ToArray());

                if (_settings.ContainsKey(layout.cardTypeId))
                {
                    // Because the list is DropDownList, setting Text selects the item whose name
                    // matches the stored mode.
                    combo.Text = _settings[layout.cardTypeId].ToString();
                }

                combo.Enabled = cb.Checked; // initial state
                // The checkbox and combo are declared inside the loop, so each handler acts on its
                // own row.
                cb.CheckedChanged += (s, e) => combo.Enabled = cb.Checked;

                rowPanel.Controls.Add(cb);
                rowPanel.Controls.Add(combo);

                panel.Controls.Add(rowPanel);
            }

            // OK Button
            var btn = new Button
            {
                Text = "OK",
                AutoSize = true,
                Margin = new Padding(0, 10, 0, 0)
            };

            btn.Click += (s, e) =>
            {
                // Clearing first drops unchecked layouts, and also any stored ids that have no row
                // in this form.
                _settings.Clear();
                foreach (Control ctrl in panel.Controls)
                {
                    // The OK button is also in the panel, and this type test skips it.
                    if (ctrl is FlowLayoutPanel rowPanel)
                    {
                        // This relies on the order the rows were built in: checkbox at index 0,
                        // combo at index 1.
                        var cb = (CheckBox)rowPanel.Controls[0];
                        var combo = (ComboBox)rowPanel.Controls[1];
                        int cardTypeId = (int)cb.Tag;

                        // A checked row with no mode selected is left out, just like an unchecked
                        // one.
                        if (cb.Checked && combo.SelectedItem != null)
                        {
                            _settings.Add(cardTypeId, (NorvaLix.src.Printing.DASCOM_FEEDCARDMODE)Enum.Parse(typeof(NorvaLix.src.Printing.DASCOM_FEEDCARDMODE), combo.Text));
                        }
                    }
                }
                // DialogResult is set before Close so that ShowDialog returns OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            };

            panel.Controls.Add(btn);
            this.Controls.Add(panel);
        }
    }
}
