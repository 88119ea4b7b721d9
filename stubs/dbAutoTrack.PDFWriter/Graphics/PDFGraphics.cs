// Stand-in for the commercial PDF writer's page graphics (no registry serves it), handing on to PDFsharp.
// Lines, text boxes and text areas are laid out at once and recorded, then played onto the PDFsharp page.
using System;
using System.Collections.Generic;
using PdfSharp.Drawing;

namespace dbAutoTrack.PDFWriter.Graphics
{
    public class PDFGraphics
    {
        private const float Tolerance = 0.01f;

        private readonly List<Action<XGraphics>> _drawings = new List<Action<XGraphics>>();

        public void DrawLine(float x1, float y1, float x2, float y2, int lineWidth, LineStyle lineStyle, PDFColor color)
        {
            _drawings.Add(graphics => graphics.DrawLine(new XPen(color.Color, lineWidth), x1, y1, x2, y2));
        }

        /// <summary>Draws the text in the box; lines that do not fit in its height are left out.</summary>
        public void DrawTextBox(float x, float y, float width, float height, string text, TextStyle style, TextAlignment alignment, Border border)
        {
            TextArea textArea = new TextArea(width, height) { Alignment = alignment };
            textArea.AddContent(text, style);
            DrawTextArea(x, y, height, textArea);

            if (border.Width > 0 && border.Color.Color.A > 0)
            {
                _drawings.Add(graphics => graphics.DrawRectangle(new XPen(border.Color.Color, border.Width), x, y, width, height));
            }
        }

        /// <summary>Draws the lines of the area that fit in the height; returns the rest as a new area, or null when all fitted.</summary>
        public TextArea DrawTextArea(float x, float y, float height, TextArea textArea)
        {
            int padding = textArea.Padding;
            float lineY = y + padding;
            float lineWidth = textArea.Width - padding * 2;

            foreach (TextLine line in textArea.Layout())
            {
                if (lineY + line.Height + padding > y + height + Tolerance) return textArea.Rest(line);

                DrawLineOfText(x + padding, lineY, lineWidth, line, textArea.Alignment);
                lineY += line.Height;
            }
            return null;
        }

        internal void Replay(XGraphics graphics)
        {
            foreach (Action<XGraphics> drawing in _drawings) drawing(graphics);
        }

        internal void Clear()
        {
            _drawings.Clear();
        }

        private void DrawLineOfText(float x, float y, float width, TextLine line, TextAlignment alignment)
        {
            XFont font = line.Style.Font.GetFont(line.Style.FontSize);
            XBrush brush = new XSolidBrush(line.Style.Color.Color);
            string[] words = line.Text.Split(' ');

            if (alignment == TextAlignment.Justify && !line.EndsParagraph && words.Length > 1)
            {
                double spaceWidth = line.Style.Font.Width(" ", line.Style.FontSize) + (width - line.Width) / (words.Length - 1);
                double wordX = x;
                foreach (string word in words)
                {
                    double currentX = wordX;
                    _drawings.Add(graphics => graphics.DrawString(word, font, brush, currentX, y, XStringFormats.TopLeft));
                    wordX += line.Style.Font.Width(word, line.Style.FontSize) + spaceWidth;
                }
                return;
            }

            double textX = alignment == TextAlignment.Center ? x + (width - line.Width) / 2 : x;
            _drawings.Add(graphics => graphics.DrawString(line.Text, font, brush, textX, y, XStringFormats.TopLeft));
        }
    }
}
