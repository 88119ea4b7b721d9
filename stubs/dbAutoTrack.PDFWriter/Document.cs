// Stand-in for the commercial PDF writer's document (no registry serves it), handing on to PDFsharp.
// Only the members the report export calls; pages and bookmarks are turned into a PDFsharp document on Generate.
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace dbAutoTrack.PDFWriter
{
    public class Document
    {
        public string Creator { get; set; }
        public string Producer { get; set; }
        public string Title { get; set; }
        public string Subject { get; set; }

        /// <summary>Kept for the caller; this stand-in needs no key and checks none.</summary>
        public string LicenseKey { get; set; }

        public List<Page> Pages { get; } = new List<Page>();
        public List<Bookmark> Bookmarks { get; } = new List<Bookmark>();

        public void Generate(Stream stream)
        {
            using (PdfDocument pdfDocument = new PdfDocument())
            {
                pdfDocument.Info.Title = Title ?? string.Empty;
                pdfDocument.Info.Subject = Subject ?? string.Empty;
                pdfDocument.Info.Creator = Creator ?? string.Empty;
                if (Producer != null) pdfDocument.Info.Elements.SetString("/Producer", Producer);

                Dictionary<Page, PdfPage> pdfPages = new Dictionary<Page, PdfPage>();
                foreach (Page page in Pages)
                {
                    PdfPage pdfPage = pdfDocument.AddPage();
                    pdfPage.Size = page.PdfSharpSize;
                    using (XGraphics graphics = XGraphics.FromPdfPage(pdfPage)) page.Graphics.Replay(graphics);
                    pdfPages[page] = pdfPage;
                }

                foreach (Bookmark bookmark in Bookmarks) AddOutline(pdfDocument.Outlines, bookmark, pdfPages);

                pdfDocument.Save(stream, false);
            }
        }

        private static void AddOutline(PdfOutlineCollection outlines, Bookmark bookmark, Dictionary<Page, PdfPage> pdfPages)
        {
            PdfPage pdfPage = pdfPages[bookmark.Page];
            PdfOutline outline = outlines.Add(bookmark.Title, pdfPage, true);
            outline.PageDestinationType = PdfPageDestinationType.Xyz;
            outline.Top = pdfPage.Height.Point - bookmark.Y; // the PDF's Y grows upward

            foreach (Bookmark node in bookmark.Nodes) AddOutline(outline.Outlines, node, pdfPages);
        }
    }
}
