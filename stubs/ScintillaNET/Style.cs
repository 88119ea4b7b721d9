// Stand-in for the native Scintilla editor control, built on a WinForms text control: text styles.
// Values are stored; only the default style reaches the control (font and colours of all text).
using System.Drawing;

namespace ScintillaNET
{
    public class Style
    {
        public const int Default = 32;
        public const int LineNumber = 33;

        public string Font { get; set; }
        public int Size { get; set; }
        public Color ForeColor { get; set; } = SystemColors.WindowText;
        public Color BackColor { get; set; } = SystemColors.Window;
        public bool Bold { get; set; }

        internal void CopyFrom(Style other)
        {
            Font = other.Font;
            Size = other.Size;
            ForeColor = other.ForeColor;
            BackColor = other.BackColor;
            Bold = other.Bold;
        }

        /// <summary>
        /// The style's font, with the fallback's name or size where the style has none.
        /// </summary>
        internal Font CreateFont(Font fallback)
        {
            return new Font(Font ?? fallback.FontFamily.Name, Size > 0 ? Size : fallback.Size, Bold ? FontStyle.Bold : FontStyle.Regular);
        }

        public static class Css
        {
            public const int Tag = 1;
            public const int Class = 2;
            public const int Operator = 5;
            public const int UnknownIdentifier = 7;
            public const int Value = 8;
            public const int Comment = 9;
            public const int Id = 10;
            public const int DoubleString = 13;
            public const int SingleString = 14;
            public const int Attribute = 16;
        }

        public static class Json
        {
            public const int Number = 1;
            public const int String = 2;
            public const int PropertyName = 4;
            public const int Operator = 8;
            public const int Uri = 9;
            public const int LineComment = 6;
            public const int BlockComment = 7;
        }

        public static class Xml
        {
            public const int Default = 0;
            public const int Tag = 1;
            public const int Attribute = 3;
            public const int DoubleString = 6;
            public const int SingleString = 7;
            public const int Comment = 9;
            public const int TagEnd = 11;
            public const int CData = 17;
        }

        public static class Html
        {
            public const int Tag = 1;
            public const int Attribute = 3;
            public const int DoubleString = 6;
            public const int SingleString = 7;
            public const int Comment = 9;
            public const int TagEnd = 11;
            public const int CData = 17;
        }
    }

    public class StyleCollection
    {
        private readonly Style[] _styles = Enumerable.Range(0, 256).Select(_ => new Style()).ToArray();

        /// <summary>
        /// An index outside 0 to 255 throws in this stub, unlike ScintillaNET, which clamps it into
        /// range; each call here also hands back the same stored Style object.
        /// </summary>
        public Style this[int index] => _styles[index];
    }
}
