/*
 * Button that shows the wait cursor while its click runs: OnClick raises ButtonClickEvent before
 * the normal Click handlers, and the finally block restores the default cursor even if a handler
 * throws.
 */
namespace HttpMaster.Windows
{
    using System;
    using System.Windows.Forms;

    internal class AppButton : Button
    {
        #region Events

        public event EventHandler ButtonClickEvent;

        #endregion

        #region OnClick

        protected override void OnClick(EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (ButtonClickEvent != null) ButtonClickEvent(this, e);

                base.OnClick(e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion
    }
}
