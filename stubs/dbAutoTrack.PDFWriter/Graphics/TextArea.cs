// Stand-in for the commercial PDF writer's text area (no registry serves it), handing on to PDFsharp.
// Wraps its text to its width; drawn into a height, it hands back what did not fit as a new text area.
using System.Collections.Generic;
using System.Linq;

namespace dbAutoTrack.PDFWriter.Graphics
{
    public class TextArea
    {
        private readonly List<KeyValuePair<string, TextStyle>> _contents = new List<KeyValuePair<string, TextStyle>>();

        public TextArea(float width, float height)
        {
            Width = width;
            Height = height;
        }

        /// <summary>Lines are never split, so an area always breaks between whole lines.</summary>
        public bool KeepTogether { get; set; }
        public TextAlignment Alignment { get; set; }

        internal float Width { get; }
        internal float Height { get; }

        /// <summary>Adds a paragraph: it starts on a new line; line breaks in the text are kept.</summary>
        public void AddContent(string text, TextStyle style)
        {
            _contents.Add(new KeyValuePair<string, TextStyle>((text ?? string.Empty).Replace("\t", "    "), style));
        }

        /// <summary>The height all the text takes at the area's width, padding included.</summary>
        public float MeasureHeight()
        {
            return Padding * 2 + Layout().Sum(line => line.Height);
        }

        internal int Padding => _contents.Count == 0 ? 0 : _contents[0].Value.Padding.All;

        internal List<TextLine> Layout()
        {
            List<TextLine> lines = new List<TextLine>();
            float width = Width - Padding * 2;

            for (int content = 0; content < _contents.Count; content++)
            {
                string text = _contents[content].Key;
                TextStyle style = _contents[content].Value;
                float lineHeight = style.Font.Height(style.FontSize);
                int start = 0;
                do
                {
                    TextLine line = NextLine(text, start, style, width);
                    line.Content = content;
                    line.Start = start;
                    line.Style = style;
                    line.Height = lineHeight;
                    lines.Add(line);
                    start = line.Next;
                }
                while (start < text.Length);
            }
            return lines;
        }

        /// <summary>A new area holding the text from the given line on.</summary>
        internal TextArea Rest(TextLine from)
        {
            TextArea rest = new TextArea(Width, Height) { KeepTogether = KeepTogether, Alignment = Alignment };
            rest._contents.Add(new KeyValuePair<string, TextStyle>(_contents[from.Content].Key.Substring(from.Start), from.Style));
            rest._contents.AddRange(_contents.Skip(from.Content + 1));
            return rest;
        }

        /// <summary>Breaks after the last space that fits, or inside a word that is wider than the line.</summary>
        private static TextLine NextLine(string text, int start, TextStyle style, float width)
        {
            double lineWidth = 0;
            int lastSpace = -1;
            double widthAtLastSpace = 0;

            for (int i = start; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\n') return new TextLine(text.Substring(start, i - start).TrimEnd('\r'), lineWidth, i + 1, true);
                if (c == '\r') continue;

                string character = char.IsHighSurrogate(c) && i + 1 < text.Length ? text.Substring(i, 2) : c.ToString();
                double characterWidth = style.Font.Width(character, style.FontSize);

                if (lineWidth + characterWidth > width && i > start)
                {
                    if (c == ' ') return new TextLine(text.Substring(start, i - start), lineWidth, i + 1, false);
                    if (lastSpace > start) return new TextLine(text.Substring(start, lastSpace - start), widthAtLastSpace, lastSpace + 1, false);
                    return new TextLine(text.Substring(start, i - start), lineWidth, i, false);
                }

                if (c == ' ')
                {
                    lastSpace = i;
                    widthAtLastSpace = lineWidth;
                }
                lineWidth += characterWidth;
                i += character.Length - 1;
            }
            return new TextLine(text.Substring(start).TrimEnd('\r'), lineWidth, text.Length, true);
        }
    }

    internal class TextLine
    {
        public TextLine(string text, double width, int next, bool endsParagraph)
        {
            Text = text;
            Width = width;
            Next = next;
            EndsParagraph = endsParagraph;
        }

        public string Text { get; }
        public double Width { get; }
        public int Next { get; }
        public bool EndsParagraph { get; }
        public int Content { get; set; }
        public int Start { get; set; }
        public TextStyle Style { get; set; }
        public float Height { get; set; }
    }
}
