using System;
using System.Windows.Forms;

namespace HttpMaster.Windows.Components;

/// <summary>
/// Toolbar button that clears the tick of every item of its list. Started and Ended bracket the
/// loop, so listeners can ignore the per-item check events raised while it runs.
/// </summary>
internal sealed class ExcludeAllButton : AppToolStripButton
{
    public event EventHandler ExcludeAllStarted;
    public event EventHandler ExcludeAllEnded;

    public ListView AssociatedList { get; set; }

    protected override void OnClick(EventArgs e)
    {
        ExcludeAllStarted?.Invoke(this, e);
        foreach (ListViewItem listItem in AssociatedList.Items) listItem.Checked = false;
        ExcludeAllEnded?.Invoke(this, e);
        base.OnClick(e);
    }
}
