// Stand-in for the commercial PDF writer's drawing styles (no registry serves it), handing on to PDFsharp:
// colours, padding, borders, line styles, alignments and text styles, as the report export uses them.
using PdfSharp.Drawing;

namespace dbAutoTrack.PDFWriter.Graphics
{
    public class PDFColor
    {
        public static readonly PDFColor Black = new PDFColor(XColors.Black);
        public static readonly PDFColor Transparent = new PDFColor(XColors.Transparent);

        private PDFColor(XColor color)
        {
            Color = color;
        }

        internal XColor Color { get; }
    }

    public class PdfPadding
    {
        public PdfPadding(int all)
        {
            All = all;
        }

        internal int All { get; }
    }

    public enum LineStyle
    {
        Solid
    }

    public enum TextAlignment
    {
        Justify,
        Center
    }

    public class Border
    {
        public Border(int width, PDFColor color, LineStyle lineStyle)
        {
            Width = width;
            Color = color;
        }

        internal int Width { get; }
        internal PDFColor Color { get; }
    }

    public class TextStyle
    {
        public TextStyle(PDFFont font, int fontSize, PDFColor color, PdfPadding padding)
        {
            Font = font;
            FontSize = fontSize;
            Color = color;
            Padding = padding;
        }

        internal PDFFont Font { get; }
        internal int FontSize { get; }
        internal PDFColor Color { get; }
        internal PdfPadding Padding { get; }
    }
}
