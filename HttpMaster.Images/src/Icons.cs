/*
 * Renders SVG documents stored as byte arrays in the project resources into bitmaps of one shared
 * icon size, and caches each bitmap by resource name. Set ExactIconWidth and ExactIconHeight
 * before the first lookup, because a name that is already cached returns its stored bitmap and
 * changing the size afterwards affects only names not yet rendered.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Svg;

namespace HttpMaster.Images
{
    public static class Icons
    {
        /// <summary>
        /// Keyed by resource name only, not by size; a bitmap stays here for the life of the
        /// process and the same instance is returned to every caller.
        /// </summary>
        static readonly Dictionary<string, Image> _extractedIcons = new Dictionary<string, Image>();

        public static int ExactIconWidth { get; set; }
        public static int ExactIconHeight { get; set; }

        public static Image GetImageFromResourceIcon(string name)
        {
            // A size left at zero becomes 16 and is written back to the property, so later reads
            // of the property also see 16.
            if (ExactIconWidth == 0)
            {
                ExactIconWidth = 16;
            }
            if (ExactIconHeight == 0)
            {
                ExactIconHeight = 16;
            }
            if (_extractedIcons.ContainsKey(name))
            {
                return _extractedIcons[name];
            }
            object data = Properties.Resources.ResourceManager.GetObject(name);
            if (data == null)
                return null;
            byte[] dataBytes = data as byte[];
            if (dataBytes != null)
            {
                using (MemoryStream ms = new MemoryStream(dataBytes))
                {
                    SvgDocument svgDocument = SvgDocument.Open<SvgDocument>(ms);
                    svgDocument.Width = new SvgUnit(ExactIconWidth);
                    svgDocument.Height = new SvgUnit(ExactIconHeight);
                    Bitmap bitmap = new Bitmap(ExactIconWidth, ExactIconHeight);
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.CompositingQuality = CompositingQuality.HighQuality;
                        g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        svgDocument.Draw(g);
                        // Only a rendered bitmap is cached; a missing resource or one that is not
                        // a byte array returns null and is looked up again on every call.
                        _extractedIcons.Add(name, bitmap);
                        return bitmap;
                    }
                }
            }
            return null;
        }
    }
}
