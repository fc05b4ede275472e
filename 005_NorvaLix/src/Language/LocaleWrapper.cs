/*
 * Supplies localized text and language-dependent layout values based on the ApplicationLanguage
 * setting. GetMsg opens the resx file that matches the stored code and looks up the enum member's
 * name as the key. SaveAppLanguage stores that code from a LANG value, and the font and panel
 * helpers use smaller fonts and a wider panel for ES and FR.
 */
using System.Drawing;
using System.Resources;

namespace NorvaLix.src.Language
{
    public static class LocaleWrapper
    {
        public static string GetMsg(localeComponent command)
        {
            // German is the fallback for any code outside the four cases below. Matching is
            // case-sensitive, so a lowercase "en" also gets German text. The resource file is read
            // from disk again on every call.
            ResXResourceSet resx = new ResXResourceSet(@"lib\internal\locale\lang_de.resx");

            switch (Properties.Settings.Default.ApplicationLanguage)
            {
                case "DE":
                    resx = new ResXResourceSet(@"lib\internal\locale\lang_de.resx");
                    break;
                case "EN":
                    resx = new ResXResourceSet(@"lib\internal\locale\lang_en.resx");
                    break;
                case "FR":
                    resx = new ResXResourceSet(@"lib\internal\locale\lang_fr.resx");
                    break;
                case "ES":
                    resx = new ResXResourceSet(@"lib\internal\locale\lang_es.resx");
                    break;
            }
            // The lookup key is the enum member's name as returned by ToString.
            return resx.GetString(command.ToString());
        }

        public static void SaveAppLanguage(LANG lang)
        {
            // Stores the enum name. GetMsg and the layout helpers react only to the exact strings
            // "DE", "EN", "FR" and "ES".
            Properties.Settings.Default.ApplicationLanguage = lang.ToString();
            Properties.Settings.Default.Save();
        }

        public static Font GetLabelFont()
        {
            Font fontSize = new Font("Arial", 14, FontStyle.Regular);

            // For ES and FR, the label font drops from 14 to 12 points.
            if (Properties.Settings.Default.ApplicationLanguage.Equals("ES")
                || Properties.Settings.Default.ApplicationLanguage.Equals("FR"))
            {
                fontSize = new Font("Arial", 12, FontStyle.Regular);
            }

            return fontSize;
        }

        public static Font GetButtonFont()
        {
            Font fontSize = new Font("Arial", 9, FontStyle.Bold);

            if (Properties.Settings.Default.ApplicationLanguage.Equals("ES")
                || Properties.Settings.Default.ApplicationLanguage.Equals("FR"))
            {
                // The ES/FR button font is also regular rather than bold, not just one point
                // smaller.
                fontSize = new Font("Arial", 8, FontStyle.Regular);
            }

            return fontSize;
        }

        public static int GetPanelSize()
        {
            // The panel size is 129 by default and 155 for ES and FR.
            int size = 129;

            if (Properties.Settings.Default.ApplicationLanguage.Equals("ES")
                || Properties.Settings.Default.ApplicationLanguage.Equals("FR"))
            {
                size = 155;
            }

            return size;
        }
    }
}
