/*
 * Lets the user reorder all project items, or only one group's items when GroupId is set, and
 * saves the new order. FillData loads the items sorted by ExecutionOrder into the list view and
 * selects the requested one. The Load handler only scrolls to a selection that FillData has
 * already made. Selection changes enable the move buttons, which Alt+Up and Alt+Down also trigger,
 * and a reorder enables OK. OkClick hands each item's Tag and list position to
 * ProjectManager.ManageExecutionOrder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Images;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows;

public partial class ManageExecutionOrderForm : BaseModalForm
{
public ManageExecutionOrderForm()
{
InitializeComponent();
moveDownButton.Image = Icons.GetImageFromResourceIcon("moveDown");
moveUpButton.Image = Icons.GetImageFromResourceIcon("moveUp");
}

public string GroupId { get; set; }

public void FillData(string selectedItemId)
{
var projectManager = new ProjectManager() { CurrentProject = AppData.CurrentProject };
// A null, empty or whitespace GroupId lists the whole project; otherwise only that group's items
// are listed and no group names are appended.
var isItemsOfGroup = !string.IsNullOrWhiteSpace(GroupId);
var dataList = new List<BasicItem>();
foreach (var item in (
(isItemsOfGroup ? projectManager.GetDisplayGroupItems(GroupId) : AppData.CurrentProject.ProjectItems))
.OrderBy(x => x.ExecutionOrder))
{
var groupName = string.Empty;
if (!isItemsOfGroup)
groupName = projectManager.GetDisplayGroupOfItem(item.Id)?.Name;
dataList.Add(new BasicItem {
Id = item.Id,
Name = item.Name + (string.IsNullOrWhiteSpace(groupName) ? string.Empty : " (" + groupName + ")")
});
}

var itemsWidth = projectItemsListView.Width - AppProcedures.CalculateScaledSize(25);
AppProcedures.FillItemListView(projectItemsListView, dataList, itemsWidth);
if (!string.IsNullOrWhiteSpace(selectedItemId))
{
// Matching is case-insensitive and skips items with a null Tag; an id not in the list selects
// nothing.
var selectedItem = projectItemsListView.Items.Cast<ThemedListViewItem>()
.Where(x => x.Tag != null)
.FirstOrDefault(x => string.Compare(selectedItemId, x.Tag.ToString(), StringComparison.OrdinalIgnoreCase) == 0);
if (selectedItem != null)
{
selectedItem.Selected = true;
selectedItem.Focused = true;
}
}
}

private void projectItemsListView_ReorderItem(object sender, ListViewReorderItemEventArgs e)
{
// OK becomes enabled on any reorder the list view reports.
okButton.Enabled = true;
}

private void RefreshActions()
{
// With no selection the whole toolstrip is disabled and button states are left as they were;
// otherwise Down is off on the last item and Up on the first.
mainToolStrip.Enabled = projectItemsListView.SelectedItems.Count > 0;
if (projectItemsListView.SelectedItems.Count == 0)
return;

moveDownButton.Enabled = !projectItemsListView.IsLast;
moveUpButton.Enabled = !projectItemsListView.IsFirst;
}

protected override void OkClick()
{
var projectManager = new ProjectManager();
projectManager.CurrentProject = AppData.CurrentProject;
// Each Tag maps to the item's current zero-based Index, so the on-screen order becomes the saved
// order; duplicate Tags would make ToDictionary throw.
var executionOrderItems = projectItemsListView.Items.Cast<ThemedListViewItem>()
.ToDictionary(x => x.Tag.ToString(), item => item.Index);
projectManager.ManageExecutionOrder(executionOrderItems, GroupId);
DialogResult = DialogResult.OK;
}

private void projectItemsListView_SelectedIndexChanged(object sender, EventArgs e)
{
RefreshActions();
}

private void moveDownButton_ButtonClickEvent(object sender, EventArgs e)
{
projectItemsListView.MoveItem(GlobalValues.MoveDirectionEnum.Down);
}

private void moveUpButton_ButtonClickEvent(object sender, EventArgs e)
{
projectItemsListView.MoveItem(GlobalValues.MoveDirectionEnum.Up);
}

private void projectItemsListView_KeyUp(object sender, KeyEventArgs e)
{
// Keys act only when the matching button is enabled, so they obey the same first/last limits as
// the toolbar.
if(!e.Alt)
return;

if (e.KeyCode == Keys.Down)
{
if(moveDownButton.Enabled)
moveDownButton_ButtonClickEvent(moveDownButton, new EventArgs());
}
if (e.KeyCode == Keys.Up)
{
if(moveUpButton.Enabled)
moveUpButton_ButtonClickEvent(moveUpButton, new EventArgs());
}
}

private void projectItemsListView_Resize(object sender, EventArgs e)
{
AppProcedures.SetListViewColumnWidth(projectItemsListView, 0);
}

private void ManageExecutionOrderForm_Load(object sender, EventArgs e)
{
if (projectItemsListView.SelectedItems.Count > 0)
projectItemsListView.SelectedItems[0].EnsureVisible();
}
}
