// Stand-in for the report engine's environment settings component. Its settings and designer
// hooks belong to the whole program, not to one instance: every EnvironmentSettings object reads
// and writes the same ones, and the designer raises the hooks attached through any of them.
using System.Drawing;
using FastReport.Design;

namespace FastReport
{
    public class ReportSettings
    {
        /// <summary>Whether a progress window is shown while a report is prepared or printed.</summary>
        public bool ShowProgress { get; set; } = true;
    }

    public class DesignerSettings
    {
        /// <summary>The icon of the designer window.</summary>
        public Icon Icon { get; set; }
    }

    public class EnvironmentSettings
    {
        private static readonly ReportSettings reportSettings = new ReportSettings();
        private static readonly DesignerSettings designerSettings = new DesignerSettings();
        private static OpenSaveReportEventHandler customSaveReport;
        private static OpenSaveDialogEventHandler customSaveDialog;
        private static OpenSaveDialogEventHandler customOpenDialog;

        public ReportSettings ReportSettings
        {
            get { return reportSettings; }
        }

        public DesignerSettings DesignerSettings
        {
            get { return designerSettings; }
        }

        /// <summary>Replaces the designer's own saving of the report.</summary>
        public event OpenSaveReportEventHandler CustomSaveReport
        {
            add { customSaveReport += value; }
            remove { customSaveReport -= value; }
        }

        /// <summary>Replaces the designer's "Save as" file dialog.</summary>
        public event OpenSaveDialogEventHandler CustomSaveDialog
        {
            add { customSaveDialog += value; }
            remove { customSaveDialog -= value; }
        }

        /// <summary>Replaces the designer's "Open" file dialog.</summary>
        public event OpenSaveDialogEventHandler CustomOpenDialog
        {
            add { customOpenDialog += value; }
            remove { customOpenDialog -= value; }
        }

        internal static OpenSaveReportEventHandler SaveReportHook
        {
            get { return customSaveReport; }
        }

        internal static OpenSaveDialogEventHandler SaveDialogHook
        {
            get { return customSaveDialog; }
        }

        internal static OpenSaveDialogEventHandler OpenDialogHook
        {
            get { return customOpenDialog; }
        }

        internal static Icon DesignerIcon
        {
            get { return designerSettings.Icon; }
        }
    }
}
