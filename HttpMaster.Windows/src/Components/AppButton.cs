/*
 * A button that shows the wait cursor while its click handlers run. ButtonClickEvent subscribers
 * run before the base OnClick, so they run before ordinary Click handlers. The finally block
 * restores the default cursor even if a handler throws.
 */
using System;
using System.Windows.Forms;

namespace HttpMaster.Windows.Components;

internal class AppButton : ThemedButton
{
    public event EventHandler ButtonClickEvent;

    protected override void OnClick(EventArgs e)
    {
        try
        {
            Cursor.Current = Cursors.WaitCursor;
            ButtonClickEvent?.Invoke(this, e);
            base.OnClick(e);
        }
        finally
        {
            Cursor.Current = Cursors.Default;
        }
    }
}
