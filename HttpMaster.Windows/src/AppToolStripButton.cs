/*
 * Shows the wait cursor while ButtonClickEvent subscribers and the base click handling run, and
 * restores the default cursor in finally even when a handler throws.
 */
using System;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    internal class AppToolStripButton : ToolStripButton
    {
        public event EventHandler ButtonClickEvent;

        protected override void OnClick(EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (this.ButtonClickEvent != null)
                {
                    this.ButtonClickEvent(this, e);
                }
                base.OnClick(e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
