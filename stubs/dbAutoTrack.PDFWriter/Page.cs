// Stand-in for the commercial PDF writer's page (no registry serves it), handing on to PDFsharp.
// Drawing is recorded on the page's graphics and played onto a PDFsharp page when the document is generated.
using System;
using System.Drawing;
using dbAutoTrack.PDFWriter.Graphics;
using PdfSharp.Drawing;

namespace dbAutoTrack.PDFWriter
{
    public enum PageSize
    {
        A4
    }

    public class Page : IDisposable
    {
        public Page(PageSize pageSize)
        {
            PdfSharpSize = (PdfSharp.PageSize)Enum.Parse(typeof(PdfSharp.PageSize), pageSize.ToString());
            Graphics = new PDFGraphics();
        }

        public PDFGraphics Graphics { get; }

        /// <summary>The page in points, origin at the top left corner, Y growing downward.</summary>
        public RectangleF MediaBox
        {
            get
            {
                XSize size = PdfSharp.PageSizeConverter.ToSize(PdfSharpSize);
                return new RectangleF(0, 0, (float)size.Width, (float)size.Height);
            }
        }

        internal PdfSharp.PageSize PdfSharpSize { get; }

        public void Dispose()
        {
            Graphics.Clear();
        }
    }
}
