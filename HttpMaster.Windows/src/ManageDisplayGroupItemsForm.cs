/*
 * Lets the user move the current project's request items between display groups and saves only the
 * changes that were actually made. FillData loads the groups into the combo box and the items into
 * the list. It also records each item's current group in _itemGroups. Whenever the selection
 * changes, the combo box shows the group that the selected rows share. Picking a group in the
 * combo box rewrites _itemGroups and the Group column for every selected row. OkClick compares
 * _itemGroups with the project's current membership and applies only the items that differ.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows;

/// <summary>
/// Moves request items between the display groups of the current project: the selected items go
/// to the group chosen below the list ("Default" takes them out of every group). The moves are
/// written to the project on OK.
/// </summary>
public class ManageDisplayGroupItemsForm : BaseModalForm
{
    private ThemedListView itemsListView;
    private ThemedPanel groupPanel;
    private ThemedLabel groupLabel;
    private ThemedComboBox groupComboBox;

    // item id -> display group id (null: no group), as the user has set it
    private readonly Dictionary<string, string> _itemGroups = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Set while RefreshGroupComboBox assigns SelectedItem, so groupComboBox_SelectedIndexChanged
    /// does not treat that assignment as a user choice.
    /// </summary>
    private bool _filling;

    public ManageDisplayGroupItemsForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Set with the object initializer before FillData runs, because FillData reads it to preselect
    /// and focus that row.
    /// </summary>
    public string ItemToSelectId { get; init; }

    /// <summary>
    /// The combo box must be filled before the list, because GetGroupName looks up names among the
    /// combo box items.
    /// </summary>
    public void FillData()
    {
        var projectManager = new ProjectManager { CurrentProject = AppData.CurrentProject };
        var itemsAndGroups = projectManager.CreateDisplayGroupAndItemDictionary();

        // "Default" stands for no group, as the main list shows ungrouped items.
        groupComboBox.Items.Add(new BasicItem { Id = null, Name = GlobalValues.InvalidDisplayGroupName.First() });
        foreach (var group in AppData.CurrentProject.DisplayGroups)
            groupComboBox.Items.Add(new BasicItem { Id = group.Id, Name = group.Name });
        groupComboBox.DisplayMember = "Name";

        try
        {
            itemsListView.BeginUpdate();
            foreach (var item in AppData.CurrentProject.ProjectItems.OrderBy(x => x.Name, StringComparer.CurrentCulture))
            {
                // An item that has no entry in the dictionary keeps a null groupId, so it is
                // recorded and shown under "Default".
                itemsAndGroups.TryGetValue(item.Id, out var groupId);
                _itemGroups[item.Id] = groupId;
                var row = new ThemedListViewItem { Text = item.Name, Tag = item.Id, ImageIndex = 0 };
                row.SubItems.Add(GetGroupName(groupId));
                itemsListView.Items.Add(row);
                if (string.Compare(item.Id, ItemToSelectId, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    row.Selected = true;
                    row.Focused = true;
                }
            }
        }
        finally
        {
            itemsListView.EndUpdate();
        }

        // Runs after the preselection so the combo box and panel match the preselected row.
        RefreshGroupComboBox();
    }

    /// <summary>
    /// Uses First, so a group id that is not among the combo box items throws instead of returning
    /// a name.
    /// </summary>
    private string GetGroupName(string groupId)
    {
        return groupComboBox.Items.Cast<BasicItem>().First(x => string.Compare(x.Id, groupId, StringComparison.OrdinalIgnoreCase) == 0).Name;
    }

    /// <summary>
    /// Shows the group of the selected items when they share one.
    /// </summary>
    private void RefreshGroupComboBox()
    {
        try
        {
            _filling = true;
            // Collects the distinct group ids of the selected rows. For example, two rows in group
            // A plus one ungrouped row give two ids, so the combo box goes blank. With no rows
            // selected the list is empty and the panel is disabled.
            var selected = itemsListView.SelectedItems.Cast<ListViewItem>().Select(x => _itemGroups[x.Tag.ToString()]).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            groupPanel.Enabled = selected.Any();
            groupComboBox.SelectedItem = selected.Count == 1 ? groupComboBox.Items.Cast<BasicItem>().First(x => string.Compare(x.Id, selected[0], StringComparison.OrdinalIgnoreCase) == 0) : null;
        }
        finally
        {
            _filling = false;
        }
    }

    private void groupComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A null SelectedItem, such as the blank set for mixed selections, changes nothing.
        if (_filling || groupComboBox.SelectedItem is not BasicItem group)
            return;

        foreach (ListViewItem row in itemsListView.SelectedItems)
        {
            _itemGroups[row.Tag.ToString()] = group.Id;
            row.SubItems[1].Text = group.Name;
        }

        okButton.Enabled = true;
    }

    /// <summary>
    /// Reads the membership again instead of trusting the state from FillData, so only real
    /// differences become calls. For example, an item that was in A and is still in A is skipped.
    /// One moved from A to "Default" is removed from its group.
    /// </summary>
    protected override void OkClick()
    {
        var projectManager = new ProjectManager { CurrentProject = AppData.CurrentProject };
        var itemsAndGroups = projectManager.CreateDisplayGroupAndItemDictionary();

        foreach (var itemGroup in _itemGroups)
        {
            itemsAndGroups.TryGetValue(itemGroup.Key, out var currentGroupId);
            if (string.Compare(currentGroupId, itemGroup.Value, StringComparison.OrdinalIgnoreCase) == 0)
                continue;

            if (itemGroup.Value == null)
                projectManager.RemoveItemsFromDisplayGroup([itemGroup.Key]);
            else
                projectManager.AddItemsToDisplayGroup(itemGroup.Value, [itemGroup.Key]);
        }

        DialogResult = DialogResult.OK;
    }

    private void ManageDisplayGroupItemsForm_Load(object sender, EventArgs e)
    {
        itemsListView.Focus();
        // Scrolls the row preselected through ItemToSelectId into view.
        if (itemsListView.SelectedItems.Count > 0)
            itemsListView.SelectedItems[0].EnsureVisible();
    }

    private void InitializeComponent()
    {
        itemsListView = new ThemedListView();
        groupPanel = new ThemedPanel();
        groupLabel = new ThemedLabel();
        groupComboBox = new ThemedComboBox();
        topPanel.SuspendLayout();
        bottomPanel2.SuspendLayout();
        middlePanel.SuspendLayout();
        controlGroupBox.SuspendLayout();
        groupPanel.SuspendLayout();
        SuspendLayout();
        okButton.Size = new Size(88, 29);
        cancelButton.Size = new Size(88, 29);
        itemsListView.Columns.Add(new AppColumnHeader { Text = FormStrings.nameHeader, Width = 400 });
        itemsListView.Columns.Add(new AppColumnHeader { Text = FormStrings.displayGroups, Width = 300 });
        itemsListView.Dock = DockStyle.Fill;
        itemsListView.FullRowSelect = true;
        itemsListView.HideSelection = false;
        itemsListView.Name = "itemsListView";
        itemsListView.SmallImageList = HttpMaster.Images.ListIcons.ListImages;
        itemsListView.TabIndex = 0;
        itemsListView.View = View.Details;
        itemsListView.SelectedIndexChanged += (s, e) => RefreshGroupComboBox();
        groupLabel.AutoSize = true;
        groupLabel.Location = new Point(0, 14);
        groupLabel.Text = FormStrings.displayGroupName + ":";
        groupComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        groupComboBox.Location = new Point(160, 10);
        groupComboBox.Name = "groupComboBox";
        groupComboBox.Size = new Size(340, 23);
        groupComboBox.TabIndex = 1;
        groupComboBox.SelectedIndexChanged += groupComboBox_SelectedIndexChanged;
        groupPanel.Controls.Add(groupLabel);
        groupPanel.Controls.Add(groupComboBox);
        groupPanel.Dock = DockStyle.Bottom;
        groupPanel.Enabled = false;
        groupPanel.Height = 42;
        groupPanel.Name = "groupPanel";
        controlGroupBox.Controls.Add(itemsListView);
        controlGroupBox.Controls.Add(groupPanel);
        AutoScaleDimensions = new SizeF(7F, 15F);
        ClientSize = new Size(760, 560);
        MaximizeBox = true;
        Name = "ManageDisplayGroupItemsForm";
        Text = "Manage Display Group Items";
        Load += ManageDisplayGroupItemsForm_Load;
        groupPanel.ResumeLayout(false);
        groupPanel.PerformLayout();
        topPanel.ResumeLayout(false);
        bottomPanel2.ResumeLayout(false);
        middlePanel.ResumeLayout(false);
        controlGroupBox.ResumeLayout(false);
        ResumeLayout(false);
    }
}
