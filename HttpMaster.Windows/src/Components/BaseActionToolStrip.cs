/*
 * Context menu tied to an action field, into which InsertText puts text at the caret or over the
 * current selection.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

internal class BaseActionToolStrip : ThemedContextMenuStrip
{
    public IActionField AssociatedActionField { get; set; }

    public void InsertText(string text)
    {
        if (!AssociatedActionField.IsFocused)
        {
            AssociatedActionField.SetFocus();
        }

        var originalStart = AssociatedActionField.SelectedStart;

        if (AssociatedActionField.SelectedLength != 0)
        {
            AssociatedActionField.ReplaceFragment(text);
        }
        else
        {
            AssociatedActionField.InsertFragment(originalStart, text);
        }

        if (AssociatedActionField.SelectedStart == originalStart)
        {
            // If the edit left the caret where it was, the caret is moved past the new text: caret
            // 5 plus "{x}" gives 8.
            AssociatedActionField.SelectedStart = AssociatedActionField.SelectedStart + text.Length;
        }
    }
}
