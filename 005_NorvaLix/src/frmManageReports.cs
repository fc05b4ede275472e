/*
 * Lists the print reports stored in the system database, previews the selected one, and lets the
 * user create, import, delete, redesign and configure reports. Load localizes the captions, reads
 * the configuration and starts a background worker. The worker fetches the customer and system
 * field definitions and every report with its layout text. Its completion handler rebuilds the
 * report combo box, reselects the report named in currentSelectedLayout and fires the selection
 * handler to draw the preview and fill the option controls. Create, import, redesign, option save
 * and delete each write to the database and then rerun the same worker, so the list is reloaded
 * instead of patched.
 */
using NorvaLix.src.Configuration;
using NorvaLix.src.CustomerData;
using NorvaLix.src.Database;
using NorvaLix.src.Language;
using NorvaLix.src.LayoutEditor;
using NorvaLix.src.Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NorvaLix
{
    public partial class frmManageReports : Form
    {
        /// <summary>
        /// Index-aligned with cbReportNames items: item i in the combo box is printReports[i]. Only
        /// DbFieldWorker_RunWorkerCompleted replaces this list and refills the combo box.
        /// </summary>
        List<PrintReport> printReports = new List<PrintReport>();

        /// <summary>
        /// Customer fields followed by system fields, as built by DbFieldWorker_DoWork; passed to
        /// FastReportWrapper.InitDatatablePrintReport before any layout is previewed, designed or
        /// printed.
        /// </summary>
        List<object> dBFieldObjects = new List<object>();
        /// <summary>
        /// Set in frmManageReports_Load before the first worker starts, because
        /// DbFieldWorker_DoWork and every database write read the connection settings from it.
        /// </summary>
        IDO360_DBConfig config;
        /// <summary>
        /// Name of the report to reselect after the next reload, so a saved, created or renamed
        /// report stays selected; empty when nothing is selected.
        /// </summary>
        string currentSelectedLayout = "";
        public frmManageReports()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Adding WS_EX_COMPOSITED makes Windows paint the form and its children double-buffered as
        /// one unit, which cuts flicker when the panels are enabled, disabled or repainted.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED 
                return cp;
            }
        }
        /// <summary>
        /// Draws a light gray rounded border on the sender; each corner arc fits a 10 by 10 box,
        /// and the -2 offsets keep the right and bottom edges inside the client area. For a 200 by
        /// 100 panel the right arcs start at x 188 and the bottom arcs at y 88.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Control senderControl = sender as Control;
            int arcRadius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath pthGrph = new GraphicsPath();

            pthGrph.AddArc(0, 0, arcRadius, arcRadius, 180, 90);
            pthGrph.AddArc(senderControl.Width - arcRadius - 2, 0, arcRadius, arcRadius, 270, 90);
            pthGrph.AddArc(senderControl.Width - arcRadius - 2, senderControl.Height - arcRadius - 2, arcRadius, arcRadius, 0, 90);
            pthGrph.AddArc(0, senderControl.Height - arcRadius - 2, arcRadius, arcRadius, 90, 90);
            // The path joins consecutive arcs on its own but not the last arc back to the first,
            // so this line draws the left edge from the bottom corner up to the top one.
            pthGrph.AddLine(0, senderControl.Height - arcRadius, 0, arcRadius / 2);

            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), pthGrph);
        }

        private void frmManageReports_Load(object sender, System.EventArgs e)
        {
            Text = LocaleWrapper.GetMsg(localeComponent.Txt_ManageReports);
            btnAddNew.Text = LocaleWrapper.GetMsg(localeComponent.Txt_New);
            btnLoad.Text = LocaleWrapper.GetMsg(localeComponent.Txt_FromFile);
            btnEdit.Text = LocaleWrapper.GetMsg(localeComponent.Context_Edit);
            btnDelete.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Delete);
            groupGeneral.Text = LocaleWrapper.GetMsg(localeComponent.FieldSettings_General);
            lbReportName.Text = LocaleWrapper.GetMsg(localeComponent.Name);
            groupSignature.Text = LocaleWrapper.GetMsg(localeComponent.sys_signature);
            chbSignatureActive.Text = LocaleWrapper.GetMsg(localeComponent.Status_Active);
            chbShowReportOnAlpha.Text = LocaleWrapper.GetMsg(localeComponent.ReportOnSignPad);
            lbPictureObject.Text = LocaleWrapper.GetMsg(localeComponent.PictureObjectOnReport);
            btnSave.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Save);
            btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);
            lbPreview.Text = LocaleWrapper.GetMsg(localeComponent.Import_Preview);
            chbAutoPrint.Text = LocaleWrapper.GetMsg(localeComponent.PrintReport_AutoPrint);

            // Must run before the worker starts, since DoWork dereferences config on the worker
            // thread.
            config = ConfigWrapper.GetConfigData(false);

            BackgroundWorker dbFieldWorker = new BackgroundWorker();
            dbFieldWorker.DoWork += DbFieldWorker_DoWork;
            dbFieldWorker.RunWorkerCompleted += DbFieldWorker_RunWorkerCompleted;
            dbFieldWorker.RunWorkerAsync();


        }
        /// <summary>
        /// Clears the option controls before the combo box is refilled; auto print defaults to
        /// checked and the picture object list is emptied until a report is selected.
        /// </summary>
        private void ResetOptions()
        {
            tbReportName.Text = "";
            chbAutoPrint.Checked = true;

            chbSignatureActive.Checked = false;
            chbShowReportOnAlpha.Checked = false;
            cbReportFields.Items.Clear();

        }

        /// <summary>
        /// Runs on the UI thread after each reload. On error the message is shown and the previous
        /// lists stay in place. Either way the form returns to browse mode: list and preview
        /// enabled, options panel disabled.
        /// </summary>
        private void DbFieldWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else
            {
                Tuple<List<object>, List<PrintReport>> result = (Tuple<List<object>, List<PrintReport>>)e.Result;
                dBFieldObjects = result.Item1;
                printReports = result.Item2;
            }
            pnTopInfo.Enabled = true;
            pnPreviewContainer.Enabled = true;
            pnReportOptions.Enabled = false;

            // The handler is detached so clearing and refilling the items does not run a preview
            // against a half-filled list; it is reattached and then called exactly once below.
            cbReportNames.SelectedIndexChanged -= cbReportNames_SelectedIndexChanged;
            cbReportNames.Items.Clear();

            ResetOptions();

            foreach (PrintReport report in printReports)
            {
                cbReportNames.Items.Add(report.name);
            }
            if (cbReportNames.Items.Count > 0)
            {
                // Example: if currentSelectedLayout is "Invoice" and it now sits at index 2, index
                // 2 is selected; if that name no longer exists, for example after a delete, the
                // first report is selected.
                cbReportNames.SelectedIndex = cbReportNames.FindStringExact(currentSelectedLayout) == -1 ? 0 : cbReportNames.FindStringExact(currentSelectedLayout);                

            }
            cbReportNames.SelectedIndexChanged += cbReportNames_SelectedIndexChanged;
            // Also runs when the list is empty, so the preview and currentSelectedLayout are
            // cleared in that case.
            cbReportNames_SelectedIndexChanged(this, new EventArgs());

        }

        /// <summary>
        /// Runs on a thread pool thread and touches no controls. Loads field definitions from the
        /// customer database and reports from the system database, with one GetReportFile call per
        /// report to fill its layout text. Any exception thrown here reaches the completion handler
        /// as e.Error.
        /// </summary>
        private void DbFieldWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> fieldObjects = new List<object>();
            List<PrintReport> reports = new List<PrintReport>();
            DatabaseWrapper db = new DatabaseWrapper(config.customerDBConfig);

            List<SystemField> systemFields = db.GetSystemFields();
            List<CustomerField> customerFields = db.GetCustomerColumns(config.customerTable, false, "");

            DatabaseWrapper dbsys = new DatabaseWrapper(config.systemDBConfig);

            reports = dbsys.GetPrintReports();
            foreach (PrintReport item in reports)
            {
                String content = dbsys.GetReportFile(item.id);
                item.content = content;
            }

            foreach (CustomerField item in customerFields)
            {
                fieldObjects.Add(item);
            }
            foreach (SystemField item in systemFields)
            {
                fieldObjects.Add(item);
            }
            // Unpacked in DbFieldWorker_RunWorkerCompleted as Item1 fields and Item2 reports.
            e.Result = Tuple.Create(fieldObjects, reports);


        }

        /// <summary>
        /// Opens the selected report in the designer, then reads the layout back from
        /// FastReportWrapper.layoutString once OpenFRDesigner returns. A report with id 0 is
        /// written as a new row and designed under the layout name "PrintReport"; any other id
        /// updates the existing row.
        /// </summary>
        private void btnEditReport_Click(object sender, System.EventArgs e)
        {
            frmInfo myInfo = new frmInfo("Opening Fast Report Designer ...", false);
            myInfo.ParentFormReference = this;
            myInfo.Show();
            PrintReport selectedReport = GetCurrentSelectedReport();
            if (selectedReport == null)
            {
                myInfo.Close();
                return;
            }
            FastReportWrapper.currentLayoutname = selectedReport.id == 0 ? "PrintReport" : selectedReport.name;
            FastReportWrapper.InitDatatablePrintReport(dBFieldObjects, selectedReport.content);
            FastReportWrapper.OpenFRDesigner();

            selectedReport.content = FastReportWrapper.layoutString;

            myInfo.Close();
            DatabaseWrapper dbsys = new DatabaseWrapper(config.systemDBConfig);

            if (selectedReport.id == 0)
            {
                dbsys.SaveNewPrintReport(selectedReport.content, selectedReport.name);
            }
            else
            {
                dbsys.UpdatePrintReport(selectedReport);
            }
            currentSelectedLayout = selectedReport.name;

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += DbFieldWorker_DoWork;
            worker.RunWorkerCompleted += DbFieldWorker_RunWorkerCompleted;
            worker.RunWorkerAsync();
        }
        /// <summary>
        /// Relies on printReports being index-aligned with the combo box items; returns null when
        /// the list is empty or nothing is selected.
        /// </summary>
        private PrintReport GetCurrentSelectedReport()
        {
            PrintReport selectedReport = null;
            if (cbReportNames.Items.Count > 0 && cbReportNames.SelectedIndex >= 0)
            {
                selectedReport = printReports[cbReportNames.SelectedIndex];
            }
            return selectedReport;
        }

        /// <summary>
        /// Asks for a name and rejects one that exactly matches an existing entry in the combo box
        /// before opening the designer on an empty layout.
        /// </summary>
        private void btnAddNew_Click(object sender, System.EventArgs e)
        {
            frmAddNew addList = new frmAddNew(LocaleWrapper.GetMsg(localeComponent.Name), false);
            if (addList.ShowDialog() == DialogResult.OK)
            {
                if (cbReportNames.Items.Contains(addList.text))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.NameAlreadyInUse));
                    return;
                }
                CreateNewReport(addList.text);
            }
        }
        /// <summary>
        /// Content is empty for a new blank report and holds the file text for an import. The
        /// designer output is saved as a new report, and its name becomes currentSelectedLayout so
        /// the reload selects it.
        /// </summary>
        private void CreateNewReport(String name, String content = "")
        {
            frmInfo myInfo = new frmInfo("Opening Fast Report Designer ...", false);
            myInfo.ParentFormReference = this;
            myInfo.Show();
            PrintReport report = new PrintReport();

            report.name = name;
            report.content = content;
            FastReportWrapper.currentLayoutname = report.name;
            FastReportWrapper.InitDatatablePrintReport(dBFieldObjects, report.content);
            FastReportWrapper.OpenFRDesigner();

            report.content = FastReportWrapper.layoutString;
            myInfo.Close();
            DatabaseWrapper dbsys = new DatabaseWrapper(config.systemDBConfig);
            dbsys.SaveNewPrintReport(report.content, report.name);
            currentSelectedLayout = report.name;
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += DbFieldWorker_DoWork;
            worker.RunWorkerCompleted += DbFieldWorker_RunWorkerCompleted;
            worker.RunWorkerAsync();
        }
        
        /// <summary>
        /// Only switches the form into option edit mode; nothing is written until the save handler
        /// runs. A reload switches the panels back.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            PrintReport selectedReport = GetCurrentSelectedReport();
            if (selectedReport == null) return;

            pnTopInfo.Enabled = false;
            pnPreviewContainer.Enabled = false;
            pnReportOptions.Enabled = true;
        }
        /// <summary>
        /// After the user confirms, deletes by id and reloads; the deleted name cannot be found
        /// again, so the reload falls back to the first report.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            PrintReport selectedReport = GetCurrentSelectedReport();
            if (selectedReport == null) return;
            if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_DeleteSure), LocaleWrapper.GetMsg(localeComponent.Btn_Delete), MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                DatabaseWrapper dbsys = new DatabaseWrapper(config.systemDBConfig);
                dbsys.DeletePrintReport(selectedReport.id);
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += DbFieldWorker_DoWork;
                worker.RunWorkerCompleted += DbFieldWorker_RunWorkerCompleted;
                worker.RunWorkerAsync();
            }
        }
        private bool NameExists(String name)
        {          
            return cbReportNames.Items.Contains(name);
        }
        /// <summary>
        /// Imports an .frx file read as UTF-8 and named after the file, so "Invoice.frx" becomes
        /// "Invoice". On a name clash the user gets one chance to enter another name; a second
        /// clash or a cancelled dialog aborts the import.
        /// </summary>
        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Fast Report | *.frx";
            String fileName = "";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog.FileName;
                try
                {
                    String content = File.ReadAllText(fileName, Encoding.UTF8);
                    var name = Path.GetFileNameWithoutExtension(fileName);
                    if (NameExists(name))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.NameAlreadyInUse));
                        frmAddNew addList = new frmAddNew(LocaleWrapper.GetMsg(localeComponent.Name), false);
                        if (addList.ShowDialog() == DialogResult.OK)
                        {
                            if (NameExists(addList.text))
                            {
                                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.NameAlreadyInUse));
                                return;
                            }
                            name = addList.text;
                        }
                        else
                        {
                            return;
                        }
                    }



                    CreateNewReport(name, content);
                }
                catch (System.Exception ex)
                {
                    // Catches failures from reading the file and from CreateNewReport, including
                    // the database save, and shows their message.
                    MessageBox.Show(ex.Message);
                }




            }
        }

        /// <summary>
        /// Renders the preview for the selected report and copies its name and options into the
        /// option controls. With no selection the preview is cleared and Update forces an immediate
        /// repaint.
        /// </summary>
        private void cbReportNames_SelectedIndexChanged(object sender, System.EventArgs e)
        { 

            PrintReport selectedReport = GetCurrentSelectedReport();
            if (selectedReport == null)
            {
                currentSelectedLayout = "";
                pnPreview.BackgroundImage = null;                
                Update();
                return;
            }
            
            FastReportWrapper.InitDatatablePrintReport(dBFieldObjects, selectedReport.content);
            Bitmap bmp = FastReportWrapper.GetReportPreview();
            pnPreview.BackgroundImage = bmp;
            currentSelectedLayout = selectedReport.name;

            tbReportName.Text = selectedReport.name;            
            chbAutoPrint.Checked = selectedReport.options.TriggerOnPrintProcess;

            //get all picture objects from report editor 
            List<String> pictureboxObjects = FastReportWrapper.GetPictureObjectNames();
            cbReportFields.Items.Clear();
            // Index 0 is an empty entry meaning no picture object; the save and test print
            // handlers map index 0 back to an empty string.
            cbReportFields.Items.Add("");
            foreach (String name in pictureboxObjects)
            {
                cbReportFields.Items.Add(name);

            }            
            //set selected or default picture object
            cbReportFields.SelectedIndex = cbReportFields.FindStringExact(selectedReport.options.PictureObjectName) == -1 ?
                                            0:
                                            cbReportFields.FindStringExact(selectedReport.options.PictureObjectName);

            chbSignatureActive.Checked = selectedReport.options.UseSignature;
            chbShowReportOnAlpha.Checked = selectedReport.options.ShowReportOnAlpha;
        }

        /// <summary>
        /// Reloads without writing anything, which returns the form to browse mode and discards
        /// unsaved option edits while currentSelectedLayout keeps the selection.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += DbFieldWorker_DoWork;
            worker.RunWorkerCompleted += DbFieldWorker_RunWorkerCompleted;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Saves the option controls into the selected report. A name is rejected only if it
        /// differs from the current name and another entry already uses it: renaming "A" to "B"
        /// fails while "B" exists, but keeping "A" passes.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            if (!currentSelectedLayout.Equals(tbReportName.Text) && cbReportNames.Items.Contains(tbReportName.Text))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.NameAlreadyInUse));
                return;
            }
            PrintReport selectedReport = GetCurrentSelectedReport();
            selectedReport.name = tbReportName.Text;
            selectedReport.options.TriggerOnPrintProcess = chbAutoPrint.Checked;
            selectedReport.options.PictureObjectName = cbReportFields.SelectedIndex == 0 ? "" : cbReportFields.SelectedItem.ToString();        
            selectedReport.options.UseSignature = chbSignatureActive.Checked;
            selectedReport.options.ShowReportOnAlpha = chbShowReportOnAlpha.Checked;

            DatabaseWrapper dbsys = new DatabaseWrapper(config.systemDBConfig);
            dbsys.UpdatePrintReport(selectedReport);
            // Set to the new name so the reload reselects the report after a rename.
            currentSelectedLayout = selectedReport.name;
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += DbFieldWorker_DoWork;
            worker.RunWorkerCompleted += DbFieldWorker_RunWorkerCompleted;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Prints the selected layout to the report printer from the hardware settings. With
        /// signature enabled, a picture object must be chosen; when the report is to be shown on
        /// the pad, a pad must be connected, and the preview image is passed only when IsAlpha
        /// reports true.
        /// </summary>
        private void btnTestPrint_Click(object sender, System.EventArgs e)
        {
            PrintReport selectedReport = GetCurrentSelectedReport();
            if (selectedReport == null)
            {
                return;
            }
            FastReportWrapper.InitDatatablePrintReport(dBFieldObjects, selectedReport.content);
            if (chbSignatureActive.Checked)//add signature
            {
                String pictureObject = cbReportFields.SelectedIndex == 0 ? "" : cbReportFields.Text;
                if (String.IsNullOrEmpty(pictureObject))
                {
                    MessageBox.Show("No PictureObject for the signature");
                    return;
                }
                frmSignotec frm = new frmSignotec();                
                if (chbShowReportOnAlpha.Checked)
                {
                    if (!frm.GetSignPad())
                    {
                        MessageBox.Show("No SignPad Connected");
                        return;
                    }
                    if (frm.IsAlpha())
                    {
                        frm.ReportImage = FastReportWrapper.GetReportPreview();
                    }
                }

                // Cancelling the signature dialog aborts the print, so no unsigned copy is printed
                // when a signature is required.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Bitmap signature = frm.sigImg;
                    // A false result means the signature could not be placed in the named picture
                    // object, and the print is cancelled.
                    if (!FastReportWrapper.SetSignatureImage(pictureObject, signature))
                    {
                        MessageBox.Show("Err adding signature to report");
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            FastReportWrapper.PrintTestReport(new HardwareConfig().GetHardwareSettings().reportPrinter);
        }

        /// <summary>
        /// Passes the German and English help texts together with the localized form title to
        /// FrmHelpDialog.ShowHelp.
        /// </summary>
        private void btnHelpReAutoNum_Click(object sender, System.EventArgs e)
        {
            String msgDE = "Bildelement für Unterschrift: Bildobjekt ohne Zuordnung zu einer Datenspalte im Report.\r\nIn dieses Bildelement wird die Unterschrift eingefügt.";
            String msgEN = "PictureObject for signature: Object without a data column mapping.The signature will be inserted into that object.";
            FrmHelpDialog.ShowHelp(this, msgDE, msgEN, LocaleWrapper.GetMsg(localeComponent.Txt_ManageReports));
        }
    }
}
