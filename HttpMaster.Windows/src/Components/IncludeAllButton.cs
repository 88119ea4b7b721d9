using System;
using System.Windows.Forms;

namespace HttpMaster.Windows.Components;

/// <summary>
/// Toolbar button that ticks every item of its list. Started and Ended bracket the loop, so
/// listeners can ignore the per-item check events raised while it runs.
/// </summary>
internal sealed class IncludeAllButton : AppToolStripButton
{
    public event EventHandler IncludeAllStarted;
    public event EventHandler IncludeAllEnded;

    public ListView AssociatedList { get; set; }

    protected override void OnClick(EventArgs e)
    {
        IncludeAllStarted?.Invoke(this, e);
        foreach (ListViewItem listItem in AssociatedList.Items) listItem.Checked = true;
        IncludeAllEnded?.Invoke(this, e);
        base.OnClick(e);
    }
}
