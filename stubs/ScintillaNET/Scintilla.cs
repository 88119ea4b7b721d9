// Stand-in for the native Scintilla editor control, built on a WinForms text control (a multiline
// TextBox). Text, selection, lines, positions, search, insert and the editing keys do real work on
// the text box; lexers, styles, margins, markers and folding are stored but not drawn, except that
// the default style gives the control its font and colours.
using System.Drawing;
using System.Windows.Forms;

namespace ScintillaNET
{
    public class Scintilla : TextBox
    {
        private readonly Dictionary<string, string> _properties = new Dictionary<string, string>();
        private Color _foldMarginColor;
        private Color _foldMarginHighlightColor;

        public Scintilla()
        {
            Multiline = true;
            AcceptsReturn = true;
            // The selection stays visible when the focus moves, e.g. to a search box.
            HideSelection = false;
            MaxLength = int.MaxValue;
            Styles = new StyleCollection();
            Margins = new MarginCollection();
            Markers = new MarkerCollection();
            Lines = new LineCollection(this);
            WrapMode = WrapMode.None;
        }

        /// <summary>
        /// Raised before text is inserted by InsertText, ReplaceSelection, Enter or Ctrl+V; the
        /// handler may change the text. Typed characters go in without it.
        /// </summary>
        public event EventHandler<InsertCheckEventArgs> InsertCheck;

        public new BorderStyle BorderStyle
        {
            get => (BorderStyle)base.BorderStyle;
            set => base.BorderStyle = (System.Windows.Forms.BorderStyle)value;
        }

        public WrapMode WrapMode
        {
            get => WordWrap ? WrapMode.Word : WrapMode.None;
            set
            {
                WordWrap = value == WrapMode.Word;
                ScrollBars = WordWrap ? ScrollBars.Vertical : ScrollBars.Both;
            }
        }

        public Lexer Lexer { get; set; }
        public string LexerName { get; set; }
        public AutomaticFold AutomaticFold { get; set; }
        public IndentView IndentationGuides { get; set; }
        public int ScrollWidth { get; set; }
        public bool ScrollWidthTracking { get; set; }
        public int TabWidth { get; set; }
        public int IndentWidth { get; set; }
        public Color CaretForeColor { get; set; }
        public Color SelectionBackColor { get; set; }
        public Color SelectionTextColor { get; set; }
        public Color SelectionInactiveBackColor { get; set; }
        public Color SelectionInactiveTextColor { get; set; }

        public StyleCollection Styles { get; }
        public MarginCollection Margins { get; }
        public MarkerCollection Markers { get; }
        public new LineCollection Lines { get; }

        public SearchFlags SearchFlags { get; set; }

        /// <summary>
        /// Start of the range SearchInTarget looks in; a start after the end searches backwards.
        /// </summary>
        public int TargetStart { get; set; }

        public int TargetEnd { get; set; }

        /// <summary>
        /// Moves the start of the selection and keeps its end, unless the end would come before it.
        /// </summary>
        public new int SelectionStart
        {
            get => base.SelectionStart;
            set
            {
                int start = Clamp(value);
                Select(start, Math.Max(start, SelectionEnd) - start);
            }
        }

        /// <summary>
        /// Moves the end of the selection and keeps its start, unless the start would come after it.
        /// </summary>
        public int SelectionEnd
        {
            get => base.SelectionStart + SelectionLength;
            set
            {
                int end = Clamp(value);
                int start = Math.Min(base.SelectionStart, end);
                Select(start, end - start);
            }
        }

        public int CurrentLine => LineFromPosition(base.SelectionStart);

        /// <summary>
        /// The first line shown at the top, counting wrapped lines as the text box shows them. The
        /// line of position 0 is taken away because Mono's text box counts lines from 1.
        /// </summary>
        public int FirstVisibleLine => GetLineFromCharIndex(GetCharIndexFromPosition(new Point(1, 1))) - GetLineFromCharIndex(0);

        public void SetProperty(string name, string value)
        {
            _properties[name] = value;
        }

        public void StyleResetDefault()
        {
            Styles[Style.Default].CopyFrom(new Style());
        }

        /// <summary>
        /// Copies the default style to every style and gives the control its font and colours.
        /// </summary>
        public void StyleClearAll()
        {
            Style defaultStyle = Styles[Style.Default];
            for (int i = 0; i < 256; i++)
            {
                if (i != Style.Default)
                {
                    Styles[i].CopyFrom(defaultStyle);
                }
            }
            Font = defaultStyle.CreateFont(Font);
            ForeColor = defaultStyle.ForeColor;
            BackColor = defaultStyle.BackColor;
        }

        /// <summary>
        /// Styles are not drawn, so there is nothing to colour.
        /// </summary>
        public void Colorize(int startPosition, int endPosition)
        {
        }

        /// <summary>
        /// Width in pixels of the text in the given style's font.
        /// </summary>
        public int TextWidth(int style, string text)
        {
            using (Font font = Styles[style].CreateFont(Font))
            {
                return TextRenderer.MeasureText(text, font, Size.Empty, TextFormatFlags.NoPadding).Width;
            }
        }

        public void SetSelectionBackColor(bool use, Color color)
        {
            if (use)
            {
                SelectionBackColor = color;
            }
        }

        public void SetSelectionForeColor(bool use, Color color)
        {
            if (use)
            {
                SelectionTextColor = color;
            }
        }

        public void SetFoldMarginColor(bool use, Color color)
        {
            _foldMarginColor = use ? color : Color.Empty;
        }

        public void SetFoldMarginHighlightColor(bool use, Color color)
        {
            _foldMarginHighlightColor = use ? color : Color.Empty;
        }

        /// <summary>
        /// Looks for the text between TargetStart and TargetEnd, backwards when the start is after
        /// the end. A match becomes the new target and its position is returned; -1 if none.
        /// </summary>
        public int SearchInTarget(string text)
        {
            string document = Text;
            int from = Math.Min(Clamp(TargetStart), Clamp(TargetEnd));
            int to = Math.Max(Clamp(TargetStart), Clamp(TargetEnd));
            bool backwards = TargetStart > TargetEnd;
            StringComparison comparison = SearchFlags.HasFlag(SearchFlags.MatchCase) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int length = text.Length;
            for (int i = backwards ? to - length : from; length > 0 && i >= from && i <= to - length; i += backwards ? -1 : 1)
            {
                if (String.Compare(document, i, text, 0, length, comparison) != 0)
                {
                    continue;
                }
                if (SearchFlags.HasFlag(SearchFlags.WholeWord) && (IsWordChar(document, i - 1) || IsWordChar(document, i + length)))
                {
                    continue;
                }
                TargetStart = i;
                TargetEnd = i + length;
                return i;
            }
            return -1;
        }

        public void ScrollCaret()
        {
            ScrollToCaret();
        }

        public int LineFromPosition(int position)
        {
            string text = Text;
            int line = 0;
            for (int i = 0; i < Math.Min(position, text.Length); i++)
            {
                if (text[i] == '\n')
                {
                    line++;
                }
            }
            return line;
        }

        /// <summary>
        /// The document line that holds the given shown line, which differ only when lines wrap.
        /// </summary>
        public int DocLineFromVisible(int displayLine)
        {
            int position = GetFirstCharIndexFromLine(displayLine);
            return LineFromPosition(position < 0 ? TextLength : position);
        }

        /// <summary>
        /// Scrolls the view by the given number of lines; columns are not scrolled. The text box
        /// scrolls only to its caret, so the caret goes to the end and then to the start of the
        /// target line, which brings that line to the top, and stays there.
        /// </summary>
        public void LineScroll(int lines, int columns)
        {
            int position = GetFirstCharIndexFromLine(Math.Max(0, FirstVisibleLine + lines));
            Select(TextLength, 0);
            ScrollToCaret();
            Select(position < 0 ? TextLength : position, 0);
            ScrollToCaret();
        }

        public int PointXFromPosition(int pos) => PointFromPosition(pos).X;

        public int PointYFromPosition(int pos) => PointFromPosition(pos).Y;

        /// <summary>
        /// Inserts the text at the position. The selection moves with the text after it; a caret
        /// right at the position stays in front of the inserted text.
        /// </summary>
        public void InsertText(int position, string text)
        {
            int start = base.SelectionStart;
            int end = SelectionEnd;
            position = Clamp(position);
            text = CheckInsert(text);
            Select(position, 0);
            SelectedText = text;
            start += start > position ? text.Length : 0;
            end += end > position ? text.Length : 0;
            Select(start, end - start);
        }

        /// <summary>
        /// Replaces the selection, or inserts at the caret, and leaves the caret after the new text.
        /// </summary>
        public void ReplaceSelection(string text)
        {
            SelectedText = CheckInsert(text);
        }

        /// <summary>
        /// The editor's keys work on key down, as in the native editor, so they work even when a
        /// KeyPress handler swallows control characters.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
            {
                return;
            }
            switch (e.KeyData)
            {
                case Keys.Enter:
                    if (!ReadOnly)
                    {
                        ReplaceSelection(Environment.NewLine);
                    }
                    break;
                case Keys.Back:
                    if (!ReadOnly)
                    {
                        DeleteBack();
                    }
                    break;
                case Keys.Control | Keys.C:
                    Copy();
                    break;
                case Keys.Control | Keys.X:
                    Cut();
                    break;
                case Keys.Control | Keys.V:
                    if (!ReadOnly && Clipboard.ContainsText())
                    {
                        ReplaceSelection(Clipboard.GetText());
                    }
                    break;
                case Keys.Control | Keys.Z:
                    Undo();
                    break;
                default:
                    return;
            }
            ScrollToCaret();
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void DeleteBack()
        {
            int start = base.SelectionStart;
            if (SelectionLength == 0 && start > 0)
            {
                // A Windows line end is removed as one.
                int count = start > 1 && Text.Substring(start - 2, 2) == "\r\n" ? 2 : 1;
                Select(start - count, count);
            }
            SelectedText = String.Empty;
        }

        private string CheckInsert(string text)
        {
            InsertCheckEventArgs args = new InsertCheckEventArgs(text ?? String.Empty);
            if (args.Text.Length > 0)
            {
                InsertCheck?.Invoke(this, args);
            }
            return args.Text;
        }

        /// <summary>
        /// The text box gives no point for the end of the text, so that one is worked out from the
        /// character before it.
        /// </summary>
        private Point PointFromPosition(int pos)
        {
            pos = Clamp(pos);
            if (pos < TextLength || pos == 0)
            {
                return GetPositionFromCharIndex(pos);
            }
            string text = Text;
            Point previous = GetPositionFromCharIndex(pos - 1);
            if (text[pos - 1] == '\n')
            {
                return new Point(GetPositionFromCharIndex(0).X, previous.Y + Font.Height);
            }
            return new Point(previous.X + TextRenderer.MeasureText(text.Substring(pos - 1, 1), Font, Size.Empty, TextFormatFlags.NoPadding).Width, previous.Y);
        }

        /// <summary>
        /// Position where the given line starts; the text length for lines past the last.
        /// </summary>
        internal int LineStart(string text, int line)
        {
            int position = 0;
            for (int i = 0; i < line; i++)
            {
                int lineEnd = text.IndexOf('\n', position);
                if (lineEnd < 0)
                {
                    return text.Length;
                }
                position = lineEnd + 1;
            }
            return position;
        }

        private int Clamp(int position) => Math.Max(0, Math.Min(position, TextLength));

        private static bool IsWordChar(string text, int index)
        {
            return index >= 0 && index < text.Length && (Char.IsLetterOrDigit(text[index]) || text[index] == '_');
        }
    }
}
