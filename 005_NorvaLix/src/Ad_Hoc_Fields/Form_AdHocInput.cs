/*
 * Builds a modal form with one input row per ad-hoc field and writes what the user enters back
 * onto the field objects it was given. The constructor stores the caller's field list and builds
 * the rows. Each row's control type comes from the field's declared type. Image rows open a
 * capture dialog through static capture settings that are reset before every capture, and the 3:4
 * ratio fallback applies to fields with no ratio entry. On OK, each row's value is copied back
 * onto the matching field objects; Cancel changes nothing.
 */
using NorvaLix.src.LayoutEditor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace NorvaLix.src.Ad_Hoc_Fields
{
    public partial class Form_AdHocInput : Form
    {
        /// <summary>
        /// Holds the caller's own list and field objects, not copies, so values set on save are
        /// visible to the caller after the dialog closes.
        /// </summary>
        private List<DRAROTIA.Core.SystemFields.TempField> _tempFields = new List<DRAROTIA.Core.SystemFields.TempField>();
        /// <summary>
        /// Aspect ratios keyed by field name; lookups happen only when a File or Camera button is
        /// clicked.
        /// </summary>
        private Dictionary<string, ImageRatio> _imageRatios = new Dictionary<string, ImageRatio>();

        public Form_AdHocInput(List<DRAROTIA.Core.SystemFields.TempField> tempFields, string ID, Dictionary<string, ImageRatio> imageRatios)
        {
            InitializeComponent();
            this.Text = "Ad-Hoc Input";
            this.Icon = frmMainApp.softwareBrand.GetIcon();
            this.lbRecordInfo.Text = ID;
            this._tempFields = tempFields;
            this.InitAdHocInput();
            // Assigning the ratios after the rows are built still works, because they are read
            // only later from click handlers, never during construction.
            this._imageRatios = imageRatios;
        }

        private void InitAdHocInput()
        {
            // Clearing first means repeated calls never leave duplicate rows behind.
            this.pnAdHocFieldContainer.Controls.Clear();

            Panel pnSpacer = new Panel()
            {
                Dock = DockStyle.Top,
                Height = 15
            };
            // The spacer has no Tag, so the save pass skips it.
            this.pnAdHocFieldContainer.Controls.Add(pnSpacer);
            foreach (DRAROTIA.Core.SystemFields.TempField tempField in this._tempFields)
            {
                // Width reserves 25 pixels less than the container, which leaves room for a
                // vertical scrollbar.
                Panel panel = new Panel()
                {
                    Width = this.pnAdHocFieldContainer.ClientSize.Width - 25,
                    Height = 35,
                    Margin = new Padding(3),
                    Dock = DockStyle.Top
                };

                Label label = new Label()
                {
                    Text = tempField.TempFieldName + ":",
                    AutoSize = false,
                    Width = 100,
                    Location = new Point(3, 8),
                    Dock = DockStyle.Left,
                };
                panel.Controls.Add(label);

                // INT, DOUBLE and any unlisted type get the same free-text box as STRING, so their
                // values are saved as unparsed strings.
                switch (tempField.TempFieldOptions.FieldType)
                {
                    case DRAROTIA.Core.SystemFields.TempFieldType.STRING:
                        this.AddTextBox(panel, label, tempField);
                        break;
                    case DRAROTIA.Core.SystemFields.TempFieldType.INT:
                        this.AddTextBox(panel, label, tempField);
                        break;
                    case DRAROTIA.Core.SystemFields.TempFieldType.DATETIME:
                        this.AddDateTimePicker(panel, label, tempField);
                        break;
                    case DRAROTIA.Core.SystemFields.TempFieldType.DOUBLE:
                        this.AddTextBox(panel, label, tempField);
                        break;
                    case DRAROTIA.Core.SystemFields.TempFieldType.IMG:
                        this.AddImage(panel, label, tempField);
                        break;
                    default:
                        this.AddTextBox(panel, label, tempField);
                        break;
                }
                // WinForms lays out docked controls by z-order, so bringing each child to the
                // front sets the order in which the label and input control claim their space.
                foreach (var control in panel.Controls)
                {
                    Control ctr = control as Control;
                    ctr.BringToFront();
                }

                // The Tag marks this panel as a field row and tells the save pass which field to
                // update.
                panel.Tag = tempField;
                this.pnAdHocFieldContainer.Controls.Add(panel);

            }
            // The same z-order pass over the container decides how the docked-top spacer and rows
            // stack.
            foreach (var control in this.pnAdHocFieldContainer.Controls)
            {
                Control ctr = control as Control;
                ctr.BringToFront();
            }
        }

        /// <summary>
        /// Falls back to a new 3:4 ratio when the name has no entry; for example, a field "Photo"
        /// missing from the dictionary gets fWidth 3 and fHeight 4.
        /// </summary>
        private ImageRatio GetRatio(string fieldName)
        {
            if (this._imageRatios.ContainsKey(fieldName))
            {
                return this._imageRatios[fieldName];
            }
            return new ImageRatio() {
                fWidth = 3,
                fHeight = 4
            };
        }

        private void AddImage(Panel panel, Label label, DRAROTIA.Core.SystemFields.TempField tempField)
        {
            // Undocking the label lets the buttons and indicator use fixed coordinates, each
            // placed 5 pixels right of the previous control's Right edge.
            label.Dock = DockStyle.None;
            label.Location = new Point(0, label.Location.Y);
            // The button Tag carries the field name so the click handler can look up its ratio.
            Button btnF = new Button()
            {
                Name = $"btnF_{tempField.TempFieldName}",
                Text = "File",
                Width = 80,
                Location = new Point(label.Right, 5),
                Tag = tempField.TempFieldName
            };
            Button btnC = new Button()
            {
                Name = $"btnC_{tempField.TempFieldName}",
                Text = "Camera",
                Width = 80,
                Location = new Point(btnF.Right + 5, 5),
                Tag = tempField.TempFieldName
            };
            // The indicator's Tag holds the captured Image, or null when none, and the save pass
            // reads this Tag as the field value.
            Panel pImgIndicator = new Panel()
            {
                BackColor = Color.LightGray,
                Width = 20,
                Height = 20,
                BorderStyle = BorderStyle.FixedSingle,
                Location = new Point(btnC.Right + 5, 6),
                Tag = null
            };
            Button btnR = new Button()
            {
                Name = $"btnR_{tempField.TempFieldName}",
                Text = "Delete",
                Width = 80,
                Location = new Point(pImgIndicator.Right + 5, 5)
            };
            // Delete only resets the indicator, so saving afterwards stores null for this field.
            btnR.Click += (s,e) =>
            {
                pImgIndicator.Tag = null;
                pImgIndicator.BackColor = Color.LightGray;
            };
            btnF.Click += (s, e) =>
            {
                // Settings must be initialized before the dialog opens, because the dialog reads
                // them and returns its result through the same static Default object.
                this.InitPictureCaptureSettings(IDOPictureCapture.PictureCaptureSettings.CaptureMode.FILE, this.GetRatio(btnF.Tag as string));
                try
                {
                    using (IDOPictureCapture.PictureCapture pc = new IDOPictureCapture.PictureCapture())
                    {
                        pc.ShowDialog();
                        // An empty result, such as after a cancelled dialog, is treated as no
                        // image and resets the indicator, so an earlier image is replaced.
                        if (!String.IsNullOrEmpty(IDOPictureCapture.PictureCaptureSettings.Default.ResultImageBase64))
                        {
                            byte[] bytes = Convert.FromBase64String(IDOPictureCapture.PictureCaptureSettings.Default.ResultImageBase64);
                            // The stream stays open for the life of the image, as GDI+ requires.
                            MemoryStream stream = new MemoryStream(bytes);
                            {
                                Image result = Image.FromStream(stream);
                                pImgIndicator.Tag = result;
                                pImgIndicator.BackColor = Color.LightGreen;
                            }
                        }
                        else
                        {
                            pImgIndicator.Tag = null;
                            pImgIndicator.BackColor = Color.LightGray;
                        }
                    }
                }
                catch (Exception)
                {

                }
            };
            btnC.Click += (s, e) =>
            {
                // Same flow as the File button, except the capture mode is PAINTBOX.
                this.InitPictureCaptureSettings(IDOPictureCapture.PictureCaptureSettings.CaptureMode.PAINTBOX, this.GetRatio(btnC.Tag as string));
                try
                {
                    using (IDOPictureCapture.PictureCapture pc = new IDOPictureCapture.PictureCapture())
                    {
                        pc.ShowDialog();
                        if (!String.IsNullOrEmpty(IDOPictureCapture.PictureCaptureSettings.Default.ResultImageBase64))
                        {
                            byte[] bytes = Convert.FromBase64String(IDOPictureCapture.PictureCaptureSettings.Default.ResultImageBase64);
                            // The stream stays open for the life of the image, as GDI+ requires.
                            MemoryStream stream = new MemoryStream(bytes);
                            {
                                Image result = Image.FromStream(stream);
                                pImgIndicator.Tag = result;
                                pImgIndicator.BackColor = Color.LightGreen;
                            }
                        }
                        else
                        {
                            pImgIndicator.Tag = null;
                            pImgIndicator.BackColor = Color.LightGray;
                        }
                    }
                }
                catch (Exception)
                {

                }
            };

            panel.Controls.Add(btnF);
            panel.Controls.Add(btnC);
            panel.Controls.Add(pImgIndicator);
            panel.Controls.Add(btnR);
        }

        private void InitPictureCaptureSettings(IDOPictureCapture.PictureCaptureSettings.CaptureMode givenmode, ImageRatio ratio)
        {
            var width = ratio.fWidth; // Width part of the image ratio
            var height = ratio.fHeight; // Height part of the image ratio

            // Hardware settings are re-read on every capture, so slider values always reflect the
            // current configuration.
            var hwConfig = new NorvaLix.src.Configuration.HardwareConfig();
            var hwSettings = hwConfig.GetHardwareSettings();
            var sliderSize = hwSettings.sizeTrackerValue;
            var sliderHeight = hwSettings.heightTrackerValue;

            IDOPictureCapture.PictureCaptureSettings.CaptureMode mode = givenmode; // Capture from FileDialog, if set to CaptureMode.PAINTBOX, a Webcam is used
            Color accentColor = NorvaLix.src.Colors.ColorCodes.Primary; // Accent color
            // The default folder is the common Documents folder with the brand's CommonDirectory
            // appended, so CommonDirectory is expected to begin with a path separator.
            string defaultPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + frmMainApp.softwareBrand.CommonDirectory;
            IDOPictureCapture.PictureCaptureSettings.Initialize(width, height, sliderSize, sliderHeight, mode, accentColor, defaultPath, ""); // Initialize all settings
            // Clearing the result afterwards means a dialog that produces nothing leaves it empty,
            // which the click handlers read as no image.
            IDOPictureCapture.PictureCaptureSettings.Default.ResultImageBase64 = null; // Clear previous capture (just to be safe)
        }

        private void AddDateTimePicker(Panel panel, Label label, DRAROTIA.Core.SystemFields.TempField tempField)
        {
            // With ShowCheckBox on and Checked off, the picker starts as "no date" until the user
            // ticks it.
            DateTimePicker dtp = new DateTimePicker()
            {
                Name = $"dtp_{tempField.TempFieldName}",
                Width = 165,
                Location = new Point(label.Right + 10, 5),
                Dock = DockStyle.Left,
                Format = DateTimePickerFormat.Short,
                ShowCheckBox = true,
                Checked = false
            };
            panel.Controls.Add(dtp);
        }

        private void AddTextBox(Panel panel, Label label, DRAROTIA.Core.SystemFields.TempField tempField)
        {
            // Dock Fill lets the box stretch over the row space the left-docked label does not
            // use, so the fixed Width and Location have no effect.
            TextBox txt = new TextBox()
            {
                Name = $"txt_{tempField.TempFieldName}",
                Width = 200,
                Location = new Point(label.Right + 10, 5),
                Dock = DockStyle.Fill,
            };
            panel.Controls.Add(txt);
        }

        /// <summary>
        /// Closes without calling SaveAdHocValues, so field values stay as they were.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Walks every row in the container and reads one value per row from its child controls.
        /// </summary>
        private void SaveAdHocValues()
        {
            foreach (Control panel in this.pnAdHocFieldContainer.Controls)
            {
                // Only panels tagged with a field are rows; the spacer and any other controls are
                // skipped.
                if (panel.Tag != null && panel.Tag is DRAROTIA.Core.SystemFields.TempField)
                {
                    object value = null;
                    DRAROTIA.Core.SystemFields.TempField tempField = panel.Tag as DRAROTIA.Core.SystemFields.TempField;
                    // Labels and buttons match none of the checks below, so the value comes from
                    // the row's text box, date picker or image indicator; if a row had several,
                    // the last one found would win.
                    foreach (Control c in panel.Controls)
                    {
                        TextBox txt = c as TextBox;
                        if (txt != null)
                        {
                            value = txt.Text;
                            continue;
                        }
                        DateTimePicker dtp = c as DateTimePicker;
                        if (dtp != null)
                        {
                            // An unticked picker yields null rather than its displayed date.
                            value = dtp.Checked ? (DateTime?)dtp.Value : null;
                            continue;
                        }
                        Panel pn = c as Panel;
                        if (pn != null)
                        {
                            value = pn.Tag;
                            continue;
                        }
                    }
                    // Every field sharing this name gets the value, so duplicate names end up with
                    // the same value.
                    foreach (var item in this._tempFields.Where(x => x.TempFieldName == tempField.TempFieldName))
                    {
                        item.TempFieldValue = value;
                    }
                }
            }
        }

        /// <summary>
        /// Values are saved before DialogResult is set, so the caller sees updated fields whenever
        /// the result is OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.SaveAdHocValues();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
