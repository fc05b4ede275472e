// Stand-in for the settings of the photo capture and editor component (camera capture, file
// import and photo editor dialog). Holds what the caller sets up before the dialog opens and the
// result the dialog leaves behind (the picture as Base64).
using System.Drawing;

namespace IDOPictureCapture
{
    public class PictureCaptureSettings
    {
        /// <summary>
        /// IMAGE and PAINTBOX capture from a camera, FILE imports a file, Editor edits the picture
        /// handed to the dialog. There is no camera here, so every mode but Editor picks a file.
        /// </summary>
        public enum CaptureMode
        {
            IMAGE,
            FILE,
            PAINTBOX,
            Editor
        }

        /// <summary>
        /// The settings of the last Initialize call; a dialog that is opened reads them.
        /// </summary>
        public static PictureCaptureSettings Default { get; private set; } = new PictureCaptureSettings();

        /// <summary>
        /// The picture the dialog gave back, as Base64 PNG; null or empty when nothing was taken.
        /// </summary>
        public string ResultImageBase64 { get; set; }

        public int SizeTrackerValue { get; private set; }
        public int HeightTrackerValue { get; private set; }

        internal float ImageWidth { get; private set; }
        internal float ImageHeight { get; private set; }
        internal CaptureMode Mode { get; private set; }
        internal Color AccentColor { get; private set; }
        internal string InputDirectory { get; private set; }
        internal string OutputDirectory { get; private set; }

        /// <summary>
        /// Replaces Default with new settings: picture width and height (the wanted ratio), the
        /// size and height tracker positions, the mode, the accent color and the directories files
        /// are read from and written to.
        /// </summary>
        public static void Initialize(float width, float height, int sizeTrackerValue, int heightTrackerValue, CaptureMode mode, Color accentColor, string inputDirectory, string outputDirectory)
        {
            Default = new PictureCaptureSettings
            {
                ImageWidth = width,
                ImageHeight = height,
                SizeTrackerValue = sizeTrackerValue,
                HeightTrackerValue = heightTrackerValue,
                Mode = mode,
                AccentColor = accentColor,
                InputDirectory = inputDirectory,
                OutputDirectory = outputDirectory
            };
        }
    }
}
