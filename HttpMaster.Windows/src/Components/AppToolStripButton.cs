/*
 * Toolbar button that shows the wait cursor while its ButtonClickEvent handlers and then the
 * standard Click run, and restores the default cursor in finally.
 */
using System;
using System.Windows.Forms;

namespace HttpMaster.Windows.Components;

internal class AppToolStripButton : ToolStripButton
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
        finally { Cursor.Current = Cursors.Default; }
    }
}
