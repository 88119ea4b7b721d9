/*
 * List view that adds drag-and-drop reordering with auto-scroll near the edges, column sorting
 * through ListViewSorter, a default context-menu action on double-click, and a SelectionChange
 * event raised after mouse and key input. Reorders from dragging and from MoveItem both report
 * start and end indexes through ReorderItem. Sorting keeps the current column and a pending order
 * in fields, so SortManual can force a direction before OnColumnClick runs; the pending order is
 * then cleared and later clicks toggle again. Every column is expected to be an AppColumnHeader.
 */
namespace HttpMaster.Windows
{
    #region Imports

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Global;

    #endregion

    internal sealed class AppListView : ListView
    {
        #region Private Fields

        /// <summary>
        /// Passed as wParam of the timer's message: 0 while dragging near the top edge, 1 near the
        /// bottom; set in OnDragOver.
        /// </summary>
        private int _scrollDirection;
        /// <summary>
        /// Ticks repeatedly while a drag hovers at an edge, sending one message per tick; only the
        /// drag handlers turn it on and off.
        /// </summary>
        private readonly Timer _verticalScrollTimer;
        /// <summary>
        /// Index of the column last sorted, null until the first sort; that column's image is
        /// cleared when a different column is sorted.
        /// </summary>
        private int? _currentSortColumn;
        /// <summary>
        /// Order requested by SortManual: "asc" gives ascending and any other non-empty text
        /// descending; null or empty means a click toggles the column's current order.
        /// </summary>
        private string _sortOrder;
        /// <summary>
        /// First selected item at the last SelectItem call, compared against to suppress repeat
        /// events when DisableSameItemSelectionEvent is set.
        /// </summary>
        private ListViewItem _selectedItem;

        private bool _enableItemReorder;

        #endregion

        #region Public Events

        public event EventHandler<ListViewSelectionChangeEventArgs> SelectionChange;

        public event EventHandler<ListViewReorderItemEventArgs> ReorderItem;

        #endregion

        #region AppListView

        public AppListView()
        {
            // Double buffering limits flicker while items are removed and reinserted; the timer
            // keeps its default interval and stays off until a drag reaches an edge.
            DoubleBuffered = true;

            _verticalScrollTimer = new Timer();
            _verticalScrollTimer.Tick += VerticalScrollTimerTickEventHandler;
        }

        #endregion

        #region SelectedItem

        /// <summary>
        /// Write-only: marks the item selected and runs SelectItem so SelectionChange fires just as
        /// it does for a user selection.
        /// </summary>
        public ListViewItem SelectedItem
        {
            set
            {
                value.Selected = true;
                SelectItem();
            }
        }

        #endregion

        #region LabelInEdit

        /// <summary>
        /// While true, ProcessCmdKey returns false without calling the base class, so command keys
        /// are not processed during label editing.
        /// </summary>
        public bool LabelInEdit { get; set; }

        #endregion

        #region DisableSameItemSelectionEvent

        /// <summary>
        /// When true, SelectionChange is raised only if the first selected item differs from the
        /// one stored at the previous call.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(true)]
        public bool DisableSameItemSelectionEvent { get; set; }

        #endregion

        #region ItemReorder

        /// <summary>
        /// Setting this also sets AllowDrop, since the drag-enter, drag-over and drop handlers
        /// below only run when the control accepts drops.
        /// </summary>
        [Browsable(true)]
        public bool EnableItemReorder
        {
            get { return _enableItemReorder; }
            set
            {
                AllowDrop = value;
                _enableItemReorder = value;
            }
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);

            // Starts a move drag of the whole selection; a list of one item has nowhere to move,
            // so no drag starts.
            if (_enableItemReorder && SelectedItems.Count > 0 && Items.Count > 1)
            {
                DoDragDrop(SelectedItems, DragDropEffects.Move);
            }
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);

            // Accepts only data offering the list view's selected-item collection format, which is
            // what OnItemDrag passes to DoDragDrop; other data keeps whatever effect the base
            // handler left.
            for (int i = 0; i < drgevent.Data.GetFormats().Length; i++)
            {
                if (drgevent.Data.GetFormats()[i].Equals("System.Windows.Forms.ListView+SelectedListViewItemCollection"))
                {
                    drgevent.Effect = DragDropEffects.All;
                }
            }
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);

            // The event gives screen coordinates, so they are converted to client coordinates
            // before comparing with item bounds.
            Point clientPoint = PointToClient(new Point(drgevent.X, drgevent.Y));

            // An empty list has no top item, so nothing can be dropped and auto-scroll stops.
            if (TopItem == null)
            {
                drgevent.Effect = DragDropEffects.None;
                _verticalScrollTimer.Enabled = false;
                return;
            }

            if (clientPoint.Y < TopItem.Bounds.Top)
            {
                drgevent.Effect = DragDropEffects.None;
            }
            else
            {
                drgevent.Effect = DragDropEffects.Move;
            }

            // A band half a font height tall at the top of the first visible item selects
            // direction 0, the same band above the bottom edge selects 1, and anywhere else stops
            // the timer. Example: with a 15-pixel font, integer division makes each band 7 pixels.
            if (clientPoint.Y <= TopItem.Bounds.Top + (Font.Height / 2) && clientPoint.Y >= TopItem.Bounds.Top)
            {
                _scrollDirection = 0;
                _verticalScrollTimer.Enabled = true;
            }
            else if (clientPoint.Y >= ClientSize.Height - (Font.Height / 2))
            {
                _scrollDirection = 1;
                _verticalScrollTimer.Enabled = true;
            }
            else
            {
                _verticalScrollTimer.Enabled = false;
            }
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);

            // Stops the timer so it does not keep sending messages after the drag has left the
            // control.
            _verticalScrollTimer.Enabled = false;
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            try
            {
                // Repainting is suspended while items move; the finally block calls EndUpdate on
                // every path, including the early returns.
                BeginUpdate();

                base.OnDragDrop(drgevent);

                _verticalScrollTimer.Enabled = false;

                Point clientPoint = PointToClient(new Point(drgevent.X, drgevent.Y));

                ListViewItem overItem = GetItemAt(clientPoint.X, clientPoint.Y);

                // Dropping on empty space where no item is hit changes nothing.
                if (overItem == null)
                {
                    return;
                }

                int startIndex,
                    overIndex = overItem.Index;

                // The selection is copied first because removing and reinserting items changes
                // SelectedItems during the loop.
                ListViewItem[] selectedItems = new ListViewItem[SelectedItems.Count];

                for (int i = 0; i < SelectedItems.Count; i++)
                {
                    selectedItems[i] = SelectedItems[i];
                }

                for (int i = 0; i < selectedItems.GetLength(0); i++)
                {
                    ListViewItem listItem = selectedItems[i];

                    // Dropping onto one of the dragged items ends the move there; items already
                    // moved stay where they were put.
                    if (overIndex == listItem.Index)
                    {
                        return;
                    }

                    startIndex = listItem.Index;

                    // Each item is removed and inserted at overIndex in turn. Example: dragging
                    // item 1 onto item 4 removes it, shifting old items 2..4 to 1..3, then inserts
                    // it at 4, right after the former item 4.
                    Items.RemoveAt(listItem.Index);
                    Items.Insert(overIndex, listItem);

                    // Selected again after the reinsert so the moved item stays highlighted.
                    listItem.Selected = true;

                    // One event per moved item, carrying its index before removal and the drop
                    // index.
                    if (ReorderItem != null)
                    {
                        ReorderItem(this, new ListViewReorderItemEventArgs
                                          {
                                              StartIndex = startIndex,
                                              EndIndex = overIndex
                                          });
                    }
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        private void VerticalScrollTimerTickEventHandler(object sender, EventArgs e)
        {
            // The timer can still tick after disposal, and reading Handle on a disposed control
            // throws, so the message is skipped then.
            if (!IsDisposed)
            {
                SendMessage(Handle, 0x115, (IntPtr) _scrollDirection, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Win32 SendMessage, used only to send the timer's message to this control's own window.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);

        #endregion

        #region OnColumnClick

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            // The cast throws if a column is not an AppColumnHeader.
            AppColumnHeader appColumnHeader = (AppColumnHeader)Columns[e.Column];

            // With no pending order the column toggles, so a column never sorted (SortOrder None)
            // becomes Ascending; a pending order from SortManual is applied as given.
            if (string.IsNullOrEmpty(_sortOrder))
            {
                appColumnHeader.SortOrder = appColumnHeader.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            }
            else
            {
                appColumnHeader.SortOrder = string.Compare(_sortOrder, "asc", StringComparison.Ordinal) == 0 ? SortOrder.Ascending : SortOrder.Descending;
            }

            // A new sorter is built from the column's order, index and data type each time, then
            // Sort applies it.
            ListViewItemSorter = new ListViewSorter(appColumnHeader.SortOrder, e.Column, appColumnHeader.SortDataType);

            Sort();

            // Scrolls so the first selected item is still visible after its position changed.
            if (SelectedItems.Count > 0)
            {
                SelectedItems[0].EnsureVisible();
            }

            // Image index 1 is used for ascending and 2 for descending; the previously sorted
            // column loses its image and is left-aligned.
            appColumnHeader.ImageIndex = appColumnHeader.SortOrder == SortOrder.Ascending ? 1 : 2;

            if (_currentSortColumn != null && e.Column != _currentSortColumn)
            {
                Columns[_currentSortColumn.Value].ImageIndex = -1;
                Columns[_currentSortColumn.Value].TextAlign = HorizontalAlignment.Left;
            }
            _currentSortColumn = e.Column;
            // Clearing the pending order makes the next click on a header toggle again.
            _sortOrder = string.Empty;

            base.OnColumnClick(e);
        }

        #endregion

        #region OnDoubleClick

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);

            // With something selected, runs the first AppToolStripMenuItem of the context menu
            // flagged DefaultItem, if there is one.
            if (SelectedItems.Count > 0 && ContextMenuStrip != null)
            {
                AppToolStripMenuItem toolStripMenuItem = ContextMenuStrip
                    .Items.Cast<ToolStripItem>()
                    .OfType<AppToolStripMenuItem>()
                    .FirstOrDefault(x => x.DefaultItem);

                if (toolStripMenuItem != null)
                {
                    toolStripMenuItem.PerformClick();
                }
            }
        }

        public void PerformDoubleClick()
        {
            // Lets other code trigger the same default action as a user double-click.
            OnDoubleClick(new EventArgs());
        }

        #endregion

        #region Sorting

        /// <summary>
        /// Sorts by the column whose Tag text equals sortColumnKey, forcing sortOrder instead of
        /// toggling. First throws if no column matches, and a column with a null Tag throws on
        /// ToString.
        /// </summary>
        internal void SortManual(string sortColumnKey, string sortOrder)
        {
            // Set the sort order.
            _sortOrder = sortOrder;

            // Column click event.
            OnColumnClick(new ColumnClickEventArgs(Columns.Cast<ColumnHeader>()
                     .First(x => string.Compare(x.Tag.ToString(), sortColumnKey, StringComparison.Ordinal) == 0)
                     .Index));
        }

        #endregion

        #region OnMouseUp

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Selection changes are reported after mouse and key release, when the control's
            // selection is already updated.
            SelectItem();
        }

        #endregion

        #region OnKeyUp

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // Releasing Shift or Ctrl alone raises no selection event.
            if (e.KeyData != Keys.ShiftKey && e.KeyData != Keys.ControlKey)
            {
                SelectItem();
            }
        }

        #endregion

        #region SelectItem

        private void SelectItem()
        {
            ListViewItem listViewItem = SelectedItems.Count == 0 ? null : SelectedItems[0];

            if (SelectionChange != null)
            {
                // Only the first selected item is compared, so changing other items of a
                // multi-selection counts as the same selection when suppression is on.
                if (!DisableSameItemSelectionEvent || (DisableSameItemSelectionEvent && listViewItem != _selectedItem))
                {
                    SelectionChange(this, new ListViewSelectionChangeEventArgs { SelectedItemsCount = SelectedItems.Count });
                }
            }

            // Stored even when no listener is attached, so the next comparison uses the current
            // item.
            _selectedItem = listViewItem;
        }

        #endregion

        #region ProcessCmdKey

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return !LabelInEdit && base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region MoveItem

        /// <summary>
        /// Moves the first selected item one place up or down and reports it through ReorderItem. A
        /// selection is required, and Insert throws if the new index falls outside the list,
        /// including -1 for a direction the switch does not handle.
        /// </summary>
        public void MoveItem(GlobalValues.MoveDirectionEnum moveDirection)
        {
            try
            {
                BeginUpdate();

                // The index is read before Remove because the item no longer has its list position
                // afterwards.
                int currentIndex = SelectedItems[0].Index;
                ListViewItem listViewItem = SelectedItems[0];
                SelectedItems[0].Remove();

                int newIndex = -1;
                switch (moveDirection)
                {
                    case GlobalValues.MoveDirectionEnum.Down:
                        newIndex = currentIndex + 1;
                        break;
                    case GlobalValues.MoveDirectionEnum.Up:
                        newIndex = currentIndex - 1;
                        break;
                }
                // Example: moving index 3 Down removes it, so old item 4 becomes 3, then inserts
                // it at 4, swapping it with the item that was below.
                Items.Insert(newIndex, listViewItem);
                listViewItem.Selected = true;
                listViewItem.EnsureVisible();

                if (ReorderItem != null)
                {
                    ReorderItem(this, new ListViewReorderItemEventArgs
                                        {
                                            StartIndex = currentIndex,
                                            EndIndex = newIndex
                                        });
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        #endregion
    }
}
