// Stand-in for the report engine's image export: writes the prepared pages of a report as one
// picture (pages one below the other) into a stream.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace FastReport.Export.Image
{
    public enum ImageExportFormat
    {
        Jpeg
    }

    public class ImageExport
    {
        public ImageExportFormat ImageFormat { get; set; } = ImageExportFormat.Jpeg;
        public int JpegQuality { get; set; } = 100;

        /// <summary>Dots per inch of the picture.</summary>
        public int Resolution { get; set; } = 96;

        /// <summary>Gap in pixels between pages in the picture.</summary>
        public int PaddingNonSeparatePages { get; set; }

        /// <summary>
        /// Writes the picture from the stream's position and leaves the position where the picture
        /// starts, ready to be read.
        /// </summary>
        internal void Export(Report report, Stream stream)
        {
            long start = stream.Position;
            using (Bitmap picture = PageRenderer.RenderPages(report.PreparedPages, Resolution, PaddingNonSeparatePages, false))
            using (EncoderParameters parameters = new EncoderParameters(1))
            {
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)JpegQuality);
                picture.Save(stream, GetEncoder("image/jpeg"), parameters);
            }
            stream.Position = start;
        }

        private static ImageCodecInfo GetEncoder(string mimeType)
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.MimeType == mimeType)
                {
                    return codec;
                }
            }
            return null;
        }
    }
}
