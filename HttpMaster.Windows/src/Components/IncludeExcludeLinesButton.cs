using System;
using HttpMaster.Texts;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

/// <summary>
/// Image button that opens the include/exclude lines menu for its linked field.
/// </summary>
internal class IncludeExcludeLinesButton : BaseButton
{
    private readonly IncludeExcludeToolStrip _toolStrip = new();

    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        SetToolTip(FormStrings.includeExcludeLines);
        SetButtonImage("includeExcludeLines");
    }

    /// <summary>
    /// Set-only. HideSelected is turned off so the selected lines stay visible while the menu has
    /// focus.
    /// </summary>
    public IActionField ActionTextBox
    {
        set
        {
            _toolStrip.AssociatedActionField = value;
            value.HideSelected = false;
        }
    }

    /// <summary>
    /// Must be called before the first click, otherwise the menu is empty.
    /// </summary>
    public void CreateActions()
    {
        _toolStrip.CreateActions();
    }

    protected override void OnClick(EventArgs e)
    {
        ShowActionMenu(_toolStrip);
        base.OnClick(e);
    }
}
