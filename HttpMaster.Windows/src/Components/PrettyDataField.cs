/*
 * Base Scintilla field shared by the editor and viewer that applies the data font, theme colors
 * and a lexer chosen by ViewType. InitializeField reads ViewType once, so that property must be
 * set before the call. The call resets all styles each time, so repeating it reapplies the current
 * settings. GetTopDocumentLine and ScrollToLine read the top line and scroll the display.
 */
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Windows.Other;
using static HttpMaster.Windows.Other.AppData;
using ScintillaNET;

namespace HttpMaster.Windows.Components
{
    internal class PrettyDataField : Scintilla
    {
        /// <summary>
        /// Margin 1 is hidden in InitializeField by giving it zero width.
        /// </summary>
        private const int BookmarkMarginIndex = 1;

        /// <summary>
        /// Read only by InitializeField; changing it later has no effect until InitializeField runs
        /// again.
        /// </summary>
        public GlobalValues.PrettyViewEnum ViewType { get; set; }

        public void InitializeField()
        {
            // Clears read-only mode and automatic folding, so anything that enables them must do
            // so after this call.
            ReadOnly = false;
            AutomaticFold = AutomaticFold.None;
            SearchFlags = SearchFlags.None;
            Margins[BookmarkMarginIndex].Width = 0;
            // A scroll width of 1 with tracking lets the horizontal scroll range grow to fit the
            // widest line shown rather than starting at a fixed width.
            ScrollWidth = 1;
            ScrollWidthTracking = true;
            TabWidth = 2;
            IndentWidth = 2;
            // StyleResetDefault restores the Default style first; the font and colors set on it
            // below are then copied to every style by StyleClearAll.
            StyleResetDefault();
            // Without settings the font stays at the reset default.
            if (ApplicationSettings != null)
            {
                Styles[Style.Default].Font = ApplicationSettings.DataFontType;
                Styles[Style.Default].Size = (int)ApplicationSettings.DataFontSize;
            }
            Color backColor = SystemColors.Window;
            Color foreColor = SystemColors.WindowText;
            Color selectedBackColor = SystemColors.Highlight;
            Color selectedForeColor = SystemColors.HighlightText;
            // The default theme uses the system window and highlight colors. Other themes use the
            // theme's back, fore and highlight colors, with the theme fore color also used for
            // selected text.
            if (!ThemeProcedures.IsDefaultTheme())
            {
                backColor = ThemeProcedures.GetBackColor();
                foreColor = ThemeProcedures.GetForeColor();
                selectedBackColor = ThemeProcedures.GetHighLightColor();
                selectedForeColor = ThemeProcedures.GetForeColor();
            }
            Styles[Style.Default].ForeColor = foreColor;
            Styles[Style.Default].BackColor = backColor;
            SelectionBackColor = selectedBackColor;
            SelectionTextColor = selectedForeColor;
            SelectionInactiveBackColor = selectedBackColor;
            SelectionInactiveTextColor = selectedForeColor;
            CaretForeColor = foreColor;
            // Must follow the Default style setup and come before every per-style color below; it
            // overwrites all styles with Default and would wipe the line-number and lexer colors.
            StyleClearAll();
            if (!ThemeProcedures.IsDefaultTheme())
            {
                Styles[Style.LineNumber].BackColor = ThemeProcedures.GetInactiveBackColor();
                Styles[Style.LineNumber].ForeColor = foreColor;
            }

            PrettyViewStyleManager styleManager = new PrettyViewStyleManager();
            styleManager.PreparePrettyFormatStyles();
            // Each case sets a lexer and colors its token styles from the style manager; any other
            // ViewType leaves the lexer unassigned here and all text in the default colors.
            switch (ViewType)
            {
                case GlobalValues.PrettyViewEnum.Xml:
                    LexerName = @"xml";
                    Styles[Style.Xml.Attribute].ForeColor = styleManager.XmlAttributeColor;
                    Styles[Style.Xml.Tag].ForeColor = styleManager.XmlTagColor;
                    Styles[Style.Xml.TagEnd].ForeColor = styleManager.XmlTagColor;
                    Styles[Style.Xml.DoubleString].ForeColor = styleManager.XmlStringColor;
                    Styles[Style.Xml.SingleString].ForeColor = styleManager.XmlStringColor;
                    Styles[Style.Xml.CData].ForeColor = styleManager.XmlCdataColor;
                    Styles[Style.Xml.Comment].ForeColor = styleManager.XmlCommentColor;
                    break;
                case GlobalValues.PrettyViewEnum.Html:
                    LexerName = @"hypertext";
                    Styles[Style.Html.Attribute].ForeColor = styleManager.HtmlAttributeColor;
                    Styles[Style.Html.Tag].ForeColor = styleManager.HtmlTagColor;
                    Styles[Style.Html.TagEnd].ForeColor = styleManager.HtmlTagColor;
                    Styles[Style.Html.DoubleString].ForeColor = styleManager.HtmlStringColor;
                    Styles[Style.Html.SingleString].ForeColor = styleManager.HtmlStringColor;
                    Styles[Style.Html.CData].ForeColor = styleManager.HtmlCdataColor;
                    Styles[Style.Html.Comment].ForeColor = styleManager.HtmlCommentColor;
                    break;
                case GlobalValues.PrettyViewEnum.Json:
                    LexerName = @"json";
                    Styles[Style.Json.PropertyName].ForeColor = styleManager.JsonPropertyNameColor;
                    Styles[Style.Json.String].ForeColor = styleManager.JsonStringColor;
                    Styles[Style.Json.Uri].ForeColor = styleManager.JsonUriColor;
                    Styles[Style.Json.Number].ForeColor = styleManager.JsonNumberColor;
                    Styles[Style.Json.Operator].ForeColor = styleManager.JsonOperatorColor;
                    Styles[Style.Json.LineComment].ForeColor = styleManager.JsonCommentColor;
                    Styles[Style.Json.BlockComment].ForeColor = styleManager.JsonCommentColor;
                    break;
                case GlobalValues.PrettyViewEnum.Css:
                    LexerName = @"css";
                    Styles[Style.Css.Comment].ForeColor = styleManager.CssCommentColor;
                    Styles[Style.Css.Operator].ForeColor = styleManager.CssOperatorColor;
                    Styles[Style.Css.Id].ForeColor = styleManager.CssIdColor;
                    Styles[Style.Css.Class].ForeColor = styleManager.CssClassColor;
                    Styles[Style.Css.Tag].ForeColor = styleManager.CssTagColor;
                    Styles[Style.Css.UnknownIdentifier].ForeColor = styleManager.CssIdentifierColor;
                    Styles[Style.Css.Attribute].ForeColor = styleManager.CssAttributeColor;
                    Styles[Style.Css.DoubleString].ForeColor = styleManager.CssStringColor;
                    Styles[Style.Css.SingleString].ForeColor = styleManager.CssStringColor;
                    break;
            }
        }

        public int GetTopDocumentLine()
        {
            return DocLineFromVisible(FirstVisibleLine);
        }

        public void ScrollToLine(int documentLineIndex)
        {
            // Zero columns, so only vertical scrolling happens.
            LineScroll(documentLineIndex, 0);
        }
    }
}
