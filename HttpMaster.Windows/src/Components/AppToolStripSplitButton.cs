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
            // This raises the standard ButtonClick event; calling the base does not run this
            // override again.
            base.OnButtonClick(e);
        }
        finally { Cursor.Current = Cursors.Default; }
    }
}
