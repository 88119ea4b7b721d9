/*
 * A menu item that runs its click handling between the owning AppTabControl's BeginUpdate and
 * EndUpdate, with EndUpdate in a finally block so the lock is cleared even if a handler throws.
 */
using System;
using System.Windows.Forms;

namespace HttpMaster.Windows.Components;

/// <inheritdoc />
/// <summary>
///     Avoid the tab tool strip menu item to change tabs
/// </summary>
internal class AppTabToolStripMenuItem : AppToolStripMenuItem
{
    #region Data members

    private readonly AppTabControl _controlToLock;

    #endregion

    public AppTabToolStripMenuItem(AppTabControl controlToLock)
    {
        _controlToLock = controlToLock;
    }

    #region Protected methods

    protected override void OnClick(EventArgs e)
    {
        try
        {
            _controlToLock.BeginUpdate();
            base.OnClick(e);
        }
        finally
        {
            _controlToLock.EndUpdate();
        }
    }

    #endregion
}
