/*
 * Edits the execution groups of a project held by the inherited _projectManager. It covers adding,
 * cloning, renaming, deleting and reordering groups, and it edits each group's items, their order,
 * condition and monitored item. ClonedProject and ProjectItems must be set before FillData, which
 * lists the groups. Load then reselects the group that was used last. Choosing a group runs
 * FillGroupItems, which refills the item list and ends in RefreshActions to set the buttons, count
 * and condition controls. Every edit goes to _projectManager first, the item list is rebuilt from
 * the group, and then EnableSave is called. OkClick checks names and monitored items before
 * accepting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Controls;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows;

/// <summary>
/// Execution groups of a cloned project: add, clone, rename, delete and reorder groups; add,
/// remove and reorder a group's items and set the condition (and the monitored item) of each.
/// The sibling of ManageDisplayGroupsForm.
/// </summary>
public class ManageExecutionGroupsForm : ManageGroupsForm
{
    private ListValuesControl executionGroupsControl;
    private ThemedTableLayoutPanel tableLayoutPanel;
    private ThemedPanel requestItemPanel;
    private ThemedToolStrip itemsToolStrip;
    private AppToolStripButton addRequestItemButton;
    private AppToolStripButton deleteRequestItemButton;
    private AppToolStripButton moveUpButton;
    private AppToolStripButton moveDownButton;
    private ToolStripLabel itemCountToolStripLabel;
    private ThemedListView requestItemListView;
    private ThemedPanel conditionPanel;
    private ThemedLabel conditionLabel;
    private ThemedComboBox conditionComboBox;
    private ThemedLabel monitoredItemLabel;
    private ThemedComboBox monitoredItemComboBox;

    /// <summary>
    /// List index of the group whose id matches AppData.LastSelectedExecutionGroup, found by
    /// FillData and selected on Load. It stays null when no group matches.
    /// </summary>
    private int? _lastSelectedGroupItem;
    /// <summary>
    /// True while RefreshActions loads the condition controls, so their SelectedIndexChanged
    /// handlers don't write the displayed values back to the project.
    /// </summary>
    private bool _fillingCondition;

    /// <summary>
    /// Raised with the file name when an execution started here is saved.
    /// </summary>
    public event EventHandler<string> SaveExecutionData;

    public ManageExecutionGroupsForm()
    {
        InitializeComponent();

        addRequestItemButton.Image = Icons.GetImageFromResourceIcon("add");
        deleteRequestItemButton.Image = Icons.GetImageFromResourceIcon("delete");
        moveUpButton.Image = Icons.GetImageFromResourceIcon("moveUp");
        moveDownButton.Image = Icons.GetImageFromResourceIcon("moveDown");

        executionGroupsControl.HideShowInfoButton = true;
        executionGroupsControl.HideShowUsage = true;
        executionGroupsControl.EnableItemReorder = true;
        executionGroupsControl.ShowDownButton = true;
        executionGroupsControl.ShowUpButton = true;

        conditionComboBox.DataSource = GlobalValues.ExecutionConditionTypes;
        conditionComboBox.ValueMember = "Id";
        conditionComboBox.DisplayMember = "Name";
    }

    /// <summary>
    /// Passes through to _projectManager, which every lookup and edit in this form goes through.
    /// </summary>
    public Project ClonedProject
    {
        get => _projectManager.CurrentProject;
        set => _projectManager.CurrentProject = value;
    }

    public IList<ProjectItem> ProjectItems
    {
        get => _projectManager.ProjectItems;
        set => _projectManager.ProjectItems = value;
    }

    /// <summary>
    /// Adds the groups in project order without selecting them. For example, with groups A, B and C
    /// and B used last, _lastSelectedGroupItem becomes 1.
    /// </summary>
    public void FillData()
    {
        var i = 0;
        foreach (var group in ClonedProject.ExecutionGroups)
        {
            executionGroupsControl.AddItem(group.Id, group.Name, false);
            if (string.Compare(group.Id, AppData.LastSelectedExecutionGroup, StringComparison.OrdinalIgnoreCase) == 0)
                _lastSelectedGroupItem = i;
            i++;
        }
    }

    /// <summary>
    /// The checks run in order, and the first failure shows its message and returns, which keeps
    /// the dialog open. UpdateAfterSave runs only once both checks pass.
    /// </summary>
    protected override void OkClick()
    {
        var nonUniqueName = _projectManager.GetFirstDuplicateExecutionGroupName();
        if (!string.IsNullOrEmpty(nonUniqueName))
        {
            MessageBox.Show(string.Format(Messages.nonUniqueNames, FormStrings.executionGroups.ToLowerInvariant(), nonUniqueName), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        // An item whose condition watches another item needs that item, earlier in its group.
        var (error, itemName, groupName) = _projectManager.IsExecutionGroupValid();
        if (error != GlobalValues.ExecutionGroupErrorEnum.NoError)
        {
            // ItemIsEmpty gets its own message, and any other error gets the
            // invalid-monitored-item message.
            var message = error == GlobalValues.ExecutionGroupErrorEnum.ItemIsEmpty ? Messages.noMonitoredItemError : Messages.invalidMonitoredItemError;
            MessageBox.Show($"{message}{Environment.NewLine}{groupName}: {itemName}", "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        _projectManager.UpdateAfterSave();
        DialogResult = DialogResult.OK;
    }

    private ExecutionGroup GetSelectedGroup()
    {
        // The group is looked up by the id kept in the selected row's Tag. The method returns null
        // when no group row is selected.
        return executionGroupsControl.ItemsSelected ? _projectManager.GetExecutionGroup(executionGroupsControl.SelectedItem.Tag.ToString()) : null;
    }

    private string GetItemName(string itemId)
    {
        // Returns an empty string when the id is not among ProjectItems.
        return ProjectItems.FirstOrDefault(x => string.Compare(x.Id, itemId, StringComparison.OrdinalIgnoreCase) == 0)?.Name ?? string.Empty;
    }

    /// <summary>
    /// Lists the group's items in their execution order, with condition and monitored item.
    /// </summary>
    private void FillGroupItems(int? selectIndex)
    {
        var group = GetSelectedGroup();
        try
        {
            requestItemListView.BeginUpdate();
            requestItemListView.Items.Clear();
            if (group == null)
                return;

            foreach (var groupItem in group.ExecutionItems)
            {
                // A condition id that is not in ExecutionConditionTypes shows an empty Condition
                // column.
                var condition = GlobalValues.ExecutionConditionTypes.FirstOrDefault(x => x.Id == groupItem.Condition);
                var row = new ThemedListViewItem { Text = GetItemName(groupItem.Id), Tag = groupItem.Id };
                row.SubItems.Add(condition?.Name ?? string.Empty);
                row.SubItems.Add(string.IsNullOrEmpty(groupItem.MonitoredItem) ? string.Empty : GetItemName(groupItem.MonitoredItem));
                requestItemListView.Items.Add(row);
            }

            if (selectIndex.HasValue && requestItemListView.Items.Count > 0)
                requestItemListView.Items[Math.Min(selectIndex.Value, requestItemListView.Items.Count - 1)].Selected = true;
        }
        finally
        {
            requestItemListView.EndUpdate();
            // Also after the return for no group (a click beside the groups), so the item buttons,
            // count and condition no longer act on the group shown before.
            RefreshActions();
        }
    }

    /// <summary>
    /// Maps the selected row's index straight to ExecutionItems. This holds because FillGroupItems
    /// lists the items in that order and the list allows only one selected row.
    /// </summary>
    private ExecutionGroupItem GetSelectedGroupItem()
    {
        var group = GetSelectedGroup();
        if (group == null || requestItemListView.SelectedItems.Count == 0)
            return null;
        return group.ExecutionItems[requestItemListView.SelectedItems[0].Index];
    }

    private void RefreshActions()
    {
        var group = GetSelectedGroup();
        var groupItem = GetSelectedGroupItem();
        itemsToolStrip.Enabled = group != null;
        deleteRequestItemButton.Enabled = groupItem != null;
        // A move is offered only when the target index stays inside the list, so MoveItem never
        // receives an out-of-range step.
        moveUpButton.Enabled = groupItem != null && requestItemListView.SelectedItems[0].Index > 0;
        moveDownButton.Enabled = groupItem != null && requestItemListView.SelectedItems[0].Index < requestItemListView.Items.Count - 1;
        itemCountToolStripLabel.Text = group == null ? string.Empty : string.Format(FormStrings.itemCount, requestItemListView.Items.Count.ToString("N0", CultureInfo.CurrentCulture));

        // The condition of the selected item; the monitored item is one of the other items.
        try
        {
            _fillingCondition = true;
            conditionPanel.Enabled = groupItem != null;
            // Cleared on every call so the choices always come from the group currently shown.
            monitoredItemComboBox.Items.Clear();
            if (groupItem == null)
                return;

            conditionComboBox.SelectedValue = groupItem.Condition;
            // Leaves out the item itself, so an item can never be offered as its own monitored
            // item.
            foreach (var other in group.ExecutionItems.Where(x => !ReferenceEquals(x, groupItem)))
                monitoredItemComboBox.Items.Add(new BasicItem { Id = other.Id, Name = GetItemName(other.Id) });
            monitoredItemComboBox.DisplayMember = "Name";
            // Comes out null, and the combo box blank, when the item has no monitored item or it
            // is no longer among the group's other items.
            monitoredItemComboBox.SelectedItem = monitoredItemComboBox.Items.Cast<BasicItem>().FirstOrDefault(x => string.Compare(x.Id, groupItem.MonitoredItem, StringComparison.OrdinalIgnoreCase) == 0);
            // The monitored item can be picked only for conditions that _projectManager says need
            // one.
            monitoredItemComboBox.Enabled = _projectManager.IsMonitoredItemRequired(groupItem.Condition);
        }
        finally
        {
            _fillingCondition = false;
        }
    }

    private void executionGroupsControl_SelectedIndexChangedList(object sender, EventArgs e)
    {
        // Shows the new group with its first item selected. The group id is stored in AppData so
        // the next opening of the form reselects it.
        FillGroupItems(0);
        if (executionGroupsControl.ItemsSelected)
            AppData.LastSelectedExecutionGroup = executionGroupsControl.SelectedItem.Tag.ToString();
    }

    private void executionGroupsControl_AddClick(object sender, EventArgs e)
    {
        // A new id and a default name are generated first, then the group is added to the project
        // and to the list.
        var name = _projectManager.GetNewDynamicDataDefaultName("group", GlobalValues.DynamicDataTypeEnum.ExecutionGroup);
        var id = _projectManager.GetNewItemId();

        _projectManager.AddDefaultExecutionGroup(id, name);
        executionGroupsControl.AddItem(id, name, true);
        EnableSave();
    }

    private void executionGroupsControl_CloneClick(object sender, EventArgs e)
    {
        // Clones the selected group. The clone is added to the project's group list here and then
        // shown in the list.
        var clone = _projectManager.CloneExecutionGroup(GetSelectedGroup());
        ClonedProject.ExecutionGroups.Add(clone);
        executionGroupsControl.AddItem(clone.Id, clone.Name, true);
        EnableSave();
    }

    private void executionGroupsControl_DeleteClick(object sender, EventArgs e)
    {
        DeleteExecutionGroup(executionGroupsControl.SelectedItem.Tag.ToString(), executionGroupsControl);
        // Refilled because the group whose items were shown has been deleted.
        FillGroupItems(0);
        EnableSave();
    }

    private void executionGroupsControl_AfterLabelEditList(object sender, LabelEditEventArgs e)
    {
        // An empty label or the same text leaves the name as it was.
        if (string.IsNullOrEmpty(e.Label) || e.Label.Equals(executionGroupsControl.Items[e.Item].Text, StringComparison.CurrentCulture))
            return;

        // Renames by the id of the selected row, which is the one being edited.
        _projectManager.RenameExecutionGroup(executionGroupsControl.SelectedItem.Tag.ToString(), e.Label);
        EnableSave();
    }

    private void executionGroupsControl_ReorderItem(object sender, ListViewReorderItemEventArgs e)
    {
        // Moves the group in the project from the event's start index to its end index, so the
        // project order matches the list.
        _projectManager.ReorderExecutionGroup(executionGroupsControl.SelectedItem.Tag.ToString(), e.StartIndex, e.EndIndex);
        EnableSave();
    }

    private void executionGroupsControl_ShowUnusedClick(object sender, EventArgs e)
    {
        HandleUnusedGroups(executionGroupsControl, GlobalValues.DynamicDataTypeEnum.ExecutionGroup, false);
    }

    private void executionGroupsControl_DeleteUnusedClick(object sender, EventArgs e)
    {
        HandleUnusedGroups(executionGroupsControl, GlobalValues.DynamicDataTypeEnum.ExecutionGroup, true);
        // Refilled because deleting unused groups can remove the group being shown.
        FillGroupItems(0);
    }

    private void addRequestItemButton_ButtonClickEvent(object sender, EventArgs e)
    {
        using var form = new AddItemsForm();
        form.HeaderTitle = TextManager.GetFormHeaderTitle(form.Name);
        // The dialog offers only the items that _projectManager reports as available for this
        // group. Cancelling leaves the group unchanged.
        form.Items = _projectManager.GetProjectItemsAvailableForExecutionGroup(GetSelectedGroup().Id);
        form.FillData();
        if (form.ShowDialog() != DialogResult.OK)
            return;

        _projectManager.AddItemsToExecutionGroup(GetSelectedGroup().Id, form.CheckedItemIds);
        // Passes the row count from before the refill, which is the index just past the old items.
        FillGroupItems(requestItemListView.Items.Count);
        EnableSave();
    }

    private void deleteRequestItemButton_ButtonClickEvent(object sender, EventArgs e)
    {
        var group = GetSelectedGroup();
        var groupItem = GetSelectedGroupItem();
        if (groupItem == null)
            return;

        // An item another item of the group watches cannot be removed.
        if (_projectManager.IsItemMonitored(group.Id, groupItem.Id))
        {
            MessageBox.Show(Messages.deleteMonitoredItemError, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        // Taken before the removal so the refill selects the row that moves into the same
        // position, or the new last row.
        var index = requestItemListView.SelectedItems[0].Index;
        _projectManager.RemoveItemFromExecutionGroup(group.Id, groupItem.Id, false);
        FillGroupItems(index);
        EnableSave();
    }

    /// <summary>
    /// step is -1 or +1. For example, index 2 with step -1 reorders 2 to 1 and then selects row 1,
    /// so the selection follows the item.
    /// </summary>
    private void MoveItem(int step)
    {
        var index = requestItemListView.SelectedItems[0].Index;
        _projectManager.ReorderItemInGroup(GetSelectedGroup().Id, index, index + step);
        FillGroupItems(index + step);
        EnableSave();
    }

    private void conditionComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        var groupItem = GetSelectedGroupItem();
        // SelectedValue is the Id of an ExecutionConditionTypes entry, bound through ValueMember.
        // A value that is not an int is ignored.
        if (_fillingCondition || groupItem == null || conditionComboBox.SelectedValue is not int condition)
            return;

        _projectManager.SetExecutionGroupItemCondition(GetSelectedGroup().Id, groupItem.Id, condition);
        // The refill updates the columns and, through RefreshActions, turns the monitored item
        // combo box on or off for the new condition.
        FillGroupItems(requestItemListView.SelectedItems[0].Index);
        EnableSave();
    }

    private void monitoredItemComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        var groupItem = GetSelectedGroupItem();
        if (_fillingCondition || groupItem == null || monitoredItemComboBox.SelectedItem is not BasicItem monitoredItem)
            return;

        // The monitored item is stored by id, and the refill then shows its name in the third
        // column.
        _projectManager.SetExecutionGroupItemMonitoredItem(GetSelectedGroup().Id, groupItem.Id, monitoredItem.Id);
        FillGroupItems(requestItemListView.SelectedItems[0].Index);
        EnableSave();
    }

    private void ManageExecutionGroupsForm_Load(object sender, EventArgs e)
    {
        // Selects and scrolls to the group that FillData found.
        if (_lastSelectedGroupItem.HasValue)
        {
            executionGroupsControl.SelectItem(_lastSelectedGroupItem.Value);
            executionGroupsControl.EnsureItemVisible(_lastSelectedGroupItem.Value);
        }

        executionGroupsControl.FocusList();
        // Runs even when no group was reselected, so the item tools and condition panel start in a
        // state that matches the selection.
        RefreshActions();
    }

    private void requestItemListView_Resize(object sender, EventArgs e)
    {
        // Resizes the name column whenever the list's size changes.
        AppProcedures.SetListViewColumnWidth(requestItemListView, 0);
    }

    /// <summary>
    /// Places the groups in the left column at 40% and the items in the right column at 60%.
    /// MultiSelect is false on the item list, and GetSelectedGroupItem relies on that single
    /// selection.
    /// </summary>
    private void InitializeComponent()
    {
        executionGroupsControl = new ListValuesControl();
        tableLayoutPanel = new ThemedTableLayoutPanel();
        requestItemPanel = new ThemedPanel();
        itemsToolStrip = new ThemedToolStrip();
        addRequestItemButton = new AppToolStripButton();
        deleteRequestItemButton = new AppToolStripButton();
        moveUpButton = new AppToolStripButton();
        moveDownButton = new AppToolStripButton();
        itemCountToolStripLabel = new ToolStripLabel();
        requestItemListView = new ThemedListView();
        conditionPanel = new ThemedPanel();
        conditionLabel = new ThemedLabel();
        conditionComboBox = new ThemedComboBox();
        monitoredItemLabel = new ThemedLabel();
        monitoredItemComboBox = new ThemedComboBox();
        topPanel.SuspendLayout();
        bottomPanel2.SuspendLayout();
        middlePanel.SuspendLayout();
        controlGroupBox.SuspendLayout();
        tableLayoutPanel.SuspendLayout();
        requestItemPanel.SuspendLayout();
        itemsToolStrip.SuspendLayout();
        conditionPanel.SuspendLayout();
        SuspendLayout();
        okButton.Size = new Size(88, 29);
        cancelButton.Size = new Size(88, 29);
        // execution groups
        executionGroupsControl.Dock = DockStyle.Fill;
        executionGroupsControl.HelpId = "";
        executionGroupsControl.Margin = new Padding(8, 0, 0, 0);
        executionGroupsControl.Name = "executionGroupsControl";
        executionGroupsControl.TabIndex = 0;
        executionGroupsControl.AfterLabelEditList += executionGroupsControl_AfterLabelEditList;
        executionGroupsControl.SelectedIndexChangedList += executionGroupsControl_SelectedIndexChangedList;
        executionGroupsControl.AddClick += executionGroupsControl_AddClick;
        executionGroupsControl.CloneClick += executionGroupsControl_CloneClick;
        executionGroupsControl.DeleteClick += executionGroupsControl_DeleteClick;
        executionGroupsControl.ShowUnusedClick += executionGroupsControl_ShowUnusedClick;
        executionGroupsControl.DeleteUnusedClick += executionGroupsControl_DeleteUnusedClick;
        executionGroupsControl.ReorderItem += executionGroupsControl_ReorderItem;
        // group items tool strip
        itemsToolStrip.Enabled = false;
        itemsToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        itemsToolStrip.Items.AddRange(new ToolStripItem[] { addRequestItemButton, deleteRequestItemButton, moveUpButton, moveDownButton, itemCountToolStripLabel });
        itemsToolStrip.Name = "itemsToolStrip";
        itemsToolStrip.TabStop = true;
        addRequestItemButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        addRequestItemButton.Name = "addRequestItemButton";
        addRequestItemButton.Text = "Add items to the group";
        addRequestItemButton.ButtonClickEvent += addRequestItemButton_ButtonClickEvent;
        deleteRequestItemButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        deleteRequestItemButton.Name = "deleteRequestItemButton";
        deleteRequestItemButton.Text = "Remove selected item from the group";
        deleteRequestItemButton.ButtonClickEvent += deleteRequestItemButton_ButtonClickEvent;
        moveUpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        moveUpButton.Name = "moveUpButton";
        moveUpButton.Text = "Move up";
        moveUpButton.ButtonClickEvent += (s, e) => MoveItem(-1);
        moveDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        moveDownButton.Name = "moveDownButton";
        moveDownButton.Text = "Move down";
        moveDownButton.ButtonClickEvent += (s, e) => MoveItem(1);
        itemCountToolStripLabel.Alignment = ToolStripItemAlignment.Right;
        itemCountToolStripLabel.Name = "itemCountToolStripLabel";
        // group items: name, condition, monitored item
        requestItemListView.Columns.Add(new AppColumnHeader { Text = FormStrings.nameHeader, Width = 220 });
        requestItemListView.Columns.Add(new AppColumnHeader { Text = "Condition", Width = 220 });
        requestItemListView.Columns.Add(new AppColumnHeader { Text = "Monitored item", Width = 160 });
        requestItemListView.Dock = DockStyle.Fill;
        requestItemListView.FullRowSelect = true;
        requestItemListView.HideSelection = false;
        requestItemListView.MultiSelect = false;
        requestItemListView.Name = "requestItemListView";
        requestItemListView.TabIndex = 1;
        requestItemListView.View = View.Details;
        requestItemListView.SelectedIndexChanged += (s, e) => RefreshActions();
        // condition of the selected item
        conditionLabel.AutoSize = true;
        conditionLabel.Location = new Point(0, 12);
        conditionLabel.Text = "Condition:";
        conditionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        conditionComboBox.Location = new Point(110, 8);
        conditionComboBox.Name = "conditionComboBox";
        conditionComboBox.Size = new Size(300, 23);
        conditionComboBox.SelectedIndexChanged += conditionComboBox_SelectedIndexChanged;
        monitoredItemLabel.AutoSize = true;
        monitoredItemLabel.Location = new Point(0, 44);
        monitoredItemLabel.Text = "Monitored item:";
        monitoredItemComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        monitoredItemComboBox.Location = new Point(110, 40);
        monitoredItemComboBox.Name = "monitoredItemComboBox";
        monitoredItemComboBox.Size = new Size(300, 23);
        monitoredItemComboBox.SelectedIndexChanged += monitoredItemComboBox_SelectedIndexChanged;
        conditionPanel.Controls.AddRange(new Control[] { conditionLabel, conditionComboBox, monitoredItemLabel, monitoredItemComboBox });
        conditionPanel.Dock = DockStyle.Bottom;
        conditionPanel.Enabled = false;
        conditionPanel.Height = 72;
        conditionPanel.Name = "conditionPanel";
        requestItemPanel.Controls.Add(requestItemListView);
        requestItemPanel.Controls.Add(conditionPanel);
        requestItemPanel.Controls.Add(itemsToolStrip);
        requestItemPanel.Dock = DockStyle.Fill;
        requestItemPanel.Margin = new Padding(8, 0, 8, 0);
        requestItemPanel.Name = "requestItemPanel";
        requestItemPanel.TabIndex = 1;
        tableLayoutPanel.ColumnCount = 2;
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        tableLayoutPanel.Controls.Add(executionGroupsControl, 0, 0);
        tableLayoutPanel.Controls.Add(requestItemPanel, 1, 0);
        tableLayoutPanel.Dock = DockStyle.Fill;
        tableLayoutPanel.Name = "tableLayoutPanel";
        tableLayoutPanel.RowCount = 1;
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        controlGroupBox.Controls.Add(tableLayoutPanel);
        AutoScaleDimensions = new SizeF(7F, 15F);
        ClientSize = new Size(1031, 648);
        MaximizeBox = true;
        Name = "ManageExecutionGroupsForm";
        Text = "Manage Execution Groups";
        Load += ManageExecutionGroupsForm_Load;
        conditionPanel.ResumeLayout(false);
        conditionPanel.PerformLayout();
        itemsToolStrip.ResumeLayout(false);
        itemsToolStrip.PerformLayout();
        requestItemPanel.ResumeLayout(false);
        requestItemPanel.PerformLayout();
        tableLayoutPanel.ResumeLayout(false);
        topPanel.ResumeLayout(false);
        bottomPanel2.ResumeLayout(false);
        middlePanel.ResumeLayout(false);
        controlGroupBox.ResumeLayout(false);
        ResumeLayout(false);
    }
}
