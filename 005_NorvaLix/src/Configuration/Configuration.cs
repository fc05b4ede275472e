/*
 * Provides the startup configuration picker dialog and the storage of per-machine hardware
 * settings. frmConfigSelector lists the given ConfigurationFile entries sorted by name and paints
 * the rows itself. When the user confirms, it returns the chosen path in chosenFile along with
 * DialogResult.OK. HardwareConfig keeps a hardware.json under the shared documents folder's brand
 * directory: its constructor migrates or creates that file, SaveHardwareSettings overwrites it,
 * and GetHardwareSettings reads it back, returning defaults on any error. HardwareSettings, with
 * its nested encoder and report layout objects, is the JSON shape for printer, encoder, camera and
 * feed-mode choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;

using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using NorvaLix.src.Logging;
using NorvaLix.src.Settings;
using Svg;
using NorvaLix.src.Language;
using NorvaLix.src.Database;
using Newtonsoft.Json;
using NorvaLix.src.Printing;

namespace NorvaLix.src.Configuration
{
    public class frmConfigSelector : Form
    {
        private IContainer components = null;
        private ListView listConfigFiles;
        private Button btnOK;
        private ColumnHeader columnHeader1;
        private Panel panel1;
        private Panel pnLogo;

        List<ConfigurationFile> files = new List<ConfigurationFile>();
        /// <summary>
        /// Stays empty unless OK confirms a selected row, so callers should check DialogResult
        /// before reading it.
        /// </summary>
        public string chosenFile = "";

        ToolTip toolTip = new ToolTip();
        public frmConfigSelector(List<ConfigurationFile> files)
        {
            InitializeComponent();
            this.files = files;
            // Sorting by configName builds a new list, so the caller's list keeps its order; Load
            // adds rows in this sorted order.
            this.files = this.files.OrderBy(x => x.configName).ToList();

            this.listConfigFiles.HeaderStyle = ColumnHeaderStyle.None;
            // OwnerDraw hands all row painting to the two handlers wired below; in Details view
            // each cell goes through DrawSubItem.
            this.listConfigFiles.OwnerDraw = true;
            this.listConfigFiles.FullRowSelect = true;
            this.listConfigFiles.View = View.Details;
            this.listConfigFiles.DrawItem += new DrawListViewItemEventHandler(ListView1_DrawItem);
            this.listConfigFiles.DrawSubItem += new DrawListViewSubItemEventHandler(ListView1_DrawSubItem);
        }

        /// <summary>
        /// Draws nothing; each row's visible content comes from ListView1_DrawSubItem.
        /// </summary>
        private void ListView1_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
        }

        private void ListView1_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            bool selected = e.Item.Selected;

            // The unselected color equals the list's BackColor and panel1's fill, so only the
            // selected row stands out from the frame.
            Color bgColor = selected
                ? Color.FromArgb(103, 125, 151)
                : Color.FromArgb(90, 95, 110);

            Color fgColor = selected
                ? Color.FromArgb(255, 255, 255)
                : Color.FromArgb(208, 212, 218);

            using (SolidBrush bgBrush = new SolidBrush(bgColor))
            using (SolidBrush textBrush = new SolidBrush(fgColor))
            {
                e.Graphics.FillRectangle(bgBrush, e.Bounds);
                e.Graphics.DrawString(e.SubItem.Text, this.listConfigFiles.Font, textBrush, e.Bounds);
            }
        }

        private void frmConfigSelector_Load(object sender, EventArgs e)
        {
            BRAND brand = frmMainApp.softwareBrand.brand;

            // Sets logo and window icon per brand; a brand with no case here keeps the designer
            // defaults, which have no logo image.
            switch (brand)
            {
                case BRAND.TORRINIA:
                    pnLogo.BackgroundImage = (Image)SVGImporter.GetOrigImage(Properties.Resources.DRAROTIA_Logo_Neu);
                    Icon = Properties.Resources.id_office360_favicon_rgb_transparent;
                    break;
                case BRAND.QUANEDEX:
                    pnLogo.BackgroundImage = (Image)SVGImporter.GetOrigImage(Properties.Resources.Logo_Melriro_Desktop__1_, 400);
                    Icon = Properties.Resources.Jalrilin_CMYK_Besuchermanagement3;
                    break;
                case BRAND.WELSAVO:
                    pnLogo.BackgroundImage = (Image)Properties.Resources.BranoVelID_logo;
                    Icon = Properties.Resources.BranoVel_ID;
                    break;
            }
            this.Text = LocaleWrapper.GetMsg(localeComponent.Txt_ChooseConfig);
            foreach (ConfigurationFile configFile in files)
            {
                try
                {
                    string name = configFile.configName;
                    try
                    {
                        FileInfo fileInfo = new FileInfo(configFile.fileName);
                        DateTime lastModified = fileInfo.LastWriteTime;
                    }catch (Exception) { }

                    // The row shows only the name, and the ConfigurationFile rides in Tag so
                    // btnOK_Click can read fileName back. An exception for one entry skips only
                    // that entry.
                    ListViewItem it = new ListViewItem(new string[] {name});
                    it.Tag = configFile;

                    listConfigFiles.Items.Add(it);

                }
                catch (Exception ex)
                {

                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so this accepts any selection and ignores a click with none. The
            // double-click and Return handlers call this method too, so all three confirm the same
            // way.
            if (listConfigFiles.SelectedItems.Count == 1)
            {
                chosenFile = (listConfigFiles.SelectedItems[0].Tag as ConfigurationFile).fileName;
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void listConfigFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnOK_Click(this, new EventArgs());
        }

        private void listConfigFiles_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                btnOK_Click(this, new EventArgs());
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Fills a rounded frame in the list's background color; panel1's 10-pixel padding
            // leaves the corners and border of this frame visible around the docked list.
            var control = sender as Control;
            int cornerRadius = 10; // Höhe/Breite des Rundbalkens
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            using (GraphicsPath path = new GraphicsPath())
            {
                // The -2 offsets keep the right and bottom arcs inside the control so the 1-pixel
                // border is not clipped. For the 308×166 panel, the bottom-right arc box starts at
                // (296, 154).
                path.AddArc(0, 0, cornerRadius, cornerRadius, 180, 90); // oben links
                path.AddArc(control.Width - cornerRadius - 2, 0, cornerRadius, cornerRadius, 270, 90); // oben rechts
                path.AddArc(control.Width - cornerRadius - 2, control.Height - cornerRadius - 2, cornerRadius, cornerRadius, 0, 90); // unten rechts
                path.AddArc(0, control.Height - cornerRadius - 2, cornerRadius, cornerRadius, 90, 90); // unten links

                // Linke Seite schließen
                path.AddLine(0, control.Height - cornerRadius, 0, cornerRadius / 2);

                // Hintergrund zeichnen
                e.Graphics.FillPath(new SolidBrush(Color.FromArgb(90, 95, 110)), path);  // Deine Hintergrundfarbe für Listview

                // Rahmen dezent zeichnen
                e.Graphics.DrawPath(new Pen(Color.FromArgb(208, 212, 218), 1), path);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listConfigFiles = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.btnOK = new Button();
            this.panel1 = new Panel();
            this.pnLogo = new Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listConfigFiles
            // 
            this.listConfigFiles.BackColor = Color.FromArgb(90, 95, 110);
            this.listConfigFiles.BorderStyle = BorderStyle.None;
            this.listConfigFiles.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1});
            this.listConfigFiles.Dock = DockStyle.Fill;
            this.listConfigFiles.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listConfigFiles.ForeColor = Color.FromArgb(208, 212, 218);
            this.listConfigFiles.FullRowSelect = true;
            this.listConfigFiles.HeaderStyle = ColumnHeaderStyle.None;
            this.listConfigFiles.HideSelection = false;
            this.listConfigFiles.Location = new Point(10, 10);
            this.listConfigFiles.MultiSelect = false;
            this.listConfigFiles.Name = "listConfigFiles";
            this.listConfigFiles.Size = new Size(288, 146);
            this.listConfigFiles.TabIndex = 0;
            this.listConfigFiles.UseCompatibleStateImageBehavior = false;
            this.listConfigFiles.View = View.Details;
            this.listConfigFiles.KeyDown += new KeyEventHandler(this.listConfigFiles_KeyDown);
            this.listConfigFiles.MouseDoubleClick += new MouseEventHandler(this.listConfigFiles_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 250;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(64, 72, 85);
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.FromArgb(48, 54, 63);
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.FromArgb(80, 90, 105);
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.FromArgb(208, 212, 218);
            this.btnOK.Location = new Point(8, 259);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(308, 32);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.BackgroundImageLayout = ImageLayout.None;
            this.panel1.Controls.Add(this.listConfigFiles);
            this.panel1.Location = new Point(8, 82);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(10);
            this.panel1.Size = new Size(308, 166);
            this.panel1.TabIndex = 2;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // pnLogo
            // 
            this.pnLogo.BackColor = Color.Transparent;
            this.pnLogo.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnLogo.Dock = DockStyle.Top;
            this.pnLogo.Location = new Point(10, 10);
            this.pnLogo.Name = "pnLogo";
            this.pnLogo.Size = new Size(305, 66);
            this.pnLogo.TabIndex = 3;
            // 
            // frmConfigSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(64, 72, 85);
            this.ClientSize = new Size(325, 303);
            this.Controls.Add(this.pnLogo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigSelector";
            this.Padding = new Padding(10, 10, 10, 0);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Konfiguration auswählen";
            this.Load += new EventHandler(this.frmConfigSelector_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    public class HardwareConfig
    {
        /// <summary>
        /// The brand's CommonDirectory is concatenated directly after the documents folder, so it
        /// needs its own leading backslash for these paths to land inside that folder.
        /// </summary>
        private string sHardwareFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments) + frmMainApp.softwareBrand.CommonDirectory + "\\hardware.ini";
        private string sHardwareFileJson = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments) + frmMainApp.softwareBrand.CommonDirectory + "\\hardware.json";

        public HardwareConfig()
        {
            try
            {
                // When neither file exists, defaults go into both files and the .ini is then
                // deleted, leaving only hardware.json with default settings. When both exist,
                // nothing changes. Any I/O error here is swallowed, so construction does not throw
                // from this block.
                if (!File.Exists(sHardwareFile) && !File.Exists(sHardwareFileJson))
                {
                    HardwareSettings settings = new HardwareSettings();
                    File.Create(sHardwareFile).Close();
                    File.WriteAllText(sHardwareFile, JsonConvert.SerializeObject(settings) ?? "");
                    File.WriteAllText(sHardwareFileJson, JsonConvert.SerializeObject(settings) ?? "");
                    File.Delete(sHardwareFile);
                }
                else if (File.Exists(sHardwareFile) && !File.Exists(sHardwareFileJson))
                {
                    // With only the old .ini present, its text is copied unchanged into
                    // hardware.json, which GetHardwareSettings then parses as JSON.
                    string text = File.ReadAllText(sHardwareFile, System.Text.Encoding.UTF8);
                    File.WriteAllText(sHardwareFileJson, text, System.Text.Encoding.UTF8);
                    File.Delete(sHardwareFile);

                }
            }
            catch (Exception ex)
            {

            }




        }

        public void SaveHardwareSettings(HardwareSettings settings)
        {
            // Writes the whole object as one unindented JSON line, replacing the file. Write
            // errors are swallowed, so callers get no signal that saving failed.
            string json = JsonConvert.SerializeObject(settings) ?? "";

            try
            {
                // Write the JSON string to the file
                File.WriteAllText(sHardwareFileJson, json); ;


            }
            catch (Exception ex)
            {

            }
        }

        public HardwareSettings GetHardwareSettings()
        {
            HardwareSettings settings = new HardwareSettings();

            try
            {
                // Only the first line is parsed; it holds the whole object because unformatted
                // SerializeObject writes no line breaks. An empty file makes lines[0] throw into
                // the inner catch, and a missing file falls to the outer one. Both log the error
                // and return the defaults.
                string[] lines = File.ReadAllLines(sHardwareFileJson, System.Text.Encoding.UTF8);

                try
                {
                    settings = (HardwareSettings)JsonConvert.DeserializeObject(lines[0], typeof(HardwareSettings));

                    // A stored printerType of 4 is read back as 0.
                    if (settings.printerType == 4) settings.printerType = 0;

                    var AAA = settings.CardTypeFeedCardModes.OrderBy(x => x.Key);
                }
                catch (Exception ex)
                {
                    ErrorLog.CreateEntry("GetHardwareSettings", ex.Message);
                }

            }
            catch (Exception e)
            {
                ErrorLog.CreateEntry("Read Hardware Settings", e.Message);
            }
            return settings;
        }
    }

    public class FastReportLayoutSize
    {
        public float PaperHeight { get; set; }

        public float PaperWidth { get; set; }

        public float CardHeight { get; set; }

        public float CardWidth { get; set; }

        public float OffsetTOP { get; set; }

        public float OffsetLEFT { get; set; }


        public FastReportLayoutSize()
        {
            // Values are inches; the trailing comments give millimetres, e.g. 5.61 × 25.4 ≈ 142.5.
            this.PaperHeight = 5.61F; // 142.5mm
            this.PaperWidth = 8.70f; // 221mm
            this.CardHeight = 5.40F; // 137.1 mm
            this.CardWidth = 8.56F; // 217.43mm
            this.OffsetTOP = 0.03F; 
            this.OffsetLEFT = 0.10F;
        }

    }

    public class AdvancedEncoderSettings
    {
        /// <summary>
        /// Serial line parameters are kept as strings; defaults are 115200 baud, no parity, 8 data
        /// bits and 1 stop bit, and Active starts false.
        /// </summary>
        public bool Active { get; set; } 
        public string Baudrate { get; set; } = "115200";
        public string Parity { get; set; } = "None";
        public string DataBits { get; set; } = "8";
        public string StopBits { get; set; } = "1";

    }

    public class HardwareSettings
    {
        public string printerName { get; set; }

        public int printerType { get; set; }

        public string encoderName { get; set; }

        public string encoderComport { get; set; }

        public int isEthernetPrinter { get; set; }

        public int lastCameraIndex { get; set; }

        public DRAROTIA.Core.Models.SignPadConfig SignPadConfig { get; set; }

        public string reportPrinter { get; set; }

        public string ipCamAddr { get; set; }

        public int useIPCam { get; set; }

        public string encOnlyName { get; set; }
        public string encOnlyPort { get; set; }

        public int sizeTrackerValue { get; set; }

        public int heightTrackerValue { get; set; }

        public FastReportLayoutSize FastReportLayoutSize { get; set; }

        public DASCOM_FEEDCARDMODE DASCOM_FeedCardMode { get; set; }

        /// <summary>
        /// Two independent encoder parameter sets, each created up front so a fresh object never
        /// has them null.
        /// </summary>
        public AdvancedEncoderSettings AdvancedEncoderSettings { get; set; } = new AdvancedEncoderSettings();
        public AdvancedEncoderSettings DesktopAdvancedEncoderSettings { get; set; } = new AdvancedEncoderSettings();
        /// <summary>
        /// Per-card-type overrides of DASCOM_FeedCardMode. Being a public field, it is serialized
        /// by Json.NET along with the properties.
        /// </summary>
        public Dictionary<int, DASCOM_FEEDCARDMODE> CardTypeFeedCardModes = new Dictionary<int, DASCOM_FEEDCARDMODE>();

        /// <summary>
        /// Defaults for a new hardware.json and for any failed read. encOnlyName is not set here
        /// and stays null.
        /// </summary>
        public HardwareSettings()
        {
            printerName = "";
            printerType = 0;
            encoderName = "";
            encoderComport = "";
            isEthernetPrinter = 0;
            SignPadConfig = new DRAROTIA.Core.Models.SignPadConfig();
            lastCameraIndex = 0;
            reportPrinter = "Microsoft Print To PDF";

            ipCamAddr = "";
            useIPCam = 0;

            encOnlyPort = "";

            sizeTrackerValue = 3;
            heightTrackerValue = 5;

            this.FastReportLayoutSize = new FastReportLayoutSize();
        }

        /// <summary>
        /// A per-card-type mode takes priority, else the global DASCOM_FeedCardMode applies. With
        /// {2: m}, card type 2 gets m and type 5 gets the global mode.
        /// </summary>
        public DASCOM_FEEDCARDMODE GetFeedCardMode(int cardType)
        {
            if(CardTypeFeedCardModes.ContainsKey(cardType))
            {
                return CardTypeFeedCardModes[cardType];
            }
            else
            {
                return this.DASCOM_FeedCardMode;
            }
        }
    }
}
