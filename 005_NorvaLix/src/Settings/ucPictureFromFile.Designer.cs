namespace NorvaLix.src.Settings
{
    partial class ucPictureFromFile
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPictureFromFile));
            this.chbUseFiles = new System.Windows.Forms.CheckBox();
            this.btnAddImgPath = new System.Windows.Forms.Button();
            this.lbUseColumn = new System.Windows.Forms.Label();
            this.btnAddMatch = new System.Windows.Forms.Button();
            this.btnAddSave = new System.Windows.Forms.Button();
            this.lbMatchPicturename = new System.Windows.Forms.Label();
            this.lbSavePicture = new System.Windows.Forms.Label();
            this.pnPictureSettingsContainer = new System.Windows.Forms.Panel();
            this.lbNameSource = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.helpBildquelle = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rbUseProgram = new System.Windows.Forms.RadioButton();
            this.rbUseColumn = new System.Windows.Forms.RadioButton();
            this.pnDBNameSettings = new System.Windows.Forms.Panel();
            this.chbDeleteImageDB = new System.Windows.Forms.CheckBox();
            this.cbPictureFieldname = new NorvaLix.src.CustomElements.ucCombobox();
            this.pnProgramSettings = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.tbGetFiller = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbGetLen = new NorvaLix.src.CustomElements.ucTextbox();
            this.chbDeleteImage = new System.Windows.Forms.CheckBox();
            this.cbFieldnameSearch = new NorvaLix.src.CustomElements.ucCombobox();
            this.tbMatchRegex = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbMainPath = new NorvaLix.src.CustomElements.ucTextbox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.helpHelper = new System.Windows.Forms.Button();
            this.helpSpeichernBild = new System.Windows.Forms.Button();
            this.tbSaveFiller = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbSaveLen = new NorvaLix.src.CustomElements.ucTextbox();
            this.tbSaveRegex = new NorvaLix.src.CustomElements.ucTextbox();
            this.cbFieldnameSave = new NorvaLix.src.CustomElements.ucCombobox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.helpHauptpfad = new System.Windows.Forms.Button();
            this.cbFormat = new NorvaLix.src.CustomElements.ucCombobox();
            this.tabPictureExport = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.cbFileType = new System.Windows.Forms.ComboBox();
            this.btnAddField = new System.Windows.Forms.Button();
            this.lbField = new System.Windows.Forms.Label();
            this.cbFieldPlaceholder = new System.Windows.Forms.ComboBox();
            this.lbFileName = new System.Windows.Forms.Label();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.btnSearchDir = new System.Windows.Forms.Button();
            this.lbImgDir = new System.Windows.Forms.Label();
            this.tbImgDir = new System.Windows.Forms.TextBox();
            this.pnPictureSettingsContainer.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnDBNameSettings.SuspendLayout();
            this.pnProgramSettings.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPictureExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbUseFiles
            // 
            this.chbUseFiles.AutoSize = true;
            this.chbUseFiles.Location = new System.Drawing.Point(27, 20);
            this.chbUseFiles.Name = "chbUseFiles";
            this.chbUseFiles.Size = new System.Drawing.Size(123, 17);
            this.chbUseFiles.TabIndex = 1;
            this.chbUseFiles.Text = "Funktion verwenden";
            this.chbUseFiles.UseVisualStyleBackColor = true;
            this.chbUseFiles.CheckedChanged += new System.EventHandler(this.chbUseFiles_CheckedChanged);
            // 
            // btnAddImgPath
            // 
            this.btnAddImgPath.BackgroundImage = global::NorvaLix.Properties.Resources.folder_open_FILL0_wght400_GRAD0_opsz48;
            this.btnAddImgPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddImgPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddImgPath.Location = new System.Drawing.Point(530, 24);
            this.btnAddImgPath.Name = "btnAddImgPath";
            this.btnAddImgPath.Size = new System.Drawing.Size(33, 33);
            this.btnAddImgPath.TabIndex = 71;
            this.btnAddImgPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddImgPath.UseVisualStyleBackColor = true;
            this.btnAddImgPath.Click += new System.EventHandler(this.btnAddImgPath_Click);
            // 
            // lbUseColumn
            // 
            this.lbUseColumn.AutoSize = true;
            this.lbUseColumn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUseColumn.Location = new System.Drawing.Point(720, 46);
            this.lbUseColumn.Name = "lbUseColumn";
            this.lbUseColumn.Size = new System.Drawing.Size(161, 16);
            this.lbUseColumn.TabIndex = 74;
            this.lbUseColumn.Text = "Bildname im Feld abgelegt";
            // 
            // btnAddMatch
            // 
            this.btnAddMatch.BackgroundImage = global::NorvaLix.Properties.Resources.add_normal;
            this.btnAddMatch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddMatch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddMatch.Location = new System.Drawing.Point(387, 82);
            this.btnAddMatch.Name = "btnAddMatch";
            this.btnAddMatch.Size = new System.Drawing.Size(30, 30);
            this.btnAddMatch.TabIndex = 79;
            this.btnAddMatch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddMatch.UseVisualStyleBackColor = true;
            this.btnAddMatch.Click += new System.EventHandler(this.btnAddMatch_Click);
            // 
            // btnAddSave
            // 
            this.btnAddSave.BackgroundImage = global::NorvaLix.Properties.Resources.add_normal;
            this.btnAddSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddSave.Location = new System.Drawing.Point(409, 65);
            this.btnAddSave.Name = "btnAddSave";
            this.btnAddSave.Size = new System.Drawing.Size(30, 30);
            this.btnAddSave.TabIndex = 80;
            this.btnAddSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddSave.UseVisualStyleBackColor = true;
            this.btnAddSave.Click += new System.EventHandler(this.btnAddSave_Click);
            // 
            // lbMatchPicturename
            // 
            this.lbMatchPicturename.AutoSize = true;
            this.lbMatchPicturename.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMatchPicturename.Location = new System.Drawing.Point(689, 73);
            this.lbMatchPicturename.Name = "lbMatchPicturename";
            this.lbMatchPicturename.Size = new System.Drawing.Size(168, 16);
            this.lbMatchPicturename.TabIndex = 84;
            this.lbMatchPicturename.Text = "Bildname zusammensetzen";
            // 
            // lbSavePicture
            // 
            this.lbSavePicture.AutoSize = true;
            this.lbSavePicture.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSavePicture.Location = new System.Drawing.Point(25, 397);
            this.lbSavePicture.Name = "lbSavePicture";
            this.lbSavePicture.Size = new System.Drawing.Size(155, 16);
            this.lbSavePicture.TabIndex = 85;
            this.lbSavePicture.Text = "Bildname beim Speichern";
            // 
            // pnPictureSettingsContainer
            // 
            this.pnPictureSettingsContainer.Controls.Add(this.lbNameSource);
            this.pnPictureSettingsContainer.Controls.Add(this.panel4);
            this.pnPictureSettingsContainer.Controls.Add(this.lbUseColumn);
            this.pnPictureSettingsContainer.Controls.Add(this.lbMatchPicturename);
            this.pnPictureSettingsContainer.Controls.Add(this.tbMainPath);
            this.pnPictureSettingsContainer.Controls.Add(this.lbSavePicture);
            this.pnPictureSettingsContainer.Controls.Add(this.panel2);
            this.pnPictureSettingsContainer.Controls.Add(this.btnAddImgPath);
            this.pnPictureSettingsContainer.Location = new System.Drawing.Point(12, 24);
            this.pnPictureSettingsContainer.Name = "pnPictureSettingsContainer";
            this.pnPictureSettingsContainer.Size = new System.Drawing.Size(579, 528);
            this.pnPictureSettingsContainer.TabIndex = 86;
            // 
            // lbNameSource
            // 
            this.lbNameSource.AutoSize = true;
            this.lbNameSource.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNameSource.Location = new System.Drawing.Point(24, 73);
            this.lbNameSource.Name = "lbNameSource";
            this.lbNameSource.Size = new System.Drawing.Size(234, 16);
            this.lbNameSource.TabIndex = 89;
            this.lbNameSource.Text = "Quelle Bildname bei Datensatz-Abfrage";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.helpBildquelle);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.rbUseProgram);
            this.panel4.Controls.Add(this.rbUseColumn);
            this.panel4.Controls.Add(this.pnDBNameSettings);
            this.panel4.Controls.Add(this.pnProgramSettings);
            this.panel4.Location = new System.Drawing.Point(14, 81);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(549, 313);
            this.panel4.TabIndex = 88;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // helpBildquelle
            // 
            this.helpBildquelle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpBildquelle.ForeColor = System.Drawing.Color.Red;
            this.helpBildquelle.Location = new System.Drawing.Point(517, 7);
            this.helpBildquelle.Name = "helpBildquelle";
            this.helpBildquelle.Size = new System.Drawing.Size(24, 23);
            this.helpBildquelle.TabIndex = 89;
            this.helpBildquelle.Text = "?";
            this.helpBildquelle.UseVisualStyleBackColor = true;
            this.helpBildquelle.Click += new System.EventHandler(this.helpBildquelle_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.LightGray;
            this.panel5.Location = new System.Drawing.Point(7, 126);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(500, 1);
            this.panel5.TabIndex = 88;
            // 
            // rbUseProgram
            // 
            this.rbUseProgram.AutoSize = true;
            this.rbUseProgram.Location = new System.Drawing.Point(11, 135);
            this.rbUseProgram.Name = "rbUseProgram";
            this.rbUseProgram.Size = new System.Drawing.Size(188, 17);
            this.rbUseProgram.TabIndex = 1;
            this.rbUseProgram.TabStop = true;
            this.rbUseProgram.Text = "Durch Programm zusammensetzen";
            this.rbUseProgram.UseVisualStyleBackColor = true;
            this.rbUseProgram.CheckedChanged += new System.EventHandler(this.rbUseProgram_CheckedChanged);
            // 
            // rbUseColumn
            // 
            this.rbUseColumn.AutoSize = true;
            this.rbUseColumn.Location = new System.Drawing.Point(11, 17);
            this.rbUseColumn.Name = "rbUseColumn";
            this.rbUseColumn.Size = new System.Drawing.Size(83, 17);
            this.rbUseColumn.TabIndex = 0;
            this.rbUseColumn.TabStop = true;
            this.rbUseColumn.Text = "In Datenfeld";
            this.rbUseColumn.UseVisualStyleBackColor = true;
            this.rbUseColumn.CheckedChanged += new System.EventHandler(this.rbUseColumn_CheckedChanged);
            // 
            // pnDBNameSettings
            // 
            this.pnDBNameSettings.Controls.Add(this.chbDeleteImageDB);
            this.pnDBNameSettings.Controls.Add(this.cbPictureFieldname);
            this.pnDBNameSettings.Location = new System.Drawing.Point(21, 40);
            this.pnDBNameSettings.Name = "pnDBNameSettings";
            this.pnDBNameSettings.Size = new System.Drawing.Size(491, 75);
            this.pnDBNameSettings.TabIndex = 87;
            // 
            // chbDeleteImageDB
            // 
            this.chbDeleteImageDB.AutoSize = true;
            this.chbDeleteImageDB.Location = new System.Drawing.Point(9, 48);
            this.chbDeleteImageDB.Name = "chbDeleteImageDB";
            this.chbDeleteImageDB.Size = new System.Drawing.Size(182, 17);
            this.chbDeleteImageDB.TabIndex = 77;
            this.chbDeleteImageDB.Text = "Löschen durch Programm erlaubt";
            this.chbDeleteImageDB.UseVisualStyleBackColor = true;
            // 
            // cbPictureFieldname
            // 
            this.cbPictureFieldname.BackColor = System.Drawing.Color.White;
            this.cbPictureFieldname.Location = new System.Drawing.Point(3, 3);
            this.cbPictureFieldname.Name = "cbPictureFieldname";
            this.cbPictureFieldname.Size = new System.Drawing.Size(229, 42);
            this.cbPictureFieldname.TabIndex = 76;
            // 
            // pnProgramSettings
            // 
            this.pnProgramSettings.Controls.Add(this.button1);
            this.pnProgramSettings.Controls.Add(this.tbGetFiller);
            this.pnProgramSettings.Controls.Add(this.tbGetLen);
            this.pnProgramSettings.Controls.Add(this.chbDeleteImage);
            this.pnProgramSettings.Controls.Add(this.cbFieldnameSearch);
            this.pnProgramSettings.Controls.Add(this.btnAddMatch);
            this.pnProgramSettings.Controls.Add(this.tbMatchRegex);
            this.pnProgramSettings.Location = new System.Drawing.Point(21, 158);
            this.pnProgramSettings.Name = "pnProgramSettings";
            this.pnProgramSettings.Size = new System.Drawing.Size(482, 141);
            this.pnProgramSettings.TabIndex = 86;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.Red;
            this.button1.Location = new System.Drawing.Point(423, 82);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 23);
            this.button1.TabIndex = 90;
            this.button1.Text = "?";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.helpHelper_Click);
            // 
            // tbGetFiller
            // 
            this.tbGetFiller.BackColor = System.Drawing.Color.White;
            this.tbGetFiller.Location = new System.Drawing.Point(314, 77);
            this.tbGetFiller.Name = "tbGetFiller";
            this.tbGetFiller.Size = new System.Drawing.Size(67, 42);
            this.tbGetFiller.TabIndex = 85;
            // 
            // tbGetLen
            // 
            this.tbGetLen.BackColor = System.Drawing.Color.White;
            this.tbGetLen.Location = new System.Drawing.Point(244, 77);
            this.tbGetLen.Name = "tbGetLen";
            this.tbGetLen.Size = new System.Drawing.Size(67, 42);
            this.tbGetLen.TabIndex = 84;
            // 
            // chbDeleteImage
            // 
            this.chbDeleteImage.AutoSize = true;
            this.chbDeleteImage.Location = new System.Drawing.Point(9, 50);
            this.chbDeleteImage.Name = "chbDeleteImage";
            this.chbDeleteImage.Size = new System.Drawing.Size(182, 17);
            this.chbDeleteImage.TabIndex = 82;
            this.chbDeleteImage.Text = "Löschen durch Programm erlaubt";
            this.chbDeleteImage.UseVisualStyleBackColor = true;
            // 
            // cbFieldnameSearch
            // 
            this.cbFieldnameSearch.BackColor = System.Drawing.Color.White;
            this.cbFieldnameSearch.Location = new System.Drawing.Point(3, 77);
            this.cbFieldnameSearch.Name = "cbFieldnameSearch";
            this.cbFieldnameSearch.Size = new System.Drawing.Size(229, 42);
            this.cbFieldnameSearch.TabIndex = 77;
            // 
            // tbMatchRegex
            // 
            this.tbMatchRegex.BackColor = System.Drawing.Color.White;
            this.tbMatchRegex.Location = new System.Drawing.Point(3, 5);
            this.tbMatchRegex.Name = "tbMatchRegex";
            this.tbMatchRegex.Size = new System.Drawing.Size(417, 42);
            this.tbMatchRegex.TabIndex = 81;
            // 
            // tbMainPath
            // 
            this.tbMainPath.BackColor = System.Drawing.Color.White;
            this.tbMainPath.Location = new System.Drawing.Point(10, 20);
            this.tbMainPath.Name = "tbMainPath";
            this.tbMainPath.Size = new System.Drawing.Size(516, 42);
            this.tbMainPath.TabIndex = 75;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.helpHelper);
            this.panel2.Controls.Add(this.helpSpeichernBild);
            this.panel2.Controls.Add(this.tbSaveFiller);
            this.panel2.Controls.Add(this.tbSaveLen);
            this.panel2.Controls.Add(this.tbSaveRegex);
            this.panel2.Controls.Add(this.cbFieldnameSave);
            this.panel2.Controls.Add(this.btnAddSave);
            this.panel2.Location = new System.Drawing.Point(13, 405);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(550, 108);
            this.panel2.TabIndex = 87;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // helpHelper
            // 
            this.helpHelper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpHelper.ForeColor = System.Drawing.Color.Red;
            this.helpHelper.Location = new System.Drawing.Point(445, 65);
            this.helpHelper.Name = "helpHelper";
            this.helpHelper.Size = new System.Drawing.Size(24, 23);
            this.helpHelper.TabIndex = 89;
            this.helpHelper.Text = "?";
            this.helpHelper.UseVisualStyleBackColor = true;
            this.helpHelper.Click += new System.EventHandler(this.helpHelper_Click);
            // 
            // helpSpeichernBild
            // 
            this.helpSpeichernBild.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpSpeichernBild.ForeColor = System.Drawing.Color.Red;
            this.helpSpeichernBild.Location = new System.Drawing.Point(517, 8);
            this.helpSpeichernBild.Name = "helpSpeichernBild";
            this.helpSpeichernBild.Size = new System.Drawing.Size(24, 23);
            this.helpSpeichernBild.TabIndex = 88;
            this.helpSpeichernBild.Text = "?";
            this.helpSpeichernBild.UseVisualStyleBackColor = true;
            this.helpSpeichernBild.Click += new System.EventHandler(this.helpSpeichernBild_Click);
            // 
            // tbSaveFiller
            // 
            this.tbSaveFiller.BackColor = System.Drawing.Color.White;
            this.tbSaveFiller.Location = new System.Drawing.Point(336, 59);
            this.tbSaveFiller.Name = "tbSaveFiller";
            this.tbSaveFiller.Size = new System.Drawing.Size(67, 42);
            this.tbSaveFiller.TabIndex = 87;
            // 
            // tbSaveLen
            // 
            this.tbSaveLen.BackColor = System.Drawing.Color.White;
            this.tbSaveLen.Location = new System.Drawing.Point(266, 59);
            this.tbSaveLen.Name = "tbSaveLen";
            this.tbSaveLen.Size = new System.Drawing.Size(67, 42);
            this.tbSaveLen.TabIndex = 86;
            // 
            // tbSaveRegex
            // 
            this.tbSaveRegex.BackColor = System.Drawing.Color.White;
            this.tbSaveRegex.Location = new System.Drawing.Point(25, 15);
            this.tbSaveRegex.Name = "tbSaveRegex";
            this.tbSaveRegex.Size = new System.Drawing.Size(420, 42);
            this.tbSaveRegex.TabIndex = 82;
            // 
            // cbFieldnameSave
            // 
            this.cbFieldnameSave.BackColor = System.Drawing.Color.White;
            this.cbFieldnameSave.Location = new System.Drawing.Point(25, 59);
            this.cbFieldnameSave.Name = "cbFieldnameSave";
            this.cbFieldnameSave.Size = new System.Drawing.Size(229, 42);
            this.cbFieldnameSave.TabIndex = 78;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPictureExport);
            this.tabControl1.Location = new System.Drawing.Point(14, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(612, 591);
            this.tabControl1.TabIndex = 87;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.helpHauptpfad);
            this.tabPage2.Controls.Add(this.chbUseFiles);
            this.tabPage2.Controls.Add(this.pnPictureSettingsContainer);
            this.tabPage2.Controls.Add(this.cbFormat);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(604, 565);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            // 
            // helpHauptpfad
            // 
            this.helpHauptpfad.BackColor = System.Drawing.Color.White;
            this.helpHauptpfad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpHauptpfad.ForeColor = System.Drawing.Color.Red;
            this.helpHauptpfad.Location = new System.Drawing.Point(543, 16);
            this.helpHauptpfad.Name = "helpHauptpfad";
            this.helpHauptpfad.Size = new System.Drawing.Size(24, 23);
            this.helpHauptpfad.TabIndex = 88;
            this.helpHauptpfad.Text = "?";
            this.helpHauptpfad.UseVisualStyleBackColor = false;
            this.helpHauptpfad.Click += new System.EventHandler(this.helpHauptpfad_Click);
            // 
            // cbFormat
            // 
            this.cbFormat.BackColor = System.Drawing.Color.White;
            this.cbFormat.Location = new System.Drawing.Point(850, 528);
            this.cbFormat.Name = "cbFormat";
            this.cbFormat.Size = new System.Drawing.Size(88, 42);
            this.cbFormat.TabIndex = 83;
            this.cbFormat.Visible = false;
            // 
            // tabPictureExport
            // 
            this.tabPictureExport.BackColor = System.Drawing.Color.White;
            this.tabPictureExport.Controls.Add(this.label1);
            this.tabPictureExport.Controls.Add(this.cbFileType);
            this.tabPictureExport.Controls.Add(this.btnAddField);
            this.tabPictureExport.Controls.Add(this.lbField);
            this.tabPictureExport.Controls.Add(this.cbFieldPlaceholder);
            this.tabPictureExport.Controls.Add(this.lbFileName);
            this.tabPictureExport.Controls.Add(this.tbFileName);
            this.tabPictureExport.Controls.Add(this.btnSearchDir);
            this.tabPictureExport.Controls.Add(this.lbImgDir);
            this.tabPictureExport.Controls.Add(this.tbImgDir);
            this.tabPictureExport.Location = new System.Drawing.Point(4, 22);
            this.tabPictureExport.Name = "tabPictureExport";
            this.tabPictureExport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPictureExport.Size = new System.Drawing.Size(604, 565);
            this.tabPictureExport.TabIndex = 2;
            this.tabPictureExport.Text = "Export";
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(12, 152);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(581, 108);
            this.label1.TabIndex = 101;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // cbFileType
            // 
            this.cbFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFileType.FormattingEnabled = true;
            this.cbFileType.Items.AddRange(new object[] {
            ".jpeg",
            ".jpg",
            ".png"});
            this.cbFileType.Location = new System.Drawing.Point(417, 67);
            this.cbFileType.Name = "cbFileType";
            this.cbFileType.Size = new System.Drawing.Size(81, 21);
            this.cbFileType.TabIndex = 100;
            // 
            // btnAddField
            // 
            this.btnAddField.BackgroundImage = global::NorvaLix.Properties.Resources.add_normal;
            this.btnAddField.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddField.Location = new System.Drawing.Point(305, 109);
            this.btnAddField.Name = "btnAddField";
            this.btnAddField.Size = new System.Drawing.Size(25, 25);
            this.btnAddField.TabIndex = 99;
            this.btnAddField.UseVisualStyleBackColor = true;
            this.btnAddField.Click += new System.EventHandler(this.btnAddField_Click);
            // 
            // lbField
            // 
            this.lbField.AutoSize = true;
            this.lbField.Location = new System.Drawing.Point(13, 96);
            this.lbField.Name = "lbField";
            this.lbField.Size = new System.Drawing.Size(27, 13);
            this.lbField.TabIndex = 98;
            this.lbField.Text = "Feld";
            this.lbField.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbFieldPlaceholder
            // 
            this.cbFieldPlaceholder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFieldPlaceholder.FormattingEnabled = true;
            this.cbFieldPlaceholder.Location = new System.Drawing.Point(15, 112);
            this.cbFieldPlaceholder.Name = "cbFieldPlaceholder";
            this.cbFieldPlaceholder.Size = new System.Drawing.Size(284, 21);
            this.cbFieldPlaceholder.TabIndex = 97;
            // 
            // lbFileName
            // 
            this.lbFileName.AutoSize = true;
            this.lbFileName.Location = new System.Drawing.Point(13, 52);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(58, 13);
            this.lbFileName.TabIndex = 96;
            this.lbFileName.Text = "Dateiname";
            this.lbFileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(16, 68);
            this.tbFileName.MaxLength = 500;
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(385, 20);
            this.tbFileName.TabIndex = 95;
            // 
            // btnSearchDir
            // 
            this.btnSearchDir.BackgroundImage = global::NorvaLix.Properties.Resources.search_normal;
            this.btnSearchDir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearchDir.Location = new System.Drawing.Point(473, 21);
            this.btnSearchDir.Name = "btnSearchDir";
            this.btnSearchDir.Size = new System.Drawing.Size(25, 25);
            this.btnSearchDir.TabIndex = 94;
            this.btnSearchDir.UseVisualStyleBackColor = true;
            this.btnSearchDir.Click += new System.EventHandler(this.btnSearchDir_Click);
            // 
            // lbImgDir
            // 
            this.lbImgDir.AutoSize = true;
            this.lbImgDir.Location = new System.Drawing.Point(12, 8);
            this.lbImgDir.Name = "lbImgDir";
            this.lbImgDir.Size = new System.Drawing.Size(89, 13);
            this.lbImgDir.TabIndex = 93;
            this.lbImgDir.Text = "Hauptverzeichnis";
            this.lbImgDir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbImgDir
            // 
            this.tbImgDir.Location = new System.Drawing.Point(15, 24);
            this.tbImgDir.MaxLength = 500;
            this.tbImgDir.Name = "tbImgDir";
            this.tbImgDir.Size = new System.Drawing.Size(452, 20);
            this.tbImgDir.TabIndex = 92;
            // 
            // ucPictureFromFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControl1);
            this.Name = "ucPictureFromFile";
            this.Size = new System.Drawing.Size(845, 608);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.pnPictureSettingsContainer.ResumeLayout(false);
            this.pnPictureSettingsContainer.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnDBNameSettings.ResumeLayout(false);
            this.pnDBNameSettings.PerformLayout();
            this.pnProgramSettings.ResumeLayout(false);
            this.pnProgramSettings.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPictureExport.ResumeLayout(false);
            this.tabPictureExport.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox chbUseFiles;
        private System.Windows.Forms.Button btnAddImgPath;
        private System.Windows.Forms.Label lbUseColumn;
        private NorvaLix.src.CustomElements.ucTextbox tbMainPath;
        private NorvaLix.src.CustomElements.ucCombobox cbPictureFieldname;
        private NorvaLix.src.CustomElements.ucCombobox cbFieldnameSearch;
        private NorvaLix.src.CustomElements.ucCombobox cbFieldnameSave;
        private System.Windows.Forms.Button btnAddMatch;
        private System.Windows.Forms.Button btnAddSave;
        private NorvaLix.src.CustomElements.ucTextbox tbMatchRegex;
        private NorvaLix.src.CustomElements.ucTextbox tbSaveRegex;
        private NorvaLix.src.CustomElements.ucCombobox cbFormat;
        private System.Windows.Forms.Label lbMatchPicturename;
        private System.Windows.Forms.Label lbSavePicture;
        private System.Windows.Forms.Panel pnPictureSettingsContainer;
        private System.Windows.Forms.Panel pnProgramSettings;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnDBNameSettings;
        private System.Windows.Forms.CheckBox chbDeleteImageDB;
        private System.Windows.Forms.CheckBox chbDeleteImage;
        private NorvaLix.src.CustomElements.ucTextbox tbGetFiller;
        private NorvaLix.src.CustomElements.ucTextbox tbGetLen;
        private NorvaLix.src.CustomElements.ucTextbox tbSaveFiller;
        private NorvaLix.src.CustomElements.ucTextbox tbSaveLen;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPictureExport;
        private System.Windows.Forms.ComboBox cbFileType;
        private System.Windows.Forms.Button btnAddField;
        private System.Windows.Forms.Label lbField;
        private System.Windows.Forms.ComboBox cbFieldPlaceholder;
        private System.Windows.Forms.Label lbFileName;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.Button btnSearchDir;
        private System.Windows.Forms.Label lbImgDir;
        private System.Windows.Forms.TextBox tbImgDir;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lbNameSource;
        private System.Windows.Forms.RadioButton rbUseColumn;
        private System.Windows.Forms.RadioButton rbUseProgram;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button helpBildquelle;
        private System.Windows.Forms.Button helpSpeichernBild;
        private System.Windows.Forms.Button helpHauptpfad;
        private System.Windows.Forms.Button helpHelper;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
    }
}
