/*
 * A read-only rich text box for showing output. AddText appends runs with optional italic,
 * underline or bold, and the context menu offers copy, select all and a word wrap toggle.
 * SearchText steps through matches up or down, keeping its place in LastSearchEndIndex,
 * CurrentSearchStopIndex, LastSearchDirection and a found flag that narrow each next Find range.
 * After a miss it wraps to the whole text, but only if the previous search found a match.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Images;

namespace HttpMaster.Windows
{
  internal sealed class AppRichTextBox : RichTextBox
  {

    #region Private Fields
    /// <summary>
    /// True when the previous SearchText found a match; it gates both wrap-around and the range
    /// change on a direction switch.
    /// </summary>
    private bool _textFoundPreviously;
    private readonly ToolStripMenuItem _copyMenu;
    private readonly ToolStripMenuItem _selectAllMenu;
    private readonly ToolStripMenuItem _wordWrapMenu;
    #endregion


    #region Public Properties

    /// <summary>
    /// Start and end of the next Find range; an end of -1 searches to the end of the text.
    /// </summary>
    public int LastSearchEndIndex { get; set; }
    public int CurrentSearchStopIndex { get; set; }
    public GlobalValues.SearchDirectionEnum LastSearchDirection;

    #endregion

    #region Constructor

    public AppRichTextBox()
    {

      _copyMenu = new ToolStripMenuItem { ShortcutKeys = Keys.Control | Keys.C, Text = FormStrings.copy, Image = Icons.GetImageFromResourceIcon("copy") };
      _selectAllMenu = new ToolStripMenuItem { ShortcutKeys = Keys.Control | Keys.A, Text = FormStrings.selectAll, Image = Icons.GetImageFromResourceIcon("selectAll") };
      _wordWrapMenu = new ToolStripMenuItem {  Text = FormStrings.wordWrap};


      _copyMenu.Click += CopyMenuOnClick;
      _selectAllMenu.Click += SelectAllMenuOnClick;
      _wordWrapMenu.Click += WordWrapMenuOnClick;

      var contextMenuStrip = new ContextMenuStrip();
      contextMenuStrip.Items.AddRange(new ToolStripItem[] {
          _copyMenu,
          new ToolStripSeparator { Text = "-" },
          _selectAllMenu,
          new ToolStripSeparator {Text = "-"},_wordWrapMenu
        });

      // Enabled and checked states are refreshed each time the menu opens.
      contextMenuStrip.Opening += RichTextBoxContextMenuOpening;
      ContextMenuStrip = contextMenuStrip;
      BorderStyle = BorderStyle.None;
      ReadOnly = true;
      BackColor = SystemColors.Window;

      DetectUrls = false;
      HideSelection = false;
      WordWrap = false;
      // Keeps the current size and changes only the family.
      Font = new Font("Tahoma", Font.Size);
    }


    private void WordWrapMenuOnClick(object sender, EventArgs eventArgs)
    {
      WordWrap = !WordWrap;
    }

    private void SelectAllMenuOnClick(object sender, EventArgs eventArgs)
    {
      if (TextLength > 0)
      {
        SelectAll();
      }
    }

    private void CopyMenuOnClick(object sender, EventArgs eventArgs)
    {
      if (SelectionLength > 0)
      {
        Clipboard.SetText(SelectedText);
      }
    }

    #endregion

    #region Public methods
    public void AddText(string value, bool italic = false, bool underline = false, bool bold = false)
    {
      // The caret moves to the end before setting SelectionFont, so AppendText uses that font; the
      // unstyled branch resets to Regular so a previous style does not carry over.
      SelectionStart = TextLength;
      SelectionLength = value.Length;
      if (underline | italic | bold)
      {
        SelectionFont = new Font(Font, (
          (underline ? FontStyle.Underline : FontStyle.Regular)
        | (bold ? FontStyle.Bold : FontStyle.Regular)
        | (italic ? FontStyle.Italic : FontStyle.Regular)));
      }
      else
      {
        SelectionFont = new Font(Font, FontStyle.Regular);
      }
      AppendText(value);
    }

    public bool SearchText(string search, GlobalValues.SearchDirectionEnum searchDirection)
    {
      // Up searches use Reverse.
      var flags = searchDirection == GlobalValues.SearchDirectionEnum.Down ? RichTextBoxFinds.None : RichTextBoxFinds.Reverse;
      // On a direction switch after a match, the range is rebuilt around the last match. For "ab"
      // matched going up at 10, going down starts at 12; matched going down with the end at 12,
      // going up stops at 10.
      if (LastSearchDirection != GlobalValues.SearchDirectionEnum.None && LastSearchDirection != searchDirection && _textFoundPreviously)
      {
        if (searchDirection == GlobalValues.SearchDirectionEnum.Down)
        {
          LastSearchEndIndex = CurrentSearchStopIndex + search.Length;
          CurrentSearchStopIndex = -1;
        }
        else if (searchDirection == GlobalValues.SearchDirectionEnum.Up)
        {
          CurrentSearchStopIndex = LastSearchEndIndex - search.Length;
          LastSearchEndIndex = 0;
        }
      }

      // Find returns the match index or -1.
      var searchIndex = Find(search, LastSearchEndIndex, CurrentSearchStopIndex, flags);
      if (searchIndex == -1 && _textFoundPreviously)
      {
        //We only want to wrap search text if the user has searched at least once. This prevents wrap from happening when
        //there are no matches but the user wants to change the search direction
        searchIndex = Find(search, 0, -1, flags);
      }

      //No matches found
      if (searchIndex == -1)
      {
        // A miss resets the range, so the next search scans the whole text.
        _textFoundPreviously = false;
        LastSearchEndIndex = 0;
        CurrentSearchStopIndex = -1;
        return false;
      }

      _textFoundPreviously = true;

      // Going down, the next search starts after the match (match at 20, length 3 → 23); going up,
      // the next reverse search stops at the match start.
      if (searchDirection == GlobalValues.SearchDirectionEnum.Down)
      {
        LastSearchEndIndex = searchIndex + search.Length;
        CurrentSearchStopIndex = -1;
      }
      else if (searchDirection == GlobalValues.SearchDirectionEnum.Up)
      {
        LastSearchEndIndex = 0;
        CurrentSearchStopIndex = searchIndex;
      }



      // The direction is recorded only after a match.
      LastSearchDirection = searchDirection;
      return true;

    }

    #endregion

    #region Private Methods
    private void RichTextBoxContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      _copyMenu.Enabled = SelectionLength > 0;
      _selectAllMenu.Enabled = TextLength > 0;
      _wordWrapMenu.Checked = WordWrap;
    }

    #endregion
  }
}
