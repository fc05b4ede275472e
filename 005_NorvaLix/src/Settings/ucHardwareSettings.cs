using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using NorvaLix.src.Configuration;
using NorvaLix.src.Database;
using NorvaLix.src.Encoding;
using NorvaLix.src.Language;
using NorvaLix.src.Printing;

namespace NorvaLix.src.Settings
{
    /// <summary>
    /// Hardware page: card printer and its type, the printer's encoder and COM port, the desktop
    /// encoder used for encode-only jobs, and the report printer. The values are kept in the local
    /// hardware file through HardwareConfig. The FastReport paper size and the DASCOM feed mode per
    /// layout are edited in their own dialogs.
    /// </summary>
    public partial class ucHardwareSettings : UserControl
    {
        private frmSettings master;
        private bool inEdit;
        /// <summary>
        /// True while the boxes are filled, so filling them does not count as an edit.
        /// </summary>
        private bool loading;
        /// <summary>
        /// DASCOM feed modes as edited in the layout dialog; null until that dialog was confirmed.
        /// </summary>
        private Dictionary<int, DASCOM_FEEDCARDMODE> feedCardModes;

        public ucHardwareSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// master is null when the page sits in its own hardware window. With a settings window as
        /// master, SaveSettings continues that window's save chain.
        /// </summary>
        public void LoadConfiguration(frmSettings master)
        {
            this.master = master;
            loading = true;

            gbPrinter.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Printer);
            lbPrinterType.Text = LocaleWrapper.GetMsg(localeComponent.Txt_PrinterType);
            lbPrinterName.Text = LocaleWrapper.GetMsg(localeComponent.Printername);
            gbEncoder.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Encoding);
            lbEncoderName.Text = LocaleWrapper.GetMsg(localeComponent.EncoderName);
            lbComPort.Text = LocaleWrapper.GetMsg(localeComponent.ComPort);
            gbEncodeOnly.Text = LocaleWrapper.GetMsg(localeComponent.EncodeOnly);
            lbEncOnlyName.Text = LocaleWrapper.GetMsg(localeComponent.EncoderName);
            lbEncOnlyPort.Text = LocaleWrapper.GetMsg(localeComponent.ComPort);
            gbReport.Text = LocaleWrapper.GetMsg(localeComponent.Txt_PrintReport);
            lbReportPrinter.Text = LocaleWrapper.GetMsg(localeComponent.Printername);

            HardwareSettings settings = new HardwareConfig().GetHardwareSettings();

            List<string> printers = new List<string>();
            try
            {
                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    printers.Add(printer);
                }
            }
            catch (Exception)
            {
            }

            // The encoder names come from the coding plugin. Without it only the "no encoder"
            // entry is offered.
            List<string> encoders = new List<string>() { ENCODER.NoBuiltInEncoder };
            try
            {
                encoders.AddRange(ENCODER.LoadReaderNames());
            }
            catch (Exception)
            {
            }

            List<string> ports = new List<string>() { "" };
            try
            {
                ports.AddRange(SerialPort.GetPortNames());
            }
            catch (Exception)
            {
            }

            cbPrinterType.Items.Clear();
            // Distinct, so a printer type with several names is listed once.
            foreach (PrinterType type in Enum.GetValues(typeof(PrinterType)).Cast<PrinterType>().Distinct())
            {
                cbPrinterType.Items.Add(type);
            }
            // A stored number with no printer type falls back to the Windows printer.
            cbPrinterType.SelectedItem = Enum.IsDefined(typeof(PrinterType), settings.printerType) ? (PrinterType)settings.printerType : PrinterType.Windows_Printer;

            FillCombo(cbPrinterName, printers, settings.printerName);
            FillCombo(cbReportPrinter, printers, settings.reportPrinter);
            FillCombo(cbEncoderName, encoders, settings.encoderName);
            FillCombo(cbComPort, ports, settings.encoderComport);
            FillCombo(cbEncOnlyName, encoders, settings.encOnlyName);
            FillCombo(cbEncOnlyPort, ports, settings.encOnlyPort);

            feedCardModes = null;
            inEdit = false;
            loading = false;
        }

        /// <summary>
        /// A stored value missing from the list (printer or port not present on this machine) is
        /// added, so it is kept unless the user picks another one.
        /// </summary>
        private static void FillCombo(ComboBox combo, List<string> values, string selected)
        {
            combo.Items.Clear();
            combo.Items.AddRange(values.ToArray());
            if (!string.IsNullOrEmpty(selected) && !values.Contains(selected))
            {
                combo.Items.Add(selected);
            }
            combo.SelectedItem = string.IsNullOrEmpty(selected) ? null : selected;
        }

        public bool isInEdit()
        {
            return inEdit;
        }

        public void SaveSettings()
        {
            // The file is read again, so values edited elsewhere (camera, signature pad, paper
            // size) are kept.
            HardwareConfig hardwareConfig = new HardwareConfig();
            HardwareSettings settings = hardwareConfig.GetHardwareSettings();

            settings.printerType = (int)(PrinterType)cbPrinterType.SelectedItem;
            settings.printerName = Convert.ToString(cbPrinterName.SelectedItem);
            settings.reportPrinter = Convert.ToString(cbReportPrinter.SelectedItem);
            settings.encoderName = Convert.ToString(cbEncoderName.SelectedItem);
            settings.encoderComport = Convert.ToString(cbComPort.SelectedItem);
            settings.encOnlyName = Convert.ToString(cbEncOnlyName.SelectedItem);
            settings.encOnlyPort = Convert.ToString(cbEncOnlyPort.SelectedItem);
            if (feedCardModes != null)
            {
                settings.CardTypeFeedCardModes = feedCardModes;
            }

            hardwareConfig.SaveHardwareSettings(settings);
            inEdit = false;

            if (master != null)
            {
                master.HardwareSaved();
            }
        }

        private void Setting_Changed(object sender, EventArgs e)
        {
            if (!loading)
            {
                inEdit = true;
            }
        }

        private void btnFastReport_Click(object sender, EventArgs e)
        {
            // The paper size dialog saves its own values.
            frmFRSizeSettings frm = new frmFRSizeSettings();
            frm.ShowDialog();
        }

        private void btnDascom_Click(object sender, EventArgs e)
        {
            Dictionary<int, DASCOM_FEEDCARDMODE> modes = feedCardModes ?? new HardwareConfig().GetHardwareSettings().CardTypeFeedCardModes;
            DatabaseWrapper systemDB = new DatabaseWrapper(ConfigWrapper.GetConfigData(false).systemDBConfig);
            LayoutMagazineForm frm = new LayoutMagazineForm(new Dictionary<int, DASCOM_FEEDCARDMODE>(modes), systemDB.GetLayouts(true, false, true));
            if (frm.ShowDialog() == DialogResult.OK)
            {
                feedCardModes = frm.GetSettings();
                inEdit = true;
            }
        }

        /// <summary>
        /// Rounded light gray border, as on the other settings pages.
        /// </summary>
        private void ucHardwareSettings_Paint(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;
            int curveSize = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(0, 0, curveSize, curveSize, 180, 90);
            gp.AddArc(c.Width - curveSize - 2, 0, curveSize, curveSize, 270, 90);
            gp.AddArc(c.Width - curveSize - 2, c.Height - curveSize - 2, curveSize, curveSize, 0, 90);
            gp.AddArc(0, c.Height - curveSize - 2, curveSize, curveSize, 90, 90);
            gp.AddLine(0, c.Height - curveSize, 0, curveSize / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), gp);
        }
    }
}
