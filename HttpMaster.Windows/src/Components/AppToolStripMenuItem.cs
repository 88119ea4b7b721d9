/*
 * Menu item that shows the wait cursor while its MenuClickEvent handlers run, then raises the
 * standard click through the base class. For an entry without sub-items, it first closes the whole
 * menu tree. It also handles an entry that disables itself from its own handler. The
 * designer-visible Requires*, DefaultItem, SkipSubMenus and CanHaveOpenExecution flags all default
 * to false and are only stored here; this class never reads them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace HttpMaster.Windows.Components;

internal class AppToolStripMenuItem : ToolStripMenuItem
{
    public event EventHandler MenuClickEvent;

    protected override void OnClick(EventArgs e)
    {
        try
        {
            Cursor.Current = Cursors.WaitCursor;
            // Windows closes the menu before the click; Mono closes it in base.OnClick, after the
            // handlers (their dialogs showed over it), and only for an entry still enabled then.
            if (!HasDropDownItems)
            {
                // Walks up OwnerItem to the top-most entry. It then closes the drop-down that owns
                // that entry (a context menu) or, for an entry sitting on a menu strip, that
                // entry's own drop-down.
                ToolStripItem topItem = this;
                while (topItem.OwnerItem != null)
                    topItem = topItem.OwnerItem;
                (topItem.Owner as ToolStripDropDown ?? (topItem as ToolStripDropDownItem)?.DropDown)?.Close(ToolStripDropDownCloseReason.ItemClicked);
            }

            // Captured before the handlers run, so a change they make to Enabled can be detected
            // afterwards.
            var enabled = Enabled;
            MenuClickEvent?.Invoke(this, e);

            // An entry that its own handler has just disabled (Close, Close All) stays enabled
            // through its click, so Mono ends the menu too.
            if (enabled && !Enabled)
            {
                // Re-enabled only for the base call and disabled again straight after, so the
                // disabled state set by the handler is what remains.
                Enabled = true;
                base.OnClick(e);
                Enabled = false;
            }
            else
            {
                base.OnClick(e);
            }
        }
        finally { Cursor.Current = Cursors.Default; }
    }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool RequiresProject { get; set; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool RequiresSelectedMainTab { get; set; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool RequiresOpenedItem { get; set; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool RequiresOpenedDirtyItem { get; set; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool RequiresSelectedItem { get; set; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool RequiresSingleSelectedItem { get; set; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool DefaultItem { get; set; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool RequiresProjectItems { get; set; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool RequiresDirtyTabs { get; set; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool SkipSubMenus { get; set; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool RequiresSavedProject { get; set; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool RequiresExecutionGroups { get; set; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool RequiresMultipleSelectedItems { get; set; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool CanHaveOpenExecution { get; set; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool RequiresProxy { get; set; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool RequiresDisplayGroups { get; set; }
}
