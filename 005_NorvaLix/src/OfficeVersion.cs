/*
 * Builds a version string by joining the application's product version with the last line of a
 * version text file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace NorvaLix {
    public static class OfficeVersion {
        public static string GetVersion() {
            var minor = "0";

            // Version info text file
            string versionFile = Path.Combine("lib", "internal", "version", "version.txt");

            if (File.Exists(versionFile)) {
                try {
                    // Any read failure, or an empty file making Last throw, leaves minor at "0".
                    minor = File.ReadAllLines(versionFile).ToList().Last();
                } catch (Exception) { }               
            }

            return Application.ProductVersion + "-" + minor;
        }
    }
}
