/*
 * Extends a themed list view with item reordering, column sorting, a selection-change event,
 * context-menu shortcuts and a scroll position that can be read and restored. Reordering runs
 * either as a drag (OnItemDrag starts it, OnDragOver sets the drop effect and drives an
 * auto-scroll timer near the edges, OnDragDrop moves the item) or through MoveItem; both raise
 * ReorderItem with the old and new index. Mouse release, key release and the SelectedItem setter
 * all go through SelectItem, which raises SelectionChange. OnColumnClick and SortManual share
 * _currentSortColumn and _sortOrder to pick the sort direction and the header icons.
 */
using HttpMaster.Global;
using HttpMaster.Windows.Other;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static HttpMaster.Global.GlobalValues;

namespace HttpMaster.Windows.Components;

internal sealed class AppListView : ThemedListView
{
    private enum ListViewMessages
    {
        /// <summary>
        /// Base value of the list-view messages.
        /// </summary>
        LVM_FIRST = 4096,

        /// <summary>
        /// Scrolls the content of a list-view control.
        /// </summary>
        LVM_SCROLL = LVM_FIRST + 20
    }

    #region Methods

    /// <summary>
    /// The ScrollBarDirection enumerator specifies the scroll bar direction.
    /// </summary>
    private enum ScrollBarDirection
    {
        SB_HORZ = 0,
        SB_VERT = 1,
        SB_CTL = 2,
        SB_BOTH = 3
    }

    /// <summary>
    /// The ScrollInfoMask enumerator specifies the options of the scroll bar.
    /// </summary>
    private enum ScrollInfoMask
    {
        SIF_RANGE = 0x1,
        SIF_PAGE = 0x2,
        SIF_POS = 0x4,
        SIF_DISABLENOSCROLL = 0x8,
        SIF_TRACKPOS = 0x16,
        SIF_ALL = (SIF_RANGE + SIF_PAGE + SIF_POS + SIF_TRACKPOS)
    }

    /// <summary>
    /// The SCROLLINFO structure contains information about the scroll bar.
    /// </summary>
    private struct SCROLLINFO
    {
        public int cbSize;
        public int fMask;
        public int nMin;
        public int nMax;
        public int nPage;
        public int nPos;
        public int nTrackPos;
    }
    #endregion

    public event EventHandler<ListViewSelectionChangeEventArgs> SelectionChange;
    public event EventHandler<ListViewReorderItemEventArgs> ReorderItem;
    public event EventHandler<int> ItemRemove;

    /// <summary>
    /// Value sent with each timer tick: 0 while the drag is in the top band of the list, 1 in the
    /// bottom band.
    /// </summary>
    private int _scrollDirection;
    private readonly Timer _verticalScrollTimer;
    private int? _currentSortColumn;
    /// <summary>
    /// Order forced by SortManual for the next OnColumnClick; cleared after every sort so later
    /// clicks toggle again.
    /// </summary>
    private string _sortOrder;
    /// <summary>
    /// First selected item as of the last SelectItem call, compared against when
    /// DisableSameItemSelectionEvent is set.
    /// </summary>
    private ThemedListViewItem _selectedItem;
    private bool _enableItemReorder;
    /// <summary>
    /// Set when OnMouseDown turns label editing off on non-Windows platforms, so that OnMouseUp
    /// turns it back on.
    /// </summary>
    private bool _labelEditAfterRelease;

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    private static extern bool GetScrollInfo(IntPtr hWnd, int nbar, ref SCROLLINFO scrollInfo);

    public AppListView()
    {
        _verticalScrollTimer = new Timer();
        _verticalScrollTimer.Tick += VerticalScrollTimerTickEventHandler;
    }

    public ThemedListViewItem SelectedItem
    {
        // Marks the item selected and runs SelectItem, so listeners get SelectionChange as they
        // would after a click; a null value throws.
        set
        {
            value.Selected = true;
            SelectItem();
        }
    }

    public bool LabelInEdit { get; set; }

    public bool DisableAutoDoubleClick { get; set; }

    [DefaultValue(false)]
    [Browsable(true)]
    public bool DisableSameItemSelectionEvent { get; set; }

    [Browsable(true)]
    public bool EnableItemReorder
    {
        get { return _enableItemReorder; }
        // Dropping is enabled together with reordering, so OnDragOver and OnDragDrop only run
        // while reordering is on.
        set
        {
            AllowDrop = value;
            _enableItemReorder = value;
        }
    }

    #region Override
    protected override void OnItemDrag(ItemDragEventArgs e)
    {
        base.OnItemDrag(e);

        // A move drag carries the first selected item, and only starts when there is another item
        // to move it past.
        if (_enableItemReorder && SelectedItems.Count > 0 && Items.Count > 1)
        {
            DoDragDrop(SelectedItems[0], DragDropEffects.Move);
        }
    }

    protected override void OnDragOver(DragEventArgs drgevent)
    {
        base.OnDragOver(drgevent);

        // The drag coordinates are in screen space; PointToClient converts them before comparing
        // with item bounds.
        var clientMousePoint = new Point(drgevent.X, drgevent.Y);

        var clientPoint = PointToClient(clientMousePoint);

        // An empty list has no top item, and nothing can be dropped on it.
        if (TopItem == null)
        {
            drgevent.Effect = DragDropEffects.None;
            _verticalScrollTimer.Enabled = false;
            return;
        }

        // Dropping is allowed only at or below the top of the first visible item, not over the
        // column headers.
        var valid = clientPoint.Y >= TopItem.Bounds.Top;

        drgevent.Effect = valid ? DragDropEffects.Move : DragDropEffects.None;
        
        // With a 16-pixel font, a pointer within 8 pixels below the top item's upper edge starts
        // scrolling up, and one within 8 pixels of the client bottom starts scrolling down.
        if (clientPoint.Y <= TopItem.Bounds.Top + Font.Height / 2)
        {
            if (clientPoint.Y >= TopItem.Bounds.Top)
            {
                _scrollDirection = 0;
                _verticalScrollTimer.Enabled = true;
                return;
            }
        }

        if (clientPoint.Y >= ClientSize.Height - Font.Height / 2)
        {
            _scrollDirection = 1;
            _verticalScrollTimer.Enabled = true;
            return;
        }

        // Outside both bands the auto-scroll stops.
        _verticalScrollTimer.Enabled = false;
    }

    protected override void OnDragLeave(EventArgs e)
    {
        base.OnDragLeave(e);
        _verticalScrollTimer.Enabled = false;
    }

    protected override void OnDragDrop(DragEventArgs drgevent)
    {
        try
        {
            BeginUpdate();
            base.OnDragDrop(drgevent);
            _verticalScrollTimer.Enabled = false;

            var clientPoint = PointToClient(new Point(drgevent.X, drgevent.Y));

            // Dropping outside any item does nothing; the early returns still reach EndUpdate
            // through finally.
            var dropIndex = GetItemAt(clientPoint.X, clientPoint.Y);

            if (dropIndex == null)
            {
                return;
            }

            var itemToDropIndex = dropIndex.Index;
            var itemToDrop = SelectedItems[0];
            var currentIndex = itemToDrop.Index;

            if (itemToDropIndex == currentIndex)
            {
                return;
            }

            // Removing first shifts later items, so the item lands after its target when dragged
            // down and before it when dragged up: item 1 dropped on item 4 ends at index 4 with
            // the target now at 3.
            Items.RemoveAt(currentIndex);
            Items.Insert(itemToDropIndex, itemToDrop);
            itemToDrop.Selected = true;
            ReorderItem?.Invoke(this, new ListViewReorderItemEventArgs { StartIndex = currentIndex, EndIndex = itemToDropIndex });
        }
        finally
        {
            EndUpdate();
        }
    }

    private void VerticalScrollTimerTickEventHandler(object sender, EventArgs e)
    {
        if (!IsDisposed)
        {
            // Message 277 goes to the list's own handle on each tick, with the direction as its
            // first parameter.
            SendMessage(Handle, 277, (IntPtr)_scrollDirection, IntPtr.Zero);
        }
    }

    protected override void OnColumnClick(ColumnClickEventArgs e)
    {
        // Every column must be an AppColumnHeader, or this cast throws InvalidCastException.
        var column = (AppColumnHeader)Columns[e.Column];
        if (string.IsNullOrEmpty(_sortOrder))
        {
            // Without a forced order, each click flips the column's order, so a column with no
            // order yet starts ascending.
            column.SortOrder = column.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
        }
        else
        {
            // A forced order of exactly "asc" sorts ascending; any other non-empty value sorts
            // descending.
            column.SortOrder = string.Compare(_sortOrder, "asc", StringComparison.Ordinal) == 0 ? SortOrder.Ascending : SortOrder.Descending;
        }

        ListViewItemSorter = new ListViewSorter(column.SortOrder, e.Column, column.SortDataType);
        Sort();

        if (SelectedItems.Count > 0)
        {
            SelectedItems[0].EnsureVisible();
        }

        // Image 1 marks an ascending column and image 2 a descending one; the previous sort column
        // loses its image below.
        column.ImageIndex = column.SortOrder == SortOrder.Ascending ? 1 : 2;

        if (_currentSortColumn.HasValue && e.Column != _currentSortColumn)
        {
            Columns[_currentSortColumn.Value].ImageIndex = -1;
            Columns[_currentSortColumn.Value].TextAlign = HorizontalAlignment.Left;
        }

        _currentSortColumn = e.Column;
        _sortOrder = string.Empty;

        base.OnColumnClick(e);
    }

    protected override void OnDoubleClick(EventArgs e)
    {
        base.OnDoubleClick(e);
        if (DisableAutoDoubleClick || SelectedItems.Count <= 0 || ContextMenuStrip == null)
        {
            return;
        }

        // Only top-level menu entries are searched, and the first AppToolStripMenuItem flagged
        // DefaultItem is clicked.
        ContextMenuStrip.Items.Cast<ToolStripItem>().OfType<AppToolStripMenuItem>().FirstOrDefault(x => x.DefaultItem)?.PerformClick();
    }

    public void PerformDoubleClick()
    {
        OnDoubleClick(new EventArgs());
    }

    internal void SortManual(string sortColumnKey, string sortOrder)
    {
        _sortOrder = sortOrder;
        // Picks the first column whose Tag text equals the key; First throws if none matches, and
        // a column with a null Tag checked before the match throws NullReferenceException.
        OnColumnClick(new ColumnClickEventArgs(Columns.Cast<ColumnHeader>().First(x => string.Compare(x.Tag.ToString(), sortColumnKey, StringComparison.Ordinal) == 0).Index));
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
        base.OnVisibleChanged(e);

        // Mono shows no column headers on a list laid out while it was hidden (the item list
        // refilled behind another tab); laying it out again as it shows brings them back.
        if (Visible)
        {
            BeginUpdate();
            EndUpdate();
        }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        // Mono begins a label edit as soon as a selected item is pressed (any button, Shift or
        // a double-click too); an edit the owner refuses then handles the release inside the
        // press, and Mono's list fails with a NullReferenceException. There the press runs with
        // label editing off, and items are renamed from the menu.
        if (LabelEdit && Environment.OSVersion.Platform != PlatformID.Win32NT)
        {
            LabelEdit = false;
            _labelEditAfterRelease = true;
        }

        base.OnMouseDown(e);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        // Label editing comes back only if OnMouseDown turned it off; a LabelEdit already on stays
        // on.
        LabelEdit |= _labelEditAfterRelease;
        _labelEditAfterRelease = false;
        base.OnMouseUp(e);
        SelectItem();
    }

    protected override void OnKeyUp(KeyEventArgs e)
    {
        base.OnKeyUp(e);
        // Releasing Shift or Control by itself raises no selection event.
        if (e.KeyData != Keys.ShiftKey && e.KeyData != Keys.ControlKey)
        {
            SelectItem();
        }
    }

    private void SelectItem()
    {
        ListViewItem selectedItem = SelectedItems.Count == 0
            ? null
            : SelectedItems[0];

        // With DisableSameItemSelectionEvent off every call raises the event; with it on, clicking
        // the already selected item again raises nothing.
        if (SelectionChange != null && (!DisableSameItemSelectionEvent || DisableSameItemSelectionEvent && selectedItem != (ListViewItem)_selectedItem))
        {
            SelectionChange.Invoke(this, new ListViewSelectionChangeEventArgs { SelectedItemsCount = SelectedItems.Count });
        }

        _selectedItem = (ThemedListViewItem)selectedItem;
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // Returns false without calling base while a label is edited, so command keys are not
        // processed during the edit. The shortcut keys of the list's context menu run its entries
        // (Mono runs only those of menus on the form).
        if (LabelInEdit)
        {
            return false;
        }

        // Only enabled top-level entries of the context menu are matched; when one matches it is
        // clicked and the key counts as handled.
        var contextMenuItem = ContextMenuStrip?.Items.OfType<ToolStripMenuItem>().FirstOrDefault(x => x.Enabled && x.ShortcutKeys == keyData);
        contextMenuItem?.PerformClick();
        return contextMenuItem != null || base.ProcessCmdKey(ref msg, keyData);
    }

    public void MoveItem(MoveDirectionEnum moveDirection)
    {
        try
        {
            BeginUpdate();
            // Needs a selected item; moving Up from index 3 reinserts it at 2 and ReorderItem
            // reports 3 and 2. IsFirst and IsLast tell whether the item already sits at an end.
            var startIndex = SelectedItems[0].Index;
            var selectedItem = SelectedItems[0];
            selectedItem.Remove();

            var endIndex = -1;

            switch (moveDirection)
            {
                case MoveDirectionEnum.Up:
                    endIndex = startIndex - 1;
                    break;
                case MoveDirectionEnum.Down:
                    endIndex = startIndex + 1;
                    break;
            }

            Items.Insert(endIndex, selectedItem);
            selectedItem.Selected = true;
            selectedItem.EnsureVisible();
            ReorderItem?.Invoke(this, new ListViewReorderItemEventArgs { StartIndex = startIndex, EndIndex = endIndex });
        }
        finally
        {
            EndUpdate();
        }
    }

    public void RemoveItem()
    {
        // Needs at least one selected item; SelectedItems[0] throws otherwise. The position is looked
        // up: between BeginUpdate and EndUpdate Mono keeps an item's Index from before a removal.
        var currentIndex = Items.IndexOf(SelectedItems[0]);
        int? newSelectedItemIndex = null;
        if (Items.Count > 1)
        {
            // The index is taken before removal: removing index 0 selects the item that moves into
            // 0, removing the last of 5 (index 4) selects 3, and removing index 2 selects the
            // former index 3. A lone item leaves nothing selected.
            newSelectedItemIndex = currentIndex == 0 ? currentIndex : currentIndex == Items.Count - 1 ? currentIndex - 1 : (int?)currentIndex; //new selected item index after removale
        }
        SelectedItems[0].Remove();

        if (newSelectedItemIndex.HasValue)
        {
            Items[newSelectedItemIndex.Value].Selected = true;
        }

        // Listeners get the position the item had before it was removed.
        ItemRemove?.Invoke(this, currentIndex);
    }

    /// <summary>
    /// Both need a selected item, as SelectedItems[0] throws otherwise.
    /// </summary>
    public bool IsFirst => SelectedItems[0].Index == 0;

    public bool IsLast => SelectedItems[0].Index == Items.Count - 1;

    #endregion

    public int GetVerticalScroll()
    {
        var scrollValue = 0;

        var scrollInfo = new SCROLLINFO();
        scrollInfo.cbSize = System.Runtime.InteropServices.Marshal.SizeOf(scrollInfo);
        scrollInfo.fMask = (int)(ScrollInfoMask.SIF_POS);
        // Returns 0 when the call fails, or where user32 has no GetScrollInfo (Mono); cbSize must
        // be set before the call.
        if (Environment.OSVersion.Platform == PlatformID.Win32NT && GetScrollInfo(Handle, (int)ScrollBarDirection.SB_VERT, ref scrollInfo))
        {
            scrollValue = scrollInfo.nPos;
        }

        return scrollValue;
    }

    public void SetVerticalScroll(int scrollValue, int? itemHeight)
    {
        var currentScrollValue = GetVerticalScroll();
        // With an item height the position is scaled by it: position 3 and height 20 give 60, and
        // a target of 100 scrolls by 40.
        currentScrollValue = itemHeight.HasValue ? itemHeight.Value * currentScrollValue : currentScrollValue;

        // The difference is sent as the vertical scroll amount, so scrollValue is an absolute
        // target in the same units as the scaled position.
        SendMessage(Handle, (int)ListViewMessages.LVM_SCROLL, IntPtr.Zero, (IntPtr)(scrollValue - currentScrollValue));
    }

    #region CheckItemOnClick
    
    [DefaultValue(false)]
    [Browsable(true)]
    public bool CheckItemOnClick { get; set; }

    protected override void OnMouseClick(MouseEventArgs e)
    {
        base.OnMouseClick(e);

        if (CheckItemOnClick && e.Button == MouseButtons.Left)
        {
            var item = GetItemAt(e.X, e.Y);

            if (item == null)
            {
                return;
            }

            // Only clicks on the label text toggle the check mark; clicks elsewhere in the item
            // are left to the default handling.
            if (item.GetBounds(ItemBoundsPortion.Label).Contains(e.Location))
            {
                item.Checked = !item.Checked;
            }
        }
    }
    #endregion
}
