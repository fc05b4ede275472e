/*
 * Starts the main form and turns any unhandled UI exception into a log file under the user's local
 * application data, plus an error dialog. UI-thread exceptions arrive through
 * Application.ThreadException, and exceptions escaping Application.Run arrive through the catch.
 * Both go to LogFatalException, which writes the text built by CleanStackTrace.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace NorvaLix {
    internal static class Program {
        [STAThread]
        static void Main() {

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Registered before Run so that it covers the message loop; with a handler attached,
            // Windows Forms keeps the application running after the exception.
            Application.ThreadException += (s, args) => LogFatalException(args.Exception);

            try {
                Application.Run(new frmMainApp());
            }
            catch (Exception ex) {
                LogFatalException(ex);
            }
        }

        private static void LogFatalException(Exception ex) {
            var logDir = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                Application.ProductName,
                "logs"
            );

            try {
                Directory.CreateDirectory(logDir);

                // Names have second resolution, so two failures within the same second get the
                // same name, and WriteAllText overwrites the earlier file.
                var fileName = $"fatal_{DateTime.Now:yyyyMMdd_HHmmss}.log";
                var fullPath = Path.Combine(logDir, fileName);

                var cleanText = CleanStackTrace(ex);

                File.WriteAllText(fullPath, cleanText);

                MessageBox.Show(
                    "Application Error.\n\nDetails saved in:\n" + fullPath,
                    "Application Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
            catch {
                MessageBox.Show(
                    "A fatal error occurred. Logfile creation failed.",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }

        private static string CleanStackTrace(Exception ex) {
            var sb = new StringBuilder();

            sb.AppendLine($"{ex.GetType().Name}: {ex.Message}");
            sb.AppendLine();

            var trace = new StackTrace(ex, true);

            var frames = trace.GetFrames() ?? Array.Empty<StackFrame>();
            foreach (var frame in frames) {
                var filePath = frame.GetFileName();
                var line = frame.GetFileLineNumber();

                if (!string.IsNullOrEmpty(filePath)) {
                    var fileName = Path.GetFileName(filePath);
                    sb.AppendLine($"{fileName}:Zeile {line}");
                }
                else {
                    var method = frame.GetMethod();
                    sb.AppendLine($"{method?.DeclaringType?.FullName}.{method?.Name} in (unknown):Zeile {line}");
                }
            }

            // Inner exceptions are appended recursively, each with its own header and frames.
            if (ex.InnerException != null) {
                sb.AppendLine("\n--- INNER EXCEPTION ---");
                sb.AppendLine(CleanStackTrace(ex.InnerException));
            }

            return sb.ToString();
        }
    }
}
