/*
 * Icon button that pops up a DynamicDataToolStrip below itself when clicked and passes on that
 * menu's define events. ActionTextBox must be set and CreateActions called before the first click;
 * otherwise the menu has no field or no entries.
 */
using System;
using HttpMaster.Texts;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

internal class DynamicDataButton : BaseButton
{
    private readonly DynamicDataToolStrip _toolStrip;
    private IActionField _actionField;

    public DynamicDataButton()
    {
        _toolStrip = new DynamicDataToolStrip();
        // Relays the menu's events; the sender passed on is the clicked menu item, not this
        // button.
        _toolStrip.DefineParameter += (sender, args) => { DefineParameter?.Invoke(sender, args); };
        _toolStrip.DefineChaining += (sender, args) => { DefineChaining?.Invoke(sender, args); };
    }

    public event EventHandler DefineParameter;
    public event EventHandler DefineChaining;

    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        SetToolTip(FormStrings.dynamicDataButton);
        SetButtonImage("dynamicData");
    }

    public IActionField ActionTextBox
    {
        set
        {
            _actionField = value;
            _toolStrip.AssociatedActionField = _actionField;
            // Keeps the field's selection visible while focus is in the menu, since an insert
            // replaces that selection.
            _actionField.HideSelected = false;
        }
    }

    public void CreateActions()
    {
        _toolStrip.CreateActions();
    }

    protected override void OnClick(EventArgs e)
    {
        // The menu opens before the base click raises Click and ButtonClickEvent.
        ShowActionMenu(_toolStrip);
        base.OnClick(e);
    }
}
