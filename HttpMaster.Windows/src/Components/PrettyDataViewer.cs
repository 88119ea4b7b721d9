/*
 * Read-only Scintilla viewer with optional line numbers, code folding and indentation guides, plus
 * incremental text search and a copy/select-all/word-wrap context menu. FinalizeField must come
 * after InitializeField, because InitializeField clears read-only mode and automatic folding.
 * SearchText remembers the last match so repeated calls step through matches, while ResetSearch
 * makes the next call search the full range. The context menu's enabled and checked states are
 * refreshed from the current text each time it opens.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Windows.Other;
using ScintillaNET;

namespace HttpMaster.Windows.Components
{
    internal sealed class PrettyDataViewer : PrettyDataField
    {
        private readonly PrettyDataViewerContextMenu _contextMenu;
        /// <summary>
        /// Digit count of the line count that the current margin width was sized for; it starts at
        /// 0, so the first text change with line numbers on sizes the margin.
        /// </summary>
        private int _maxLineNumberCharLength;
        private const int LineNumberMarginIndex = 0;
        private const int CodeFoldingMarginIndex = 2;
        private const int LineNumberPadding = 2;
        /// <summary>
        /// Digit used to measure the line-number margin width in the line-number style.
        /// </summary>
        private const char LineNumberCalculateCharacter = '9';
        private bool _resetSearch;

        /// <summary>
        /// Any assignment, true or false, forgets the last match position; true also makes the next
        /// SearchText search the full range.
        /// </summary>
        public bool ResetSearch
        {
            set
            {
                _lastSearchMatchPosition = -1;
                _resetSearch = value;
            }
        }

        private int _lastSearchMatchPosition = -1;

        public PrettyDataViewer()
        {
            TextChanged += OnTextChanged;
            _contextMenu = new PrettyDataViewerContextMenu();
            _contextMenu.OnCopy += CopyMenuOnClick;
            _contextMenu.OnSelectAll += SelectAllMenuOnClick;
            _contextMenu.OnWordWrap += WordWrapMenuOnClick;
            _contextMenu.Opening += PrettyDataViewerContextMenuOpening;
            ContextMenuStrip = _contextMenu;
        }

        private void OnTextChanged(object sender, System.EventArgs eventArgs)
        {
            // With line numbers off, the margin width is left as it is.
            if (!ShowLineNumbers)
            {
                return;
            }
            // Example: 9 lines give 1 digit and a margin measured on "99"; at 10 lines the count
            // becomes 2 and the width is remeasured on "999". Nothing is recomputed while the
            // digit count stays the same.
            int totalNumberCharLength = Lines.Count.ToString().Length;
            if (totalNumberCharLength == _maxLineNumberCharLength)
            {
                return;
            }
            Margins[LineNumberMarginIndex].Width = TextWidth(Style.LineNumber, new string(LineNumberCalculateCharacter, totalNumberCharLength + 1)) + LineNumberPadding;
            _maxLineNumberCharLength = totalNumberCharLength;
        }

        public bool ShowLineNumbers { get; set; }

        public void FinalizeField()
        {
            if (ShowCodeFolding)
            {
                EnableCodeFolding();
            }
            ReadOnly = true;
        }

        public bool ShowCodeFolding { get; set; }

        public bool ShowIndentationGuides
        {
            get => IndentationGuides != IndentView.None;
            set => IndentationGuides = value ? IndentView.LookBoth : IndentView.None;
        }

        private void EnableCodeFolding()
        {
            bool defaultTheme = ThemeProcedures.IsDefaultTheme();
            // These lexer properties turn folding on, let trailing blank lines fold with their
            // block, and enable folding in the HTML lexer.
            SetProperty("fold", "1");
            SetProperty("fold.compact", "1");
            SetProperty("fold.html", "1");
            Margins[CodeFoldingMarginIndex].Type = MarginType.Symbol;
            Margins[CodeFoldingMarginIndex].Mask = Marker.MaskFolders;
            Margins[CodeFoldingMarginIndex].Sensitive = true;
            Margins[CodeFoldingMarginIndex].Width = 20;
            Color backColor = SystemColors.Window;
            Color foreColor = SystemColors.ControlLightLight;
            Color borderColor = SystemColors.ControlDark;
            if (!defaultTheme)
            {
                backColor = ThemeProcedures.GetBackColor();
                foreColor = ThemeProcedures.GetForeColor();
                borderColor = ThemeProcedures.GetBorderColor();
            }
            SetFoldMarginColor(true, backColor);
            SetFoldMarginHighlightColor(true, backColor);
            // Markers 25 to 31 are Scintilla's folder markers. Each gets ControlLightLight
            // (default theme) or the background color as fore color, and the border color as back
            // color.
            for (int markerNumber = 25; markerNumber <= 31; markerNumber++)
            {
                Markers[markerNumber].SetForeColor(defaultTheme ? foreColor : backColor);
                Markers[markerNumber].SetBackColor(borderColor);
            }
            Markers[Marker.FolderOpen].Symbol = MarkerSymbol.BoxMinus;
            Markers[Marker.Folder].Symbol = MarkerSymbol.BoxPlus;
            Markers[Marker.FolderEnd].Symbol = MarkerSymbol.BoxPlusConnected;
            Markers[Marker.FolderMidTail].Symbol = MarkerSymbol.TCorner;
            Markers[Marker.FolderOpenMid].Symbol = MarkerSymbol.BoxMinusConnected;
            Markers[Marker.FolderSub].Symbol = MarkerSymbol.VLine;
            Markers[Marker.FolderTail].Symbol = MarkerSymbol.LCorner;
            // Scintilla then shows fold markers, toggles folds on margin clicks and updates them
            // by itself as the text changes.
            AutomaticFold = AutomaticFold.Show | AutomaticFold.Click | AutomaticFold.Change;
        }

        private void InitializeSearchIndexes(GlobalValues.SearchDirectionEnum searchDirection)
        {
            // Decrease gives TargetStart greater than TargetEnd, which makes Scintilla search
            // backward.
            switch (searchDirection)
            {
                case GlobalValues.SearchDirectionEnum.Increase:
                    TargetStart = 0;
                    TargetEnd = TextLength;
                    break;
                case GlobalValues.SearchDirectionEnum.Decrease:
                    TargetStart = TextLength;
                    TargetEnd = 0;
                    break;
            }
        }

        public bool SearchText(string search, GlobalValues.SearchDirectionEnum searchDirection, GlobalValues.SearchOptionsEnum searchOptions)
        {
            // Flags are rebuilt on every call, so options from an earlier search don't carry over.
            SearchFlags = SearchFlags.None;
            if (searchOptions.HasFlag(GlobalValues.SearchOptionsEnum.MatchCase))
            {
                SearchFlags |= SearchFlags.MatchCase;
            }
            if (searchOptions.HasFlag(GlobalValues.SearchOptionsEnum.MatchWholeWord))
            {
                SearchFlags |= SearchFlags.WholeWord;
            }
            InitializeSearchIndexes(searchDirection);
            // Continuing a search: forward starts just past the last match (a match at 10 for
            // "abc" resumes at 13); backward starts at the last match's start.
            if (!_resetSearch)
            {
                switch (searchDirection)
                {
                    case GlobalValues.SearchDirectionEnum.Increase:
                        TargetStart = _lastSearchMatchPosition + search.Length;
                        TargetEnd = TextLength;
                        break;
                    case GlobalValues.SearchDirectionEnum.Decrease:
                        TargetStart = _lastSearchMatchPosition;
                        TargetEnd = 0;
                        break;
                }
            }
            // Cleared after use so later calls continue from the last match.
            _resetSearch = false;
            int foundMatchIndex = SearchInTarget(search);
            // With WrapAround, a miss in the remaining range retries the whole text in the same
            // direction, which finds the same match again if it is the only one.
            if (searchOptions.HasFlag(GlobalValues.SearchOptionsEnum.WrapAround) && foundMatchIndex == -1)
            {
                InitializeSearchIndexes(searchDirection);
                foundMatchIndex = SearchInTarget(search);
            }
            // On a miss the last match position is kept, so the next call continues from the same
            // place.
            if (foundMatchIndex == -1)
            {
                return false;
            }
            _lastSearchMatchPosition = foundMatchIndex;
            SelectionStart = _lastSearchMatchPosition;
            SelectionEnd = _lastSearchMatchPosition + search.Length;
            ScrollCaret();
            return true;
        }

        private void WordWrapMenuOnClick(object sender, System.EventArgs eventArgs)
        {
            WrapMode = WrapMode == WrapMode.None ? WrapMode.Word : WrapMode.None;
        }

        private void SelectAllMenuOnClick(object sender, System.EventArgs eventArgs)
        {
            if (TextLength > 0)
            {
                SelectAll();
            }
        }

        public bool WordWrap
        {
            get => WrapMode == WrapMode.Word;
            set => WrapMode = value ? WrapMode.Word : WrapMode.None;
        }

        private void CopyMenuOnClick(object sender, System.EventArgs eventArgs)
        {
            if (!string.IsNullOrEmpty(SelectedText))
            {
                Copy();
            }
        }

        /// <summary>
        /// Refreshed on each opening so the items reflect the current selection, text length and
        /// wrap mode.
        /// </summary>
        private void PrettyDataViewerContextMenuOpening(object sender, CancelEventArgs e)
        {
            _contextMenu.CopyEnabled = !string.IsNullOrEmpty(SelectedText);
            _contextMenu.SelectAllEnabled = TextLength > 0;
            _contextMenu.WordWrapChecked = WrapMode == WrapMode.Word;
        }
    }
}
