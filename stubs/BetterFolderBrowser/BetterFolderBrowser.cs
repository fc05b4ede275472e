// Stand-in for the BetterFolderBrowser folder picker (WK.Libraries.BetterFolderBrowserNS), which
// is not to be had: a thin layer over Windows Forms' FolderBrowserDialog.
using System.Windows.Forms;

namespace WK.Libraries.BetterFolderBrowserNS
{
    public class BetterFolderBrowser
    {
        /// <summary>Text shown above the folder tree.</summary>
        public string Title { get; set; }

        /// <summary>The folder the dialog starts in.</summary>
        public string RootFolder { get; set; }

        /// <summary>
        /// Kept as set; FolderBrowserDialog picks one folder only, which is what the callers ask
        /// for (false).
        /// </summary>
        public bool Multiselect { get; set; }

        /// <summary>The folder picked in the last dialog confirmed with OK.</summary>
        public string SelectedFolder { get; private set; }

        public DialogResult ShowDialog()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Title;
                dialog.SelectedPath = RootFolder;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                    SelectedFolder = dialog.SelectedPath;
                return result;
            }
        }
    }
}
