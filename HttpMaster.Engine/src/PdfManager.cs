/*
 * Lays out a text report as an A4 PDF with the dbAutoTrack PDFWriter library. InitializeReport
 * picks the regular and bold fonts, creates the document and its first page, and must run before
 * any other call. The Write methods and DrawLine then draw at a cursor held in _currentX and
 * _currentY, which moves down the page and starts a new page when the next item would reach the
 * reserved footer area. SaveReport writes the document to a file, and Dispose frees the fonts,
 * bookmarks and pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using dbAutoTrack.PDFWriter;
using dbAutoTrack.PDFWriter.Graphics;
using HttpMaster.Global;
using HttpMaster.Texts;

namespace HttpMaster.Engine
{
    public class PdfManager : IDisposable
    {
        public string ExportFont { get; set; }
        public bool AddPageFooter { get; set; }
        public bool EmbedFont { get; set; }

        private readonly PDFColor _defaultColor = PDFColor.Black;
        private readonly PdfPadding _defaultTextPadding = new PdfPadding(0);
        private readonly Border _defaultTextBoxBorder = new Border(0, PDFColor.Transparent, LineStyle.Solid);
        
        private Document _pdfDocument;
        private PDFFont _boldFont;
        private PDFFont _regularFont;

        private float _currentX;
        private float _currentY;
        private Page _currentPage;
        private RectangleF _currentPageRectangle;
        private PDFGraphics _currentPageGraphics;
        private Bookmark _currentRequestItemBookmark;
        
        public void InitializeReport()
        {
            List<InstalledFont> installedFonts = OtherUtils.GetInstalledFonts();
            string selectedRegularFontName = ExportFont;
            string selectedBoldFontName = ExportFont + " Bold";

            // Names are matched against DisplayName ignoring case; if even the TrueType fallback
            // below finds nothing, First throws InvalidOperationException.
            InstalledFont regularFont = installedFonts.FirstOrDefault(x => selectedRegularFontName.Equals(x.DisplayName, StringComparison.OrdinalIgnoreCase));
            if (regularFont is null) regularFont = installedFonts.FirstOrDefault(x => "Segoe UI".Equals(x.DisplayName, StringComparison.OrdinalIgnoreCase));
            // Without both, as on a machine that lacks Segoe UI, the first installed TrueType font is used.
            if (regularFont is null) regularFont = installedFonts.First(x => ".ttf".Equals(Path.GetExtension(x.FileName), StringComparison.OrdinalIgnoreCase));
            
            using (Stream regularFontStream = OtherUtils.GetFontStream(regularFont.FullPath))
            {
                _regularFont = new PDFFont(regularFont.DisplayName, regularFontStream, FontStyle.Regular, EmbedFont, false, Encoding.Unicode, regularFont.IsTtc);

                // The bold font tries ExportFont plus Bold, then Segoe UI Bold, then the chosen
                // regular font's name plus Bold, and finally reuses the regular font itself, so a
                // bold font always exists.
                InstalledFont boldFont = installedFonts.FirstOrDefault(x => selectedBoldFontName.Equals(x.DisplayName, StringComparison.OrdinalIgnoreCase));
                if (boldFont is null) boldFont = installedFonts.FirstOrDefault(x => "Segoe UI Bold".Equals(x.DisplayName, StringComparison.OrdinalIgnoreCase));
                if (boldFont is null) boldFont = installedFonts.FirstOrDefault(x => (regularFont.DisplayName + " Bold").Equals(x.DisplayName, StringComparison.OrdinalIgnoreCase)) ?? regularFont;

                using (Stream boldFontStream = OtherUtils.GetFontStream(boldFont.FullPath))
                {
                    _boldFont = new PDFFont(boldFont.DisplayName, boldFontStream, FontStyle.Bold, EmbedFont, false, Encoding.Unicode, boldFont.IsTtc);

                    // The document is created only after both fonts load, so a font failure leaves
                    // _pdfDocument null and Dispose returns early after freeing the fonts.
                    string licenseKey = EncryptionUtils.Decrypt(GlobalValues.PdfKey);
                    _pdfDocument = new Document { Creator = "HttpMaster", Producer = "HttpMaster", LicenseKey = licenseKey };
                    
                    CreateNewPage();
                }
            }
        }

        public void CreateNewPage(bool resetX = true)
        {
            // The page is added before the footer is drawn, so the page count used by
            // WritePageFooter already includes it.
            _currentPage = new Page(PageSize.A4);
            _pdfDocument.Pages.Add(_currentPage);

            _currentPageGraphics = _currentPage.Graphics;
            
            _currentPageRectangle = new RectangleF(_currentPage.MediaBox.X, _currentPage.MediaBox.Y, _currentPage.MediaBox.Width, _currentPage.MediaBox.Height);
            // Inflate(-36, -36) shrinks the media box by 36 points on every side; on A4, which is
            // about 595 by 842 points, this leaves a writable area of about 523 by 770.
            _currentPageRectangle.Inflate(-36, -36);
            
            // DrawTextArea passes false so that text continued on a new page keeps its indent.
            if (resetX) _currentX = _currentPageRectangle.X;
            _currentY = _currentPageRectangle.Y;

            if (AddPageFooter) WritePageFooter();
        }
        
        public void WriteReportTitle(string reportTitle)
        {
            _pdfDocument.Title = reportTitle;
            _pdfDocument.Subject = reportTitle;

            // The title is drawn bold at 20 points and centred across the full writable width.
            float heightUsed = DrawTextBox(reportTitle, _boldFont, 20, _currentPageRectangle.Width, TextAlignment.Center);
            
            _currentY += heightUsed;
        }

        public void WriteHeading(string headingText, GlobalValues.ExportHeadingTypeEnum headingType, bool addBookmark = false, int bookmarkLevel = 0)
        {
            _currentX = _currentPageRectangle.X;

            PDFFont groupHeadingFont = _boldFont;
            int groupHeadingFontSize = 14;
            
            // Heading text is 14 points by default, 12 for a Section and 10 for a Subsection.
            if (headingType is GlobalValues.ExportHeadingTypeEnum.Section) groupHeadingFontSize = 12;
            if (headingType is GlobalValues.ExportHeadingTypeEnum.Subsection) groupHeadingFontSize = 10;
            
            float headingHeight = GetFieldHeight(groupHeadingFont, groupHeadingFontSize);;

            // A heading needs 10 points of space above it plus its own height; if that would reach
            // the footer area, it moves to a new page and the gap is dropped.
            if (_currentY + 10 + headingHeight > _currentPageRectangle.Bottom - GetFooterHeight()) CreateNewPage();
            else _currentY += 10;

            headingHeight = DrawTextBox(headingText, groupHeadingFont, groupHeadingFontSize, _currentPageRectangle.Width, TextAlignment.Justify);

            // Level 0 starts a top-level bookmark and remembers it, and level 1 nests under the
            // most recent level-0 bookmark, so a level-0 heading must come first. Other levels add
            // no bookmark. The bookmark points at _currentY before it advances, which is the top
            // of the heading.
            if (addBookmark)
            {
                if (bookmarkLevel == 0)
                {
                    _currentRequestItemBookmark = new Bookmark(headingText, _currentPage, _currentY);
                    _pdfDocument.Bookmarks.Add(_currentRequestItemBookmark);
                }

                if (bookmarkLevel == 1)
                {
                    Bookmark bookmark = new Bookmark(headingText, _currentPage, _currentY);
                    _currentRequestItemBookmark.Nodes.Add(bookmark);
                }
            }

            _currentY += headingHeight;
        }

        /// <summary>
        /// Leaves a 5-point gap, draws a 1-point rule across the writable width, and then moves
        /// down one point.
        /// </summary>
        public void DrawLine()
        {
            _currentY += 5;
            
            _currentPageGraphics.DrawLine(_currentPageRectangle.X, _currentY, _currentPageRectangle.X + _currentPageRectangle.Width, _currentY, 1, LineStyle.Solid, _defaultColor);

            _currentY++;
        }

        public void WriteLabel(string labelText)
        {
            labelText += ":";
            
            _currentX = _currentPageRectangle.X;

            // The 5-point gap is skipped while _currentY is at most 36, the margin that
            // CreateNewPage adds to the top of the media box.
            if (_currentY > 36) _currentY += 5;
            
            float fieldHeightRemainingToDraw = GetFieldHeight(_regularFont, 10);
            if (_currentY + fieldHeightRemainingToDraw > _currentPageRectangle.Bottom - GetFooterHeight()) CreateNewPage();
            
            // The label fills a 100-point box and does not move _currentY, so WriteClassicValue
            // can put its value on the same line.
            DrawTextBox(labelText, _regularFont, 10, 100, TextAlignment.Justify);
        }

        public void WriteClassicValue(string valueText, bool isBold = true)
        {
            // The value starts 105 points from the label's left edge, which leaves a 5-point gap
            // after the label box, and wraps within the space left before the right margin.
            _currentX += 105;
            
            float heightUsed = DrawTextArea(valueText, isBold ? _boldFont : _regularFont, 10, _currentPageRectangle.Right - _currentX, TextAlignment.Justify);
            _currentY += heightUsed;
        }

        public void WriteSpecialValue(string valueText)
        {
            // Draws from the current X across the full writable width; the 5-point gap is again
            // skipped at the top of a page.
            if (_currentY > 36) _currentY += 5;

            float heightUsed = DrawTextArea(valueText, _regularFont, 10, _currentPageRectangle.Width, TextAlignment.Justify);
            _currentY += heightUsed;
        }
        
        public void SaveReport(string fileName)
        {
            // FileMode.Create overwrites any existing file.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                _pdfDocument.Generate(fileStream);
            }
        }

        public void Dispose()
        {
            _boldFont?.Dispose();
            _regularFont?.Dispose();
            
            if (_pdfDocument is null) return;
            
            // Bookmark child nodes are disposed before their parents, and every page is disposed
            // after that.
            for (int i = 0; i < _pdfDocument.Bookmarks.Count; i++)
            {
                for (int j = 0; j < _pdfDocument.Bookmarks[i].Nodes.Count; j++)
                {
                    _pdfDocument.Bookmarks[i].Nodes[j].Dispose();
                }

                _pdfDocument.Bookmarks[i].Dispose();
            }

            for (int i = 0; i < _pdfDocument.Pages.Count; i++)
            {
                _pdfDocument.Pages[i].Dispose();
            }
        }
        
        private void WritePageFooter()
        {
            // The page number is drawn at 8 points in a centred box at the very bottom of the
            // writable area.
            string pageNumberText = string.Format(FormStrings.pageNumber, _pdfDocument.Pages.Count);
            float pageNumberHeight = GetFieldHeight(_regularFont, 8);
            float pageNumberY = _currentPageRectangle.Bottom - pageNumberHeight;

            TextStyle pageNumberStyle = new TextStyle(_regularFont, 8, _defaultColor, _defaultTextPadding);
            _currentPageGraphics.DrawTextBox(_currentPageRectangle.X, pageNumberY, _currentPageRectangle.Width, pageNumberHeight, pageNumberText, pageNumberStyle, TextAlignment.Center, _defaultTextBoxBorder);
        }
        
        /// <summary>
        /// Draws text that may wrap over several lines and pages, and returns the height used on
        /// the last page so that the caller can advance _currentY.
        /// </summary>
        private float DrawTextArea(string textValue, PDFFont font, int fontSize, float width, TextAlignment textAlignment)
        {
            try
            {
                TextStyle regularStyle = new TextStyle(font, fontSize, _defaultColor, _defaultTextPadding);
                float fieldHeight = GetFieldHeight(font, fontSize);
                float availableFieldWidth = width;
                
                TextArea textAreaToDraw = new TextArea(availableFieldWidth, GetAvailableTextHeight()){KeepTogether = true, Alignment = textAlignment};
                textAreaToDraw.AddContent(textValue, regularStyle);
                
                float fieldHeightRemainingToDraw = textAreaToDraw.MeasureHeight();
                
                // Text that measures no taller than one line is drawn as a single text box
                // instead.
                if (fieldHeightRemainingToDraw <= fieldHeight) return DrawTextBox(textValue, font, fontSize, width, textAlignment);
                
                float fieldHeightOnTheCurrentPage = fieldHeightRemainingToDraw;
                
                float fieldHeightOnTheCurrentPageFreeSpace = GetAvailableTextHeight();
                // The first slice is capped at the free space left above the footer.
                if (fieldHeightOnTheCurrentPageFreeSpace < fieldHeightRemainingToDraw) fieldHeightOnTheCurrentPage = fieldHeightOnTheCurrentPageFreeSpace;

                // PDFGraphics.DrawTextArea draws what fits and returns the remainder, or null once
                // everything is drawn; the loop below puts each remainder on a new page at the
                // same X.
                textAreaToDraw = _currentPageGraphics.DrawTextArea(_currentX, _currentY, fieldHeightOnTheCurrentPage, textAreaToDraw);
                
                fieldHeightRemainingToDraw = textAreaToDraw?.MeasureHeight() ?? fieldHeightOnTheCurrentPage;

                while (textAreaToDraw is not null)
                {
                    CreateNewPage(false);
                    
                    fieldHeightOnTheCurrentPage = fieldHeightRemainingToDraw;
                    
                    fieldHeightOnTheCurrentPageFreeSpace = GetAvailableTextHeight();
                    if (fieldHeightOnTheCurrentPageFreeSpace < fieldHeightRemainingToDraw) fieldHeightOnTheCurrentPage = fieldHeightOnTheCurrentPageFreeSpace;

                    textAreaToDraw = _currentPageGraphics.DrawTextArea(_currentX, _currentY, fieldHeightOnTheCurrentPage, textAreaToDraw);
                    
                    fieldHeightRemainingToDraw = textAreaToDraw?.MeasureHeight() ?? fieldHeightOnTheCurrentPage;
                }
                
                // For example, a 1000-point area with 300 points free draws 300 on the first page
                // and leaves 700. A new page with a footer offers about 756 points, so all 700 fit
                // and the method returns 700 rounded up.
                return (float)Math.Ceiling(fieldHeightRemainingToDraw);
            }
            catch (Exception)
            {
                throw new ExportPdfException();
            }
        }

        /// <summary>
        /// Draws a single-line box as tall as the font height at the cursor and returns that height
        /// rounded up; it never moves the cursor itself.
        /// </summary>
        private float DrawTextBox(string textValue, PDFFont font, int fontSize, float width, TextAlignment textAlignment)
        {
            try
            {
                float textHeight = GetFieldHeight(font, fontSize);
                TextStyle textStyle = new TextStyle(font, fontSize, _defaultColor, _defaultTextPadding);
                _currentPageGraphics.DrawTextBox(_currentX, _currentY, width, textHeight, textValue, textStyle, textAlignment, _defaultTextBoxBorder);
                
                return (float)Math.Ceiling(textHeight);
            }
            catch (Exception)
            {
                throw new ExportPdfException();
            }
        }
        
        private float GetFieldHeight(PDFFont font, int fontSize)
        {
            return font.Height(fontSize);
        }

        /// <summary>
        /// Space left between the cursor and the footer area on the current page.
        /// </summary>
        private float GetAvailableTextHeight()
        {
            return _currentPageRectangle.Bottom - _currentY - GetFooterHeight();
        }
        
        /// <summary>
        /// 14 points are reserved for the page-number footer when AddPageFooter is set, and none
        /// otherwise.
        /// </summary>
        private int GetFooterHeight()
        {
            if (!AddPageFooter) return 0;
            return 14;
        }
    }
}
