/*
 * A read-only Scintilla viewer for response data, with XML, HTML, JSON or CSS colouring, optional
 * code folding and a line number margin sized to the line count. The owner sets DisplayData,
 * ViewType, LineNumbers and CodeFolding, then calls FillData. FillData resets the styles, picks
 * the lexer, loads the text and makes the editor read-only again. SearchText steps through matches
 * from the last hit and wraps around at either end; ResetSearch restarts it. The owned context
 * menu's copy, select-all and word-wrap events are handled here, and its items are updated each
 * time it opens.
 */
namespace HttpMaster.Windows.Components
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using ScintillaNET;
	using HttpMaster.Global;

	internal sealed class ExecutionDataPrettyViewer : Scintilla
	{
		#region Private members
		private readonly ExecutionDataContextMenu _executionDataContextMenu;
		/// <summary>
		/// Digit count of the line count that the line number margin was last sized for; 0 until
		/// the first resize.
		/// </summary>
		private int _maxLineNumberCharLength;
		/// <summary>
		/// Scintilla margin slots: 0 shows line numbers, 1 bookmarks (set to zero width in
		/// FillData) and 2 the fold symbols.
		/// </summary>
		private const int LineNumberMarginIndex = 0;
		private const int BookmarkMarginIndex = 1;
		private const int CodeFoldingMarginIndex = 2;
		private const int LineNumberPadding = 2;
		/// <summary>
		/// The margin width is measured on a run of this digit, one longer than the line count's
		/// digit count.
		/// </summary>
		private const char LineNumberCalculateCharacter = '9';
		private readonly Color _commentColor = Color.Green;
		private readonly Color _cDataColor = Color.Gray;
		private readonly Color _xmlAttributeColor = Color.Red;
		private readonly Color _xmlStringColor = Color.Blue;
		private readonly Color _xmlTagColor = Color.Purple;
		private readonly Color _htmlAttributeColor = Color.Red;
		private readonly Color _htmlStringColor = Color.Blue;
		private readonly Color _htmlTagColor = Color.Purple;
		private readonly Color _jsonPropertyNameColor = Color.Purple;
		private readonly Color _jsonStringColor = Color.Blue;
		private readonly Color _jsonNumberColor = Color.Red;
		private readonly Color _jsonUriColor = Color.Teal;
		private readonly Color _jsonOperatorColor = Color.DarkGoldenrod;
		private readonly Color _cssAttributeColor = Color.Magenta;
		private readonly Color _cssStringColor = Color.Blue;
		private readonly Color _cssValueColor = Color.Black;
		private readonly Color _cssIdentifierColor = Color.Purple;
		private readonly Color _cssIdColor = Color.Teal;
		private readonly Color _cssClassColor = Color.Red;
		private readonly Color _cssTagColor = Color.Maroon;
		private readonly Color _cssOperatorColor = Color.DarkGoldenrod;
		/// <summary>
		/// When set, the next search covers the whole text instead of continuing from the last
		/// match.
		/// </summary>
		private bool _resetSearch;
		/// <summary>
		/// Start position of the last match, or -1 when there is none.
		/// </summary>
		private int _lastSearchMatchPosition = -1;
		#endregion

		#region Public members
		/// <summary>
		/// Setting either value forgets the last match; setting true also makes the next search
		/// start at the beginning or end of the text.
		/// </summary>
		public bool ResetSearch { set { _lastSearchMatchPosition = -1; _resetSearch = value; } }
		public string DisplayData { get; set; }
		public bool LineNumbers { get; set; }
		public bool CodeFolding { get; set; }
		public bool WordWrap { set { WrapMode = value ? WrapMode.Word : WrapMode.None; } }
		public GlobalValues.PrettyViewEnum ViewType { get; set; }
		#endregion

		#region Constructor and event handlers
		public ExecutionDataPrettyViewer()
		{
			// The line number margin is resized on every text change, not only when FillData loads
			// new data.
			TextChanged += OnTextChanged;

			_executionDataContextMenu = new ExecutionDataContextMenu();
			_executionDataContextMenu.OnCopy += CopyMenuOnClick;
			_executionDataContextMenu.OnSelectAll += SelectAllMenuOnClick;
			_executionDataContextMenu.OnWordWrap += WordWrapMenuOnClick;
			_executionDataContextMenu.Opening += RichTextBoxContextMenuOpening;
			ContextMenuStrip = _executionDataContextMenu;
		}

		#region Private methods
		private void OnTextChanged(object sender, EventArgs eventArgs)
		{
			if (LineNumbers)
			{
				// Line number margin width
				var maxLineNumberCharLength = Lines.Count.ToString().Length;
				if (maxLineNumberCharLength == _maxLineNumberCharLength)
					return;

				int paddingBalance = LineNumberPadding;
				Margins[LineNumberMarginIndex].Width = TextWidth(Style.LineNumber,
					new string(LineNumberCalculateCharacter, maxLineNumberCharLength + 1)) + paddingBalance;

				_maxLineNumberCharLength = maxLineNumberCharLength;
			}
		}
		#endregion
		#endregion

		#region Public methods

		public void FillData()
		{
			// Read-only is lifted while styles and text are replaced and set again at the end of
			// the method.
			ReadOnly = false;
			AutomaticFold = AutomaticFold.None;
			// With no search flags, SearchInTarget matches plain text without regard to case.
			SearchFlags = 0;
			SetSelectionBackColor(true, GlobalValues.DataViewSelectionBackColor);
			SetSelectionForeColor(true, GlobalValues.DataViewSelectionForeColor);
			Margins[BookmarkMarginIndex].Width = 0;
			// A scroll width of 1 with tracking lets the horizontal scroll range grow to the
			// widest line displayed.
			ScrollWidth = 1;
			ScrollWidthTracking = true;

			// The default style gets the configured font and size, and StyleClearAll copies it to
			// every style. The lexer styles below therefore only override colour and boldness.
			StyleResetDefault();
			Styles[Style.Default].Font = Other.AppData.ApplicationSettings.DataFontType;
			Styles[Style.Default].Size = (int)Other.AppData.ApplicationSettings.DataFontSize;
			StyleClearAll();

			// For any other ViewType the lexer is left as it was, and the text shows in the
			// cleared default style.
			switch (ViewType)
			{
				case GlobalValues.PrettyViewEnum.Xml:
					Lexer = Lexer.Xml;

					Styles[Style.Xml.Default].Bold = true;
					Styles[Style.Xml.Attribute].ForeColor = _xmlAttributeColor;
					Styles[Style.Xml.Tag].ForeColor = _xmlTagColor;
					Styles[Style.Xml.TagEnd].ForeColor = _xmlTagColor;
					Styles[Style.Xml.DoubleString].ForeColor = _xmlStringColor;
					Styles[Style.Xml.SingleString].ForeColor = _xmlStringColor;
					Styles[Style.Xml.CData].ForeColor = _cDataColor;
					Styles[Style.Xml.Comment].ForeColor = _commentColor;
					break;
				case GlobalValues.PrettyViewEnum.Html:
					Lexer = Lexer.Html;

					Styles[Style.Html.Attribute].ForeColor = _htmlAttributeColor;
					Styles[Style.Html.Tag].ForeColor = _htmlTagColor;
					Styles[Style.Html.TagEnd].ForeColor = _htmlTagColor;
					Styles[Style.Html.DoubleString].ForeColor = _htmlStringColor;
					Styles[Style.Html.SingleString].ForeColor = _htmlStringColor;
					Styles[Style.Html.CData].ForeColor = _cDataColor;
					Styles[Style.Html.Comment].ForeColor = _commentColor;
					break;
				case GlobalValues.PrettyViewEnum.Json:
					Lexer = Lexer.Json;

					Styles[Style.Json.PropertyName].ForeColor = _jsonPropertyNameColor;
					Styles[Style.Json.String].ForeColor = _jsonStringColor;
					Styles[Style.Json.Uri].ForeColor = _jsonUriColor;
					Styles[Style.Json.Number].ForeColor = _jsonNumberColor;
					Styles[Style.Json.Operator].ForeColor = _jsonOperatorColor;
					Styles[Style.Json.Operator].Bold = true;
					Styles[Style.Json.BlockComment].ForeColor = _commentColor;
					Styles[Style.Json.LineComment].ForeColor = _commentColor;
					break;
				case GlobalValues.PrettyViewEnum.Css:
					Lexer = Lexer.Css;

					Styles[Style.Css.Comment].ForeColor = _commentColor;
					Styles[Style.Css.Operator].ForeColor = _cssOperatorColor;
					Styles[Style.Css.Operator].Bold = true;
					Styles[Style.Css.Id].ForeColor = _cssIdColor;
					Styles[Style.Css.Class].ForeColor = _cssClassColor;
					Styles[Style.Css.Tag].ForeColor = _cssTagColor;
					Styles[Style.Css.UnknownIdentifier].ForeColor = _cssIdentifierColor;
					Styles[Style.Css.Value].ForeColor = _cssValueColor;
					Styles[Style.Css.Value].Bold = true;
					Styles[Style.Css.Attribute].ForeColor = _cssAttributeColor;
					Styles[Style.Css.SingleString].ForeColor = _cssStringColor;
					Styles[Style.Css.DoubleString].ForeColor = _cssStringColor;
					break;
			}

			// The text is loaded after the lexer and styles are set, so it is coloured with the
			// current view's scheme.
			Text = DisplayData;

			if (CodeFolding)
				EnableCodeFolding();

			ReadOnly = true;
		}

		private void EnableCodeFolding()
		{
			// Lexer properties that switch on folding, including compact folding and folding of
			// HTML.
			SetProperty("fold", "1");
			SetProperty("fold.compact", "1");
			SetProperty("fold.html", "1");

			// Margin 2 shows only the folder markers, reacts to mouse clicks and is 20 pixels
			// wide.
			Margins[CodeFoldingMarginIndex].Type = MarginType.Symbol;
			Margins[CodeFoldingMarginIndex].Mask = Marker.MaskFolders;
			Margins[CodeFoldingMarginIndex].Sensitive = true;
			Margins[CodeFoldingMarginIndex].Width = 20;

			// Marker numbers 25 to 31 are Scintilla's seven folder markers, given light-on-dark
			// colours before their symbols are set below.
			for (var i = 25; i <= 31; i++)
			{
				Markers[i].SetForeColor(SystemColors.ControlLightLight);
				Markers[i].SetBackColor(SystemColors.ControlDark);
			}

			Markers[Marker.FolderOpen].Symbol = MarkerSymbol.BoxMinus;
			Markers[Marker.FolderEnd].Symbol = MarkerSymbol.BoxPlusConnected;
			Markers[Marker.Folder].Symbol = MarkerSymbol.BoxPlus;
			Markers[Marker.FolderOpenMid].Symbol = MarkerSymbol.BoxMinusConnected;
			Markers[Marker.FolderTail].Symbol = MarkerSymbol.LCorner;
			Markers[Marker.FolderSub].Symbol = MarkerSymbol.VLine;
			Markers[Marker.FolderMidTail].Symbol = MarkerSymbol.TCorner;

			// Folds are shown, toggled by clicks in the fold margin and kept up to date as the
			// text changes, with no click handler needed here.
			AutomaticFold = (AutomaticFold.Show | AutomaticFold.Click | AutomaticFold.Change);

			// Perform initial coloring for JSON
			if (ViewType == GlobalValues.PrettyViewEnum.Json)
				Colorize(0, TextLength);
		}
		#endregion
		#region Search method

		/// <summary>
		/// Sets the target to the whole text. For Up the range is reversed, start at the end and
		/// end at 0, which makes SearchInTarget search backwards.
		/// </summary>
		private void InitializeSearchIndexes(GlobalValues.SearchDirectionEnum searchDirection)
		{
			switch (searchDirection)
			{
				case GlobalValues.SearchDirectionEnum.Down:
					TargetStart = 0;
					TargetEnd = TextLength;
					break;
				case GlobalValues.SearchDirectionEnum.Up:
					TargetStart = TextLength;
					TargetEnd = 0;
					break;
			}
		}
		#endregion

		/// <summary>
		/// Continues from the last match: Down searches from just past it, and Up searches
		/// backwards from its start. If that finds nothing, one more search covers the whole text,
		/// which wraps around. For example, after ResetSearch = true, searching "bc" down in
		/// "abcabc" finds 1, then 4; the next search from 6 fails and wraps back to 1.
		/// </summary>
		public bool SearchText(string search, GlobalValues.SearchDirectionEnum searchDirection)
		{
			InitializeSearchIndexes(searchDirection);

			if (!_resetSearch)
			{
				switch (searchDirection)
				{
					case GlobalValues.SearchDirectionEnum.Down:
					{
						TargetStart = _lastSearchMatchPosition + search.Length;
						TargetEnd = TextLength;
					}
						break;
					case GlobalValues.SearchDirectionEnum.Up:
					{
						TargetStart = _lastSearchMatchPosition;
						TargetEnd = 0;
					}
						break;
				}
			}

			_resetSearch = false;

			// SearchInTarget returns the match's start position, or -1 when there is no match.
			_lastSearchMatchPosition = SearchInTarget(search);

			// Reset scanning position to start/end
			if (_lastSearchMatchPosition == -1)
			{
				InitializeSearchIndexes(searchDirection);
				_lastSearchMatchPosition = SearchInTarget(search);
			}

			if (_lastSearchMatchPosition == -1)
				return false;

			// Selects the match and scrolls it into view.
			SelectionStart = _lastSearchMatchPosition;
			SelectionEnd = _lastSearchMatchPosition + search.Length;
			ScrollCaret();
			return true;
		}

		#region Context menu event handlers
		private void WordWrapMenuOnClick(object sender, EventArgs eventArgs)
		{
			// Toggles between the same two modes the WordWrap setter uses.
			WrapMode = (WrapMode == WrapMode.None ? WrapMode.Word : WrapMode.None);
		}

		private void SelectAllMenuOnClick(object sender, EventArgs eventArgs)
		{
			if (TextLength > 0)
				SelectAll();
		}

		private void CopyMenuOnClick(object sender, EventArgs eventArgs)
		{
			if (!string.IsNullOrEmpty(SelectedText))
				Copy();
		}

		/// <summary>
		/// Runs as the menu opens: Copy is enabled only with a selection, Select All only when
		/// there is text, and Word Wrap is ticked to match the current mode.
		/// </summary>
		private void RichTextBoxContextMenuOpening(object sender, CancelEventArgs e)
		{
			_executionDataContextMenu.CopyEnabled = !string.IsNullOrEmpty(SelectedText);
			_executionDataContextMenu.SelectAllEnabled = TextLength > 0;
			_executionDataContextMenu.WordWrapChecked = WrapMode == WrapMode.Word;
		}
		#endregion
	}
}
