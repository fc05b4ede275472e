/*
 * Renders SVG bytes into bitmaps, either as drawn or with every painted element recolored to one
 * solid color. Both extension methods parse the bytes into an SvgDocument and draw it at the
 * requested size, and GetBitmap first hands the element tree to processNodes to swap the paint.
 * Parse or draw failures are logged and return null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NorvaLix.src.Logging;
using Svg;

namespace NorvaLix {
    public static class SVGImporter
    {

        public static Bitmap GetBitmap(this byte[] img, Color color, int width = 0, int height = 0)
        {
            try
            {
                var document = SvgDocument.Open<SvgDocument>(new MemoryStream(img), new SvgOptions());

                // One colour server instance is shared by every element it is assigned to.
                processNodes(document.Descendants(), new SvgColourServer(color));

                // The first argument of Draw is the width and the second the height, in that
                // order; 0 and 0 use the document size.
                return document.Draw(width, height);
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("SVG", ex.Message, LogType.ERROR);
                // Callers get null instead of an exception, so they must check the result.
                return null;
            }
        }

        public static Bitmap GetOrigImage(this byte[] img, int width = 0, int height = 0)
        {
            try
            {
                var document = SvgDocument.Open<SvgDocument>(new MemoryStream(img), new SvgOptions());

                return document.Draw(width, height);
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("SVG", ex.Message, LogType.ERROR);
                return null;
            }
        }

        public static void processNodes(IEnumerable<SvgElement> nodes, SvgPaintServer colorServer)
        {
            foreach(var node in nodes)
            {
                // Paint set to None is left as it is, so unfilled shapes and unstroked outlines
                // stay transparent instead of taking the color.
                if(node.Fill != SvgPaintServer.None) node.Fill = colorServer;
                if(node.Color != SvgPaintServer.None) node.Color = colorServer;
                if(node.Stroke != SvgPaintServer.None) node.Stroke = colorServer;

                processNodes(node.Descendants(), colorServer);
            }
        }
    }
}
