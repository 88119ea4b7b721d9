/*
 * Base for flat icon buttons: 23 by 22 pixels and, once created outside the designer, transparent,
 * borderless, tab-stoppable and without text. Subclasses call the base OnCreateControl, then
 * SetToolTip and SetButtonImage. A click shows the wait cursor, raises the standard Click and then
 * ButtonClickEvent, and restores the cursor in finally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Images;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

internal class BaseButton : ThemedButton
{
    private readonly ToolTip _toolTip = new();
    
    public BaseButton()
    {
        Width = 23;
        Height = 22;
    }
    
    public event EventHandler ButtonClickEvent;

    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        if (AppProcedures.IsDesignerMode())
        {
            return;
        }

        BackColor = Color.Transparent;
        FlatStyle = FlatStyle.Flat;
        FlatAppearance.BorderSize = 0;
        TabStop = true;
        Text = string.Empty;
    }

    protected void SetToolTip(string toolTipText)
    {
        _toolTip.SetToolTip(this, toolTipText);
    }

    protected void SetButtonImage(string imageId)
    {
        Image = Icons.GetImageFromResourceIcon(imageId);
    }

    protected void ShowActionMenu(ContextMenuStrip menu)
    {
        // Opens the menu at the button's bottom-left corner, directly below it.
        var buttonLocation = new Point(0, Height);
        menu.Show(this, buttonLocation);
    }

    protected override void OnClick(EventArgs e)
    {
        try
        {
            Cursor.Current = Cursors.WaitCursor;
            base.OnClick(e);

            // With no subscriber, the click ends after the standard Click event.
            if (ButtonClickEvent == null)
            {
                return;
            }

            ButtonClickEvent(this, e);
        }
        finally { Cursor.Current = Cursors.Default; }
    }
}
