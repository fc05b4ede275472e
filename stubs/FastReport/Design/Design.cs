// Stand-in for the report designer's open and save hooks: the arguments handed to the
// EnvironmentSettings events when the designer opens or saves a layout.
namespace FastReport.Design
{
    public delegate void OpenSaveDialogEventHandler(object sender, OpenSaveDialogEventArgs e);
    public delegate void OpenSaveReportEventHandler(object sender, OpenSaveReportEventArgs e);

    /// <summary>
    /// Handed to a custom open or save dialog: it sets FileName to the chosen file, or Cancel to
    /// stop the designer.
    /// </summary>
    public class OpenSaveDialogEventArgs
    {
        internal OpenSaveDialogEventArgs(string fileName)
        {
            FileName = fileName;
        }

        public bool Cancel { get; set; }
        public string FileName { get; set; }
    }

    /// <summary>Handed to a custom save: the report to be saved.</summary>
    public class OpenSaveReportEventArgs
    {
        internal OpenSaveReportEventArgs(Report report)
        {
            Report = report;
        }

        public Report Report { get; private set; }
    }
}
