/*
 * Checks that every member of the localeComponent enum has a non-blank text in each language's
 * resx file. It reads the member names straight out of the enum's source file, which it finds by
 * walking up to the solution folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace NorvaLix.Tests
{
    public class LanguageFilesTests
    {
        [Theory]
        [InlineData("de")]
        [InlineData("en")]
        [InlineData("fr")]
        [InlineData("es")]
        public void EveryLocaleComponentHasAText(string lang)
        {
            // LocaleWrapper.GetMsg looks each enum member up by its name, so every member needs a
            // text in every language file.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "NorvaLix.sln")))
            {
                // BaseDirectory ends in a separator; without the trim, GetDirectoryName would
                // return the same folder and the loop would never climb.
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            string src = File.ReadAllText(Path.Combine(root, "005_NorvaLix", "src", "Language", "localeComponent.cs"));
            int start = src.IndexOf('{', src.IndexOf("enum localeComponent")) + 1;
            string body = Regex.Replace(src.Substring(start, src.IndexOf('}', start) - start), "//[^\n]*", "");
            // E.g. "Btn_Save, // save" followed by a newline and "Btn_Load," loses its comment,
            // then splits to Btn_Save and Btn_Load; the empty piece after the trailing comma is
            // dropped.
            string[] keys = body.Split(',').Select(k => k.Trim()).Where(k => k.Length > 0).ToArray();

            using (ResXResourceSet resx = new ResXResourceSet(Path.Combine(root, "005_NorvaLix", "lib", "internal", "locale", "lang_" + lang + ".resx")))
            {
                string[] missing = keys.Where(k => string.IsNullOrWhiteSpace(resx.GetString(k))).ToArray();
                Assert.Contains("Btn_Save", keys);
                Assert.Empty(missing);
            }
        }
    }
}
