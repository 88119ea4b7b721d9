// Stand-in for the native Scintilla editor control, built on a WinForms text control: the lines of
// the text, read from the control's text each time.
namespace ScintillaNET
{
    public class Line
    {
        private readonly Scintilla _owner;

        private readonly int _index;

        internal Line(Scintilla owner, int index)
        {
            _owner = owner;
            _index = index;
        }

        /// <summary>
        /// Position of the line's first character.
        /// </summary>
        public int Position => _owner.LineStart(_owner.Text, _index);

        /// <summary>
        /// The line's text with its end of line characters.
        /// </summary>
        public string Text
        {
            get
            {
                string text = _owner.Text;
                int start = _owner.LineStart(text, _index);
                return text.Substring(start, _owner.LineStart(text, _index + 1) - start);
            }
        }
    }

    public class LineCollection
    {
        private readonly Scintilla _owner;

        internal LineCollection(Scintilla owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Never less than one: empty text still has one empty line.
        /// </summary>
        public int Count => _owner.LineFromPosition(_owner.TextLength) + 1;

        public Line this[int index] => new Line(_owner, index);
    }
}
