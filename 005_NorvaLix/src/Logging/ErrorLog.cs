/*
 * Writes timestamped log lines to a per-day file in a shared documents folder. The constructor
 * must run before any CreateEntry call, because it creates the shared LogEntry and sets the static
 * file path. It also removes an older folder under the common directory and prunes log files older
 * than a week. CreateEntry fills the one shared LogEntry under a lock and appends it as a single
 * line, opening and closing the file for each entry.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace NorvaLix.src.Logging
{
    public class ErrorLog
    {
        /// <summary>
        /// One instance is reused for every entry, so its fields are only written inside the lock
        /// in CreateEntry.
        /// </summary>
        public static LogEntry LogEntry;

        private string LogFileDir;

        /// <summary>
        /// Static and set on each constructor call; the date in the name is taken then, so later
        /// entries keep going to that day's file.
        /// </summary>
        private static string LogFile;

        public ErrorLog()
        {

            LogEntry = new LogEntry();
            CreateLogDir();
        }

        private void CreateLogDir()
        {
            try
            {
                // The brand directory is appended by plain concatenation, so it has to carry its
                // own leading separator.
                string oldLogDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + frmMainApp.softwareBrand.CommonDirectory + "\\ErrorLog";

                if (System.IO.Directory.Exists(oldLogDir))
                {
                    System.IO.Directory.Delete(oldLogDir, true);
                }
            }
            catch (Exception) { }

            LogFileDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + frmMainApp.softwareBrand.RoamingDirectory;
            LogFile = LogFileDir + "\\Log_" + DateTime.Now.ToString("yyyyMMdd") + ".log";

            try
            {
                if (!System.IO.Directory.Exists(LogFileDir))
                {
                    System.IO.Directory.CreateDirectory(LogFileDir);
                }

                if (!System.IO.File.Exists(LogFile))
                {
                    // Close releases the handle from File.Create so later appends can open the
                    // file.
                    System.IO.File.Create(LogFile).Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler beim Erstellen der Logdatei", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                string[] Dateien = System.IO.Directory.GetFiles(LogFileDir);

                foreach (string Datei in Dateien)
                {
                    //Dateiname des LogFiles soll Log_07112019.log enthalten, sonst wird es nicht gelöscht!
                    try
                    {
                        if (Datei.Contains("Log_"))
                        {
                            //Datum des LogFiles soll älter als 7 Tage sein, sonst nicht gelöscht
                            DateTime fileDate = System.IO.File.GetCreationTime(Datei);

                            // Days counts whole days only, so a file created 7 days and 23 hours
                            // ago gives 7 and is kept; deletion starts at 8 full days.
                            if (DateTime.Now.Subtract(fileDate).Days > 7)
                            {
                                File.Delete(Datei);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        //File already deleted or not existing
                    }
                }
            }
            catch (Exception) { }
            
        }

        private static readonly object CriticalSection = new object();

        public static void CreateEntry(string component, string message, LogType type = LogType.ERROR)
        {
            lock (CriticalSection)
            {
                LogEntry.LogDate = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
                LogEntry.Component = component;
                LogEntry.Message = message;

                WriteLogEntry(LogEntry, type);
            }
        }

        private static void WriteLogEntry(LogEntry log, LogType type)
        {
            try
            {
                TextWriter tsw = new StreamWriter(LogFile, true);
                // Produces [date][type][component] --> message, because the format indices put the
                // type second.
                tsw.WriteLine("[{0}][{3}][{1}] --> {2}", LogEntry.LogDate, LogEntry.Component,
                    LogEntry.Message, type.ToString());
                tsw.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR LOG", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
