/*
 * Tree view with full-row selection and list icons in which, when EnableItemReorder is on, a child
 * node can be dragged to another parent. Mouse-down selects the node under the cursor, so the drag
 * started from ItemDrag carries that node as SelectedNode. DragOver allows a drop below the top
 * node and runs a timer that scrolls while the cursor is near the top or bottom edge. DragDrop
 * moves the node and raises Reorder, and the timer stops on drop and when the drag leaves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Images;

namespace HttpMaster.Windows.Components;

internal sealed class AppTreeView : ThemedTreeView
{
    /// <summary>
    /// Enabled only while a drag hovers in an edge zone; each tick scrolls one line in
    /// _scrollDirection.
    /// </summary>
    private readonly Timer _verticalScrollTimer;
    private bool _enableItemReorder;
    private int _scrollDirection;

    public event EventHandler Reorder;

    public AppTreeView()
    {
        FullRowSelect = true;
        HideSelection = false;
        ImageList = ListIcons.ListImages;

        _verticalScrollTimer = new Timer();
        _verticalScrollTimer.Tick += VerticalScrollTimerTickEventHandler;
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        // Selects on any button, so a right-click or a drag acts on the node under the cursor
        // rather than on the previous selection.
        var node = GetNodeAt(e.Location);

        if (node != null)
        {
            SelectedNode = node;
        }
    }

    [Browsable(true)]
    public bool EnableItemReorder
    {
        get => _enableItemReorder;
        set
        {
            // Drop events only arrive while AllowDrop is true, so the setter keeps it in step with
            // the flag.
            AllowDrop = value;
            _enableItemReorder = value;
        }
    }

    protected override void OnItemDrag(ItemDragEventArgs e)
    {
        base.OnItemDrag(e);

        // Root nodes have no Parent, so they are never dragged.
        if (_enableItemReorder &&
            SelectedNode != null &&
            SelectedNode.Parent != null)
        {
            DoDragDrop(SelectedNode, DragDropEffects.Move);
        }
    }

    protected override void OnDragOver(DragEventArgs drgevent)
    {
        base.OnDragOver(drgevent);

        // Calculate position of the cursor relative to this control
        var cursorScreenPoint = new Point(drgevent.X, drgevent.Y);
        // DragEventArgs carries screen coordinates, which must be converted before they are
        // compared with node bounds and the client area.
        var cursorLocation = PointToClient(cursorScreenPoint);

        // Enable drop if the cursor is below the top node
        var isBelowTopNode = cursorLocation.Y >= Nodes[0].Bounds.Top;

        // Move the item where the cursor is
        drgevent.Effect = isBelowTopNode ? DragDropEffects.Move : DragDropEffects.None;

        // fire timer while the cursor is near the top or bottom edge
        if (cursorLocation.Y <= (ClientRectangle.Top + Font.Height / 2))
        {
            _scrollDirection = GlobalValues.SB_LINEUP;
            _verticalScrollTimer.Enabled = true; // scroll up a bit
        }
        else if (cursorLocation.Y >= (ClientSize.Height - Font.Height / 2))
        {
            _scrollDirection = GlobalValues.SB_LINEDOWN;
            _verticalScrollTimer.Enabled = true; // scroll down a bit
        }
        else
        {
            _verticalScrollTimer.Enabled = false;
        }
    }

    protected override void OnDragDrop(DragEventArgs drgevent)
    {
        try
        {
            // Paired with EndUpdate in finally, so painting resumes even after the early return
            // below.
            BeginUpdate();
            base.OnDragDrop(drgevent);
            _verticalScrollTimer.Enabled = false;

            var tmpPoint = new Point(drgevent.X, drgevent.Y);
            var clientPoint = PointToClient(tmpPoint);

            var dropNode = GetNodeAt(clientPoint.X, clientPoint.Y);
            var originalNode = SelectedNode;

            // Nothing moves when no node is under the cursor, when the drop node is already the
            // dragged node's parent, or when both nodes share a parent.
            if (dropNode == null ||
                originalNode.Parent == dropNode ||
                originalNode.Parent == dropNode.Parent)
            {
                return;
            }

            Nodes.Remove(originalNode);

            // A root drop node takes the dragged node as its last child; any other drop node gets
            // it as a sibling at the end of its parent's children. For example, a child of folder
            // A dropped on a child of folder B ends up last under B.
            if (dropNode.Parent == null)
            {
                dropNode.Nodes.Add(originalNode);
            }
            else
            {
                dropNode.Parent.Nodes.Add(originalNode);
            }

            // Reselected so the moved node stays highlighted; Reorder fires only when a move
            // actually happened.
            SelectedNode = originalNode;
            Reorder?.Invoke(this, EventArgs.Empty);
        }
        finally { EndUpdate(); }
    }

    protected override void OnDragLeave(EventArgs e)
    {
        base.OnDragLeave(e);

        // disable timer if you leave the control with dragging
        _verticalScrollTimer.Enabled = false;
    }

    private void VerticalScrollTimerTickEventHandler(object sender, EventArgs e)
    {
        // Ticks that arrive after disposal are ignored.
        if (!IsDisposed)
        {
            GlobalValues.SendMessage(Handle,
                GlobalValues.WM_VSCROLL,
                _scrollDirection, IntPtr.Zero);
        }
    }
}
