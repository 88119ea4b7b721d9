/*
 * Shows a list of recent file paths that the user can reorder or delete before confirming.
 * FillData turns RecentItems into list rows. The toolbar buttons, Alt+arrow and Delete act on the
 * single selected row. RefreshActions keeps the move buttons in step with the selection. OkClick
 * replaces RecentItems with the rows left in the list view, in their current order.
 */
using System;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
using static HttpMaster.Global.GlobalValues;
using System.Collections.Generic;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Texts;
using HttpMaster.Images;
using HttpMaster.Global;

namespace HttpMaster.Windows;

public partial class ManageRecentItemsForm : BaseModalForm
{
    public List<string> RecentItems { get; set; }

    public RecentFileTypeEnum RecentFileType { get; set; }

    public ManageRecentItemsForm()
    {
        InitializeComponent();
        moveDownButton.Image = Icons.GetImageFromResourceIcon("moveDown");
        moveUpButton.Image = Icons.GetImageFromResourceIcon("moveUp");
        deleteButton.Image = Icons.GetImageFromResourceIcon("delete");
    }

    public void FillData()
    {
        if (RecentItems == null)
        {
            return;
        }

        // Each path serves as both the item's Id and its display Name, and RecentFileType picks
        // which of two icon indexes every row gets.
        List<BasicItem> items = [];
        foreach (string recentItemPath in RecentItems)
        {
            items.Add(new BasicItem
            {
                Id = recentItemPath,
                Name = recentItemPath
            });
        }
        var icon = RecentFileType == RecentFileTypeEnum.RequestFile ? 10 : 11;
        // The column is a scaled 25 units narrower than the list view, so it fits inside the
        // control's width.
        int columnSize = recentListView.Width - AppProcedures.CalculateScaledSize(25);
        AppProcedures.FillItemListView(recentListView, items, columnSize, icon, false, null);
    }

    protected override void OkClick()
    {
        RecentItems = [];
        foreach (ThemedListViewItem listItem in recentListView.Items)
        {
            // Each remaining row's Tag text becomes one entry, so moves and removals made in the
            // view carry into the result.
            RecentItems.Add(listItem.Tag.ToString());
        }
        DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    private void ManageListForm_Load(object sender, EventArgs e)
    {
        recentListView.Focus();
    }

    private void recentListView_ReorderItem(object sender, ListViewReorderItemEventArgs e)
    {
        okButton.Enabled = true;
    }

    private void RefreshActions()
    {
        // With no selection the whole toolbar is disabled, and the move buttons keep whatever
        // state they had last.
        orderToolStrip.Enabled = recentListView.SelectedItems.Count > 0;

        if (recentListView.SelectedItems.Count == 0) return;

        // Move down is off on the last row and move up is off on the first; for example, with 3
        // rows and row 2 selected, only move up stays enabled.
        moveDownButton.Enabled = recentListView.SelectedItems[0].Index != (recentListView.Items.Count - 1);
        moveUpButton.Enabled = recentListView.SelectedItems[0].Index != 0;
    }

    private void recentListView_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshActions();
    }

    private void moveDownButton_ButtonClickEvent(object sender, EventArgs e)
    {
        recentListView.MoveItem(MoveDirectionEnum.Down);
    }

    private void moveUpButton_ButtonClickEvent(object sender, EventArgs e)
    {
        recentListView.MoveItem(MoveDirectionEnum.Up);
    }

    private void deleteButton_ButtonClickEvent(object sender, EventArgs e)
    {
        recentListView.RemoveItem();
    }

    private void recentListView_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete && deleteButton.Enabled)
        {
            deleteButton_ButtonClickEvent(moveDownButton, new EventArgs());
            return;
        }
        // Arrow keys act only with Alt held, and Delete has already returned before this check.
        if (e.Alt == false)
        {
            return;
        }
        if (e.KeyCode == Keys.Down && moveDownButton.Enabled)
        {
            moveDownButton_ButtonClickEvent(moveDownButton, new EventArgs());
        }
        if (e.KeyCode == Keys.Up && moveUpButton.Enabled)
        {
            moveUpButton_ButtonClickEvent(moveUpButton, new EventArgs());
        }
    }

    private void recentListView_ItemRemove(object sender, int e)
    {
        okButton.Enabled = true;
    }

    private void recentListView_Resize(object sender, EventArgs e)
    {
        // Refits column 0 after each resize of the list view.
        AppProcedures.SetListViewColumnWidth(recentListView, 0, true);
    }
}
