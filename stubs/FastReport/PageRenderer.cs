// Part of the report engine stand-in: draws a page plainly with System.Drawing. Bands are stacked
// down the page inside the margins; texts, pictures and shapes are drawn at their positions;
// hidden objects (and, when printing, objects that are not printable) are left out together with
// what they hold.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Text.RegularExpressions;
using FastReport.Data;
using FastReport.Utils;

namespace FastReport
{
    /// <summary>
    /// Turns report pages into bitmaps: Render paints one page onto a white, paper-sized bitmap at
    /// the given dpi, drawing in report pixels (96 dpi) under a scale transform, and RenderPages
    /// stacks the bitmaps of several pages for the image export, while printing calls Render one
    /// page at a time. Bands run down from the top margin unless a band sets its own Top.
    /// DrawChildren then recurses through nested objects, so hiding a parent also drops everything
    /// inside it.
    /// </summary>
    internal static class PageRenderer
    {
        private static readonly Regex Expression = new Regex(@"\[([^\[\]]+)\]");

        /// <summary>
        /// One image of the page at the given resolution, the size of the paper.
        /// </summary>
        public static Bitmap Render(ReportPage page, float dpi, bool printing)
        {
            float scale = dpi / 96f;
            int width = Math.Max(1, (int)Math.Round(page.PaperWidth * Units.Millimeters * scale));
            int height = Math.Max(1, (int)Math.Round(page.PaperHeight * Units.Millimeters * scale));
            Bitmap image = new Bitmap(width, height);
            image.SetResolution(dpi, dpi);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                if (page.report.SmoothGraphics)
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.TextRenderingHint = TextRenderingHint.AntiAlias;
                }
                // Everything below is drawn in report pixels (96 dpi).
                g.ScaleTransform(scale, scale);

                float left = page.LeftMargin * Units.Millimeters;
                float top = page.TopMargin * Units.Millimeters;
                float bandTop = top;
                foreach (ReportComponentBase band in page.children)
                {
                    if (!IsDrawn(band, printing))
                    {
                        continue;
                    }
                    if (band.GetString("Top") != null)
                    {
                        bandTop = top + band.Top;
                    }
                    // Each band is drawn once, with no regard to its data; the public DataBand is
                    // printed once for each row of its data source.
                    DrawChildren(g, band, left + band.Left, bandTop, printing);
                    bandTop += band.Height;
                }
            }
            return image;
        }

        /// <summary>
        /// The pages one below the other, with the given gap in pixels between them.
        /// </summary>
        public static Bitmap RenderPages(List<ReportPage> pages, float dpi, int padding, bool printing)
        {
            List<Bitmap> images = new List<Bitmap>();
            try
            {
                int width = 0;
                int height = 0;
                foreach (ReportPage page in pages)
                {
                    Bitmap image = Render(page, dpi, printing);
                    images.Add(image);
                    width = Math.Max(width, image.Width);
                    height += image.Height;
                }
                height += padding * Math.Max(0, images.Count - 1);
                if (images.Count == 1)
                {
                    Bitmap single = images[0];
                    images.Clear();
                    return single;
                }
                Bitmap result = new Bitmap(width, height);
                result.SetResolution(dpi, dpi);
                using (Graphics g = Graphics.FromImage(result))
                {
                    g.Clear(Color.White);
                    int y = 0;
                    foreach (Bitmap image in images)
                    {
                        g.DrawImage(image, 0, y, image.Width, image.Height);
                        y += image.Height + padding;
                    }
                }
                return result;
            }
            finally
            {
                foreach (Bitmap image in images)
                {
                    image.Dispose();
                }
            }
        }

        private static bool IsDrawn(ReportComponentBase component, bool printing)
        {
            return component.Visible && (!printing || component.Printable);
        }

        private static void DrawChildren(Graphics g, Base parent, float x, float y, bool printing)
        {
            foreach (ReportComponentBase child in parent.children)
            {
                if (!IsDrawn(child, printing))
                {
                    continue;
                }
                RectangleF bounds = new RectangleF(x + child.Left, y + child.Top, child.Width, child.Height);
                if (child is TextObject)
                {
                    DrawText(g, (TextObject)child, bounds);
                }
                else if (child is PictureObject)
                {
                    DrawPicture(g, (PictureObject)child, bounds);
                }
                else if (child is ShapeObject)
                {
                    // Every shape becomes a thin black rectangle here and Curve is never read; the
                    // public ShapeObject draws its chosen kind of shape with its own border and
                    // fill.
                    using (Pen pen = new Pen(Color.Black, 1f))
                    {
                        g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                    }
                }
                DrawChildren(g, child, bounds.X, bounds.Y, printing);
            }
        }

        private static void DrawText(Graphics g, TextObject text, RectangleF bounds)
        {
            // Only bare data column and parameter names are replaced here, and an unknown name
            // stays as written; the public TextObject evaluates whole expressions inside the
            // brackets.
            string content = Expression.Replace(text.Text, m =>
            {
                bool found;
                object value = Lookup(text.report, m.Groups[1].Value, out found);
                return found ? Convert.ToString(value) : m.Value;
            });
            using (Font font = GetFont(text.GetString("Font")))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = GetAlignment(text.GetString("HorzAlign"), "Right");
                format.LineAlignment = GetAlignment(text.GetString("VertAlign"), "Bottom");
                g.DrawString(content, font, Brushes.Black, bounds, format);
            }
        }

        private static StringAlignment GetAlignment(string value, string far)
        {
            if (value == "Center")
            {
                return StringAlignment.Center;
            }
            return value == far ? StringAlignment.Far : StringAlignment.Near;
        }

        /// <summary>
        /// The font of the layout ("Arial, 10pt, style=Bold"), sized in report pixels so that the
        /// page's scaling applies to it. Arial 10pt when there is none or it cannot be read.
        /// </summary>
        private static Font GetFont(string description)
        {
            Font font = null;
            if (!string.IsNullOrEmpty(description))
            {
                try
                {
                    font = TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(description) as Font;
                }
                catch (Exception)
                {
                }
            }
            if (font == null)
            {
                font = new Font("Arial", 10f);
            }
            using (font)
            {
                return new Font(font.FontFamily, font.SizeInPoints * 96f / 72f, font.Style, GraphicsUnit.Pixel);
            }
        }

        private static void DrawPicture(Graphics g, PictureObject picture, RectangleF bounds)
        {
            Image image = picture.Image;
            bool owned = false;
            if (image == null)
            {
                byte[] bytes = null;
                if (!string.IsNullOrEmpty(picture.DataColumn))
                {
                    bool found;
                    bytes = Lookup(picture.report, picture.DataColumn, out found) as byte[];
                }
                else if (!string.IsNullOrEmpty(picture.GetString("Image")))
                {
                    try
                    {
                        bytes = Convert.FromBase64String(picture.GetString("Image"));
                    }
                    catch (FormatException)
                    {
                    }
                }
                if (bytes == null || bytes.Length == 0)
                {
                    return;
                }
                try
                {
                    using (MemoryStream stream = new MemoryStream(bytes))
                    using (Image fromBytes = Image.FromStream(stream))
                    {
                        image = new Bitmap(fromBytes);
                        owned = true;
                    }
                }
                catch (ArgumentException)
                {
                    return;
                }
            }
            try
            {
                // Fitted into the object's box, keeping the picture's proportions, centred.
                float zoom = Math.Min(bounds.Width / image.Width, bounds.Height / image.Height);
                float w = image.Width * zoom;
                float h = image.Height * zoom;
                g.DrawImage(image, bounds.X + (bounds.Width - w) / 2f, bounds.Y + (bounds.Height - h) / 2f, w, h);
            }
            finally
            {
                if (owned)
                {
                    image.Dispose();
                }
            }
        }

        /// <summary>
        /// The value of "Source.Column" from an enabled data source of the report, or of a report
        /// parameter. found is false when neither exists.
        /// </summary>
        private static object Lookup(Report report, string name, out bool found)
        {
            int dot = name.IndexOf('.');
            if (dot > 0)
            {
                DataSourceBase source = report.GetDataSource(name.Substring(0, dot));
                if (source != null && source.Enabled)
                {
                    object value = source.GetValue(name.Substring(dot + 1), out found);
                    if (found)
                    {
                        return value;
                    }
                }
            }
            Parameter parameter = report.Parameters.Find(p => p.Name == name);
            found = parameter != null;
            return found ? parameter.Value : null;
        }
    }
}
