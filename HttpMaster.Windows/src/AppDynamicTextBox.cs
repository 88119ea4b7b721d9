/*
 * A text box that turns Ctrl+Space and Ctrl+Shift+Space into an OpenItemList event, carrying the
 * caret's pixel position and a data type chosen from those keys and ValidationField. ShowItemsList
 * fakes the same key presses, so code and keyboard share one path. RefreshItems rewrites braced
 * names listed in RenamedItems and keeps DisableChangeNotification set while it replaces Text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Texts;

namespace HttpMaster.Windows
{
  public class AppDynamicTextBox : TextBox
  {
    public bool ValidationField { get; set; }
    /// <summary>
    /// RefreshItems calls Any() on this list, so it must be assigned before that call.
    /// </summary>
    public List<RenamedItem> RenamedItems { get; set; }

    public event EventHandler<OpenItemListEventArgs> OpenItemList;

    /// <summary>
    /// A rename pair; IntermediateName is filled in by RefreshItems.
    /// </summary>
    public class RenamedItem
    {
      public string OriginalName { get; set; }
      public string NewName { get; set; }
      public string IntermediateName { get; set; }
    }

    public bool DisableChangeNotification { get; set; }

    /// <summary>
    /// DynamicData and DynamicDataValidation map to Ctrl+Shift+Space and every other type to
    /// Ctrl+Space, but OnKeyDown then chooses between the plain and validation variants from
    /// ValidationField, not from this argument.
    /// </summary>
    public void ShowItemsList(GlobalValues.DynamicDataTypeEnum dynamicDataType)
    {

      KeyEventArgs arg ;
      if (dynamicDataType == GlobalValues.DynamicDataTypeEnum.DynamicData || dynamicDataType == GlobalValues.DynamicDataTypeEnum.DynamicDataValidation)
      {
        arg = new KeyEventArgs(Keys.Control | Keys.Shift | Keys.Space);
      }
      else
      {
        arg = new KeyEventArgs(Keys.Space | Keys.Control);
      }
      OnKeyDown(arg);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {

      base.OnKeyDown(e);

      // Any other key gets only the base handling.
      if (!((e.Control && e.Shift && e.KeyCode == Keys.Space) || (e.Control && e.KeyCode == Keys.Space)))
      {
        return;
      }

      var dynamicDataType = ValidationField ? GlobalValues.DynamicDataTypeEnum.ValidationParameter : GlobalValues.DynamicDataTypeEnum.DynamicParameters;

      if (e.Control && e.Shift && e.KeyCode == Keys.Space)
      {
        dynamicDataType = ValidationField ? GlobalValues.DynamicDataTypeEnum.DynamicDataValidation : GlobalValues.DynamicDataTypeEnum.DynamicData;
      }

      if (OpenItemList != null)
      {
        // The position is first taken at SelectionStart; when the caret sits after the last
        // character it is rebuilt from the character before it.
        var cursorPosition = GetPositionFromCharIndex(SelectionStart);
        var xPos = cursorPosition.X;
        var yPos = cursorPosition.Y;
        // If it's the last character, append to X, else append to Y
        if (SelectionStart == Text.Length && SelectionStart != 0)
        {
          using (var graphics = CreateGraphics())
          {
            // If the previous character is not a newline, x is that character's x plus its
            // measured width, e.g. 40 + 7 = 47.
            if (string.Compare(Text.Substring(SelectionStart - 1, 1), "\n", StringComparison.OrdinalIgnoreCase) != 0)
            {
              cursorPosition = GetPositionFromCharIndex(SelectionStart - 1);
              xPos = cursorPosition.X;
              yPos = cursorPosition.Y;

              var charString = Text.Substring(SelectionStart - 1, 1);
              var stringSize = graphics.MeasureString(charString, Font);
              xPos += (int)stringSize.Width;
            }
            else
            {
              // After a trailing newline the caret is at column 0, and y is the line index times
              // the measured height of the first line, e.g. 3 × 13 = 39.
              xPos = 0;
              var linesSoFar = GetLineFromCharIndex(SelectionStart);
              yPos = (int)graphics.MeasureString(Lines[0], Font).Height * linesSoFar;
            }
          }
        }

        OpenItemList(this, new OpenItemListEventArgs { CursorPosition = new Point(xPos, yPos), DynamicDataType = dynamicDataType });

      }

      // The shortcut's space is never typed into the box, even when no handler is attached.
      e.SuppressKeyPress = true;
    }
    public void RefreshItems()
    {
      if (!RenamedItems.Any())
      {
        return;
      }

      try
      {
        DisableChangeNotification = true;

        var textBuffer = Text;
        // Step 1 - Change to a unique name
        foreach (var renamedItem in RenamedItems)
        {
          // Renaming in two passes stops chained renames: swapping A→B and B→A in one pass would
          // turn both into A. Each name first becomes a new GUID, which the second pass replaces
          // with NewName.
          renamedItem.IntermediateName = Guid.NewGuid().ToString();
          // Regex.Escape makes the braced name match literally, and the match ignores case.
          textBuffer = Regex.Replace(textBuffer, Regex.Escape("{" + renamedItem.OriginalName + "}"), "{" + renamedItem.IntermediateName + "}", RegexOptions.IgnoreCase);
        }

        foreach (var renamedItem in RenamedItems)
        {
          textBuffer = Regex.Replace(textBuffer, Regex.Escape("{" + renamedItem.IntermediateName + "}"), "{" + renamedItem.NewName + "}", RegexOptions.IgnoreCase);
        }

        Text = textBuffer;
      }
      finally
      {
        // The flag is cleared even if a replacement throws.
        DisableChangeNotification = false;
      }
    }
  }
}
