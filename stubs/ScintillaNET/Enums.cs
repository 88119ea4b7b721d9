// Stand-in for the native Scintilla editor control, built on a WinForms text control: the enums and
// event arguments its callers use. Lexer, fold, margin and marker values are only stored, not drawn.
namespace ScintillaNET
{
    public enum BorderStyle
    {
        None = 0,
        FixedSingle = 1,
        Fixed3D = 2
    }

    public enum WrapMode
    {
        None,
        Word
    }

    public enum Lexer
    {
        Css,
        Html,
        Json,
        Xml
    }

    [Flags]
    public enum AutomaticFold
    {
        None = 0,
        Show = 1,
        Click = 2,
        Change = 4
    }

    [Flags]
    public enum SearchFlags
    {
        None = 0,
        MatchCase = 1,
        WholeWord = 2
    }

    public enum IndentView
    {
        None,
        LookBoth
    }

    public enum MarginType
    {
        Symbol
    }

    public enum MarkerSymbol
    {
        BoxMinus,
        BoxMinusConnected,
        BoxPlus,
        BoxPlusConnected,
        LCorner,
        TCorner,
        VLine
    }

    /// <summary>
    /// Raised before text goes in; a handler may change the text that is inserted.
    /// </summary>
    public class InsertCheckEventArgs : EventArgs
    {
        public InsertCheckEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }
}
