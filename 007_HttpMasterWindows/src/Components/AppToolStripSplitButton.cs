using System;
using System.Windows.Forms;

namespace HttpMaster.Windows.Components;

internal class AppToolStripSplitButton : ToolStripSplitButton
{
    public event EventHandler ButtonClickEvent;

    /// <summary>
    /// Only the button part of the split button raises this. Opening the drop-down arrow does not.
    /// </summary>
    protected override void OnButtonClick(EventArgs e)
    {
        try
        {
            Cursor.Current = Cursors.WaitCursor;
            ButtonClickEvent?.Invoke(this, e);
            // This forwards to OnClick, not OnButtonClick, so calling it does not run this
            // override again.
            base.OnClick(e);
        }
        finally { Cursor.Current = Cursors.Default; }
    }
}
