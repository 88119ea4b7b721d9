/*
 * Text box in which Ctrl+Space opens a dynamic parameter list and Ctrl+Shift+Space opens a
 * chaining list, both through the OpenItemList event with a caret position in client coordinates.
 * ValidationField switches both to their validation variants. ShowDynamicDataList fakes these keys
 * so menus reach the same path. RenameItems rewrites {name} placeholders while
 * DisableChangeNotification is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

internal class DynamicDataTextBox : ActionTextBox, IDynamicActionField
{
    public bool ValidationField { get; set; }
    public List<HttpMaster.Data.RenamedDynamicDataItem> RenamedItems { get; set; }

    public event EventHandler<OpenItemListEventArgs> OpenItemList;

    public bool DisableChangeNotification { get; set; }

    public void ShowDynamicDataList(GlobalValues.DynamicDataTypeEnum dynamicDataType)
    {
        KeyEventArgs args;

        switch (dynamicDataType)
        {
            case GlobalValues.DynamicDataTypeEnum.Chaining:
            case GlobalValues.DynamicDataTypeEnum.ValidationChaining:
                args = new KeyEventArgs(Keys.Control | Keys.Shift | Keys.Space); // chaining shortcut
                break;
            default:
                args = new KeyEventArgs(Keys.Control | Keys.Space); // any other shortcut
                break;
        }

        // Called directly, OnKeyDown runs the same handling as a typed shortcut.
        OnKeyDown(args);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);
        // True for both Ctrl+Space and Ctrl+Shift+Space; the test below tells them apart.
        var wasList = DynamicDataFieldHelper.IsShortcutValid(e);
        
        if (!wasList)
        {
            return;
        }

        var dynamicDataType = ValidationField ? GlobalValues.DynamicDataTypeEnum.ValidationParameter : GlobalValues.DynamicDataTypeEnum.Parameter;

        if (e.Control && e.Shift && e.KeyCode == Keys.Space)
        {
            dynamicDataType = ValidationField
                ? GlobalValues.DynamicDataTypeEnum.ValidationChaining
                : GlobalValues.DynamicDataTypeEnum.Chaining;
        }

        if (OpenItemList != null)
        {
            var position = GetPositionFromCharIndex(SelectionStart);
            var x = position.X;
            var y = position.Y;

            // At the end of non-empty text, the caret position is worked out from the last
            // character. For "ab" with the caret at 2, x is the left edge of "b" plus the measured
            // width of "b". After a trailing newline, x is 0 and y is the caret's line index times
            // the measured height of the first line.
            if (SelectionStart == Text.Length && SelectionStart != 0)
            {
                using var g = CreateGraphics();

                if (string.Compare(
                        Text
                            .Substring(SelectionStart - 1, 1), "\n", StringComparison.OrdinalIgnoreCase) != 0)
                {
                    position = GetPositionFromCharIndex(SelectionStart - 1);
                    x = position.X;
                    y = position.Y;

                    var character = Text
                        .Substring(SelectionStart - 1, 1);

                    var charSize = g.MeasureString(character, Font);

                    x += (int)charSize.Width;
                }
                else
                {
                    x = 0;
                    var line = GetLineFromCharIndex(SelectionStart);
                    y = (int)g.MeasureString(Lines[0], Font).Height * line;
                }
            }

            OpenItemList(this,
                new OpenItemListEventArgs
                {
                    CursorPosition = new Point(x, y), DynamicDataType = dynamicDataType
                });
        }

        // Stops the space from being typed, even when nothing handles OpenItemList.
        e.SuppressKeyPress = true;
    }

    public void RenameItems()
    {
        // RenamedItems must be set; an empty list leaves the text unchanged.
        if (!RenamedItems.Any())
        {
            return;
        }

        try
        {
            // True only while Text is reassigned, and reset in finally even if the rename throws.
            DisableChangeNotification = true;

            // The helper renames in two passes through GUID names, so a swap of a to b and b to a
            // yields {b} and {a} rather than collapsing both into one name.
            Text = DynamicDataFieldHelper.RenameItems(RenamedItems, Text);
        }
        finally { DisableChangeNotification = false; }
    }
}
