/*
 * Edits a project's display groups in a dialog: the left list holds the groups and the right list
 * shows the request items in the selected group. FillData loads the group names and remembers
 * where the group stored in AppData.LastSelectedDisplayGroup sits, and the Load handler then
 * selects it and can start a rename. Each add, delete, rename, reorder or item change is passed to
 * _projectManager and followed by EnableSave. Selecting a group writes its id back to AppData and
 * rebuilds the right list through FillGroupItems, while RefreshActions keeps its toolbar and item
 * count in step. OkClick checks group names before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Images;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Controls;
using HttpMaster.Windows.Other;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;

namespace HttpMaster.Windows
{
    public class ManageDisplayGroupsForm : ManageGroupsForm
    {
        private IContainer components;
        private ThemedToolStrip itemsToolStrip;
        private ListValuesControl displayGroupsControl;
        private AppToolStripButton addRequestItemButton;
        private AppToolStripButton deleteRequestItemButton;
        private ThemedTableLayoutPanel tableLayoutPanel1;
        private ThemedPanel requestItemPanel;
        private ThemedListView requestItemListView;
        private ColumnHeader columnHeader1;
        private ToolStripLabel itemCountToolStripLabel;

        public ManageDisplayGroupsForm()
        {
            InitializeComponent();

            addRequestItemButton.Image = Icons.GetImageFromResourceIcon("add");
            deleteRequestItemButton.Image = Icons.GetImageFromResourceIcon("delete");

            displayGroupsControl.HideShowInfoButton = true;
            displayGroupsControl.HideShowUsage = true;
            displayGroupsControl.HideCloneButton = true;

            displayGroupsControl.EnableItemReorder = true;
            displayGroupsControl.ShowDownButton = true;
            displayGroupsControl.ShowUpButton = true;
        }

        /// <summary>
        /// Forwards to _projectManager, so setting it replaces the project that every handler here
        /// edits; it must be set before FillData reads DisplayGroups.
        /// </summary>
        public Project ClonedProject
        {
            get => _projectManager.CurrentProject;
            set => _projectManager.CurrentProject = value;
        }

        /// <summary>
        /// Also forwarded; FillGroupItems resolves a group's item ids against this list.
        /// </summary>
        public IList<ProjectItem> ProjectItems
        {
            get => _projectManager.ProjectItems;
            set => _projectManager.ProjectItems = value;
        }

        /// <summary>
        /// Position in the group list of the group whose id matches the remembered one; it stays
        /// null when none matches, and the Load handler reads it.
        /// </summary>
        private int? _lastSelectedGroupItem;
        /// <summary>
        /// Set by FillData and read by the Load handler to start a label edit once the form is
        /// shown.
        /// </summary>
        private bool _rename;

        /// <summary>
        /// Must run before the form loads. It returns early on null or empty groups, leaving
        /// _rename false, so a rename request does nothing when there are no groups. Ids are
        /// matched ignoring case, and if two groups matched, the later one wins: matches at 1 and 3
        /// leave 3.
        /// </summary>
        public void FillData(bool rename)
        {
            var groups = ClonedProject.DisplayGroups;

            if (groups == null || !groups.Any())
                return;

            _rename = rename;

            var i = 0;

            foreach (var group in ClonedProject.DisplayGroups)
            {
                displayGroupsControl.AddItem(group.Id, group.Name, false);

                if (!string.IsNullOrEmpty(AppData.LastSelectedDisplayGroup) &&
                    string.Compare(group.Id, AppData.LastSelectedDisplayGroup, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    _lastSelectedGroupItem = i;
                }

                i++;
            }
        }

        /// <summary>
        /// The group id comes from the selected item's Tag, so the moved item is expected to be the
        /// selected one while StartIndex and EndIndex give the move.
        /// </summary>
        private void displayGroupsControl_ReorderItem(object sender, ListViewReorderItemEventArgs e)
        {
            _projectManager.ReorderDisplayGroup(displayGroupsControl.SelectedItem.Tag.ToString(), e.StartIndex, e.EndIndex);
            EnableSave();
        }

        /// <summary>
        /// Setting DialogResult to None keeps the dialog open so the name can be corrected.
        /// Duplicates are checked before invalid names, so only the first problem found is
        /// reported, and UpdateAfterSave runs only once both checks pass.
        /// </summary>
        protected override void OkClick()
        {
            var nonUniqueName = _projectManager.GetFirstDuplicateDisplayGroupName();

            if (!string.IsNullOrEmpty(nonUniqueName))
            {
                MessageBox.Show(string.Format(Messages.nonUniqueNames, FormStrings.displayGroups.ToLowerInvariant(), nonUniqueName), "HttpMaster",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                DialogResult = DialogResult.None;
                return;
            }

            var invalidName = _projectManager.GetFirstInvalidDisplayGroupName();

            if (!string.IsNullOrEmpty(invalidName))
            {
                MessageBox.Show(string.Format(Messages.invalidName, invalidName), "HttpMaster",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                DialogResult = DialogResult.None;
                return;
            }

            _projectManager.UpdateAfterSave();

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The group is created in the project before it is added to the list under the same id, so
        /// the list item's Tag and the project agree.
        /// </summary>
        private void displayGroupsControl_AddClick(object sender, EventArgs e)
        {
            var name = _projectManager.GetNewDynamicDataDefaultName("group", GlobalValues.DynamicDataTypeEnum.DisplayGroup);
            var id = _projectManager.GetNewItemId();

            _projectManager.AddDefaultDisplayGroup(id, name);
            displayGroupsControl.AddItem(id, name, true);

            EnableSave();
        }

        private void displayGroupsControl_DeleteClick(object sender, EventArgs e)
        {
            DeleteDisplayGroup(displayGroupsControl.SelectedItem.Tag.ToString(), displayGroupsControl);
            EnableSave();
        }

        /// <summary>
        /// Skips empty labels (a cancelled edit gives a null Label) and unchanged names. The
        /// comparison is case-sensitive, so changing only the letter case still counts as a rename.
        /// </summary>
        private void displayGroupsControl_AfterLabelEditList(object sender, LabelEditEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Label) ||
               e.Label.Equals(displayGroupsControl.Items[e.Item].Text, StringComparison.CurrentCulture))
                return;

            _projectManager.RenameDisplayGroup(displayGroupsControl.SelectedItem.Tag.ToString(), e.Label);
            EnableSave();
        }

        /// <summary>
        /// With no group selected, the toolbar is disabled and the count cleared, and
        /// FillGroupItems(null) empties the right list and returns before RefreshActions, so the
        /// count stays blank.
        /// </summary>
        private void displayGroupsControl_SelectedIndexChangedList(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                itemsToolStrip.Enabled = displayGroupsControl.ItemsSelected;
                itemCountToolStripLabel.Text = string.Empty;

                var group = displayGroupsControl.ItemsSelected ? GetSelectedGroup() : null;

                FillGroupItems(group);

                if (displayGroupsControl.ItemsSelected)
                {
                    // Stored so that FillData can find and reselect this group when the dialog is
                    // filled again.
                    AppData.LastSelectedDisplayGroup = group.Id;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Clears the list, then looks up each of the group's ids among the project items ignoring
        /// case, drops ids with no match and sorts by name in the current culture. For a null group
        /// it returns right after clearing; the finally still pairs EndUpdate with BeginUpdate.
        /// </summary>
        private void FillGroupItems(DisplayGroup displayGroup)
        {
            try
            {
                requestItemListView.BeginUpdate();
                requestItemListView.Items.Clear();

                if (displayGroup == null)
                    return;

                var items = displayGroup?.RequestItems;

                if (items != null && items.Any())
                {
                    var list = new List<GroupRequestItem>();

                    foreach (var groupItem in items)
                    {
                        // A linear search for each id, so the work grows with the group's size
                        // times the number of project items.
                        var item = _projectManager.ProjectItems.FirstOrDefault(x => string.Compare(x.Id, groupItem, StringComparison.OrdinalIgnoreCase) == 0);

                        if (item != null)
                        {
                            list.Add(new GroupRequestItem { Id = item.Id, Name = item.Name });
                        }
                    }

                    list = list.OrderBy(x => x.Name, StringComparer.CurrentCulture).ToList();

                    requestItemListView.Items.AddRange(list.Select(x => new ThemedListViewItem
                    {
                        Text = x.Name,
                        Tag = x.Id
                    }).ToArray());
                }

                RefreshActions();
            }
            finally
            {
                requestItemListView.EndUpdate();
            }
        }

        /// <summary>
        /// The dialog lists only the items the project manager offers for a display group. On OK
        /// the checked ids are added to the selected group, and the group is fetched again so the
        /// right list shows the new items sorted.
        /// </summary>
        private void addRequestItemButton_ButtonClickEvent(object sender, EventArgs e)
        {
            using var f = new AddItemsForm();
            f.HeaderTitle = TextManager.GetFormHeaderTitle(f.Name);
            f.Items = _projectManager.GetProjectItemsAvailableForDisplayGroup();
            f.FillData();

            if (f.ShowDialog() != DialogResult.OK)
                return;

            _projectManager.AddItemsToDisplayGroup(displayGroupsControl.SelectedItem.Tag.ToString(), f.CheckedItemIds);

            var group = GetSelectedGroup();

            FillGroupItems(group);
            EnableSave();
        }

        /// <summary>
        /// Dereferences SelectedItem, so callers reach it only while a group is selected.
        /// </summary>
        private DisplayGroup GetSelectedGroup()
        {
            return _projectManager.GetDisplayGroup(displayGroupsControl.SelectedItem.Tag.ToString());
        }

        private void ManageDisplayGroupsForm_Load(object sender, EventArgs e)
        {
            // Runs after FillData. It selects and scrolls to the remembered group, then starts a
            // label edit when rename was requested, after the dialog has shown and taken focus (its
            // activation ends an edit begun before).
            if (_lastSelectedGroupItem.HasValue)
            {
                displayGroupsControl.SelectItem(_lastSelectedGroupItem.Value);
                displayGroupsControl.EnsureItemVisible(_lastSelectedGroupItem.Value);
            }

            displayGroupsControl.FocusList();

            if (_rename)
            {
                // BeginInvoke defers EditItem until the Shown handler has returned.
                Shown += (o, args) => BeginInvoke(new Action(displayGroupsControl.EditItem));
            }
        }

        /// <summary>
        /// Removes the item from the project first, then from the list, and then selects a
        /// neighbour.
        /// </summary>
        private void deleteRequestItemButton_ButtonClickEvent(object sender, EventArgs e)
        {
            var groupId = displayGroupsControl.SelectedItem.Tag.ToString();
            // MultiSelect is false, so SelectedItems[0] is the single selected item; the button is
            // enabled and the Delete key acts only when one exists.
            var requestItemId = requestItemListView.SelectedItems[0].Tag.ToString();

            _projectManager.RemoveItemFromDisplayGroup(groupId, requestItemId);

            var index = requestItemListView.SelectedItems[0].Index;

            int? newSelectedIndex = null;

            // Three items: removing index 0 selects the new 0, removing index 2 (the last) selects
            // 1, removing index 1 selects 1, which is then the item that followed. With one item
            // nothing is selected afterwards.
            if (requestItemListView.Items.Count > 1)
            {
                // new index to be selected
                newSelectedIndex = index == 0 ? index :
                    index == requestItemListView.Items.Count - 1 ? index - 1 : index;
            }

            requestItemListView.Items.Remove(requestItemListView.SelectedItems[0]);

            if (newSelectedIndex.HasValue)
            {
                requestItemListView.Items[newSelectedIndex.Value].Selected = true;
            }

            EnableSave();
            // Runs after the removal so the count label and the delete button match the shorter
            // list.
            RefreshActions();
        }

        /// <summary>
        /// The count uses group separators, so 1234 shows as "1,234" in an English culture.
        /// </summary>
        private void RefreshActions()
        {
            itemsToolStrip.Enabled = displayGroupsControl.SelectedItem != null;
            deleteRequestItemButton.Enabled = requestItemListView.SelectedItems != null &&
                                              requestItemListView.SelectedItems.Count > 0;
            itemCountToolStripLabel.Text = string.Format(FormStrings.itemCount, requestItemListView.Items.Count.ToString("N0", CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Ctrl+N adds items only while a group is selected, which matches the state that enables
        /// the toolbar; Delete removes the selected item.
        /// </summary>
        private void requestItemListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.N && displayGroupsControl.SelectedItem != null)
                addRequestItemButton_ButtonClickEvent(sender, new EventArgs());

            if (e.KeyCode == Keys.Delete && requestItemListView.SelectedItems != null && requestItemListView.SelectedItems.Count > 0)
                deleteRequestItemButton_ButtonClickEvent(sender, e);
        }

        private void requestItemListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshActions();
        }

        /// <summary>
        /// Pairs each id with its name so items can be sorted by name before list view items are
        /// built.
        /// </summary>
        private struct GroupRequestItem
        {
            public string Id { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// Column 0 is the list's only column, and it is set again on every resize of the list.
        /// </summary>
        private void requestItemListView_Resize(object sender, EventArgs e)
        {
            AppProcedures.SetListViewColumnWidth(requestItemListView, 0, true);
        }

        /// <summary>
        /// The last argument separates listing unused groups (false) from deleting them (true);
        /// both handlers share HandleUnusedGroups.
        /// </summary>
        private void displayGroupsControl_ShowUnusedClick(object sender, EventArgs e)
        {
            HandleUnusedGroups(displayGroupsControl, GlobalValues.DynamicDataTypeEnum.DisplayGroup, false);
        }

        private void displayGroupsControl_DeleteUnusedClick(object sender, EventArgs e)
        {
            HandleUnusedGroups(displayGroupsControl, GlobalValues.DynamicDataTypeEnum.DisplayGroup, true);
        }

        /// <summary>
        /// The component container is disposed only on an explicit Dispose, and only if the
        /// designer created one.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A two-column table splits the group list and the item panel 50/50. The item toolbar and
        /// the delete button start disabled until a group and an item are selected, and the base
        /// form's panels are suspended during setup and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ManageDisplayGroupsForm));
            this.itemsToolStrip = new ThemedToolStrip();
            this.addRequestItemButton = new AppToolStripButton();
            this.deleteRequestItemButton = new AppToolStripButton();
            this.displayGroupsControl = new ListValuesControl();
            this.tableLayoutPanel1 = new ThemedTableLayoutPanel();
            this.requestItemPanel = new ThemedPanel();
            this.requestItemListView = new ThemedListView();
            this.columnHeader1 = new ColumnHeader();
            this.itemCountToolStripLabel = new ToolStripLabel();
            this.topPanel.SuspendLayout();
            this.bottomPanel2.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.controlGroupBox.SuspendLayout();
            this.itemsToolStrip.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.requestItemPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new Point(837, 0);
            this.okButton.Margin = new Padding(5, 3, 5, 3);
            this.okButton.Size = new Size(88, 29);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(931, 0);
            this.cancelButton.Margin = new Padding(5, 3, 5, 3);
            this.cancelButton.Size = new Size(88, 29);
            // 
            // topPanel
            // 
            this.topPanel.Margin = new Padding(5, 3, 5, 3);
            this.topPanel.Size = new Size(1031, 40);
            // 
            // bottomPanel2
            // 
            this.bottomPanel2.Location = new Point(0, 607);
            this.bottomPanel2.Margin = new Padding(5, 3, 5, 3);
            this.bottomPanel2.Size = new Size(1031, 29);
            // 
            // middlePanel
            // 
            this.middlePanel.Margin = new Padding(5, 3, 5, 3);
            this.middlePanel.Size = new Size(1031, 555);
            // 
            // controlGroupBox
            // 
            this.controlGroupBox.Controls.Add(this.tableLayoutPanel1);
            this.controlGroupBox.Margin = new Padding(5, 3, 5, 3);
            this.controlGroupBox.Padding = new Padding(5, 3, 5, 3);
            this.controlGroupBox.Size = new Size(1031, 555);
            // 
            // bottomPanel1
            // 
            this.bottomPanel1.Location = new Point(0, 595);
            this.bottomPanel1.Margin = new Padding(5, 3, 5, 3);
            this.bottomPanel1.Size = new Size(1031, 12);
            // 
            // bottomPanel3
            // 
            this.bottomPanel3.Location = new Point(0, 636);
            this.bottomPanel3.Margin = new Padding(5, 3, 5, 3);
            this.bottomPanel3.Size = new Size(1031, 12);
            // 
            // buttonPanel2
            // 
            this.buttonPanel2.Location = new Point(925, 0);
            this.buttonPanel2.Margin = new Padding(5, 3, 5, 3);
            // 
            // buttonPanel1
            // 
            this.buttonPanel1.Location = new Point(1019, 0);
            this.buttonPanel1.Margin = new Padding(5, 3, 5, 3);
            // 
            // helpButton
            // 
            this.helpButton.Visible = true;
            // 
            // headerLabel
            // 
            this.headerLabel.Margin = new Padding(5, 0, 5, 0);
            this.headerLabel.Padding = new Padding(7, 0, 7, 0);
            this.headerLabel.Size = new Size(1031, 40);
            // 
            // itemsToolStrip
            // 
            this.itemsToolStrip.Enabled = false;
            this.itemsToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.itemsToolStrip.Items.AddRange(new ToolStripItem[] {
                this.addRequestItemButton,
                this.deleteRequestItemButton,
                this.itemCountToolStripLabel});
            this.itemsToolStrip.Location = new Point(0, 0);
            this.itemsToolStrip.Name = "itemsToolStrip";
            this.itemsToolStrip.Size = new Size(495, 25);
            this.itemsToolStrip.TabIndex = 0;
            this.itemsToolStrip.TabStop = true;
            this.itemsToolStrip.Text = "toolStrip1";
            // 
            // addRequestItemButton
            // 
            this.addRequestItemButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.addRequestItemButton.Image = (Image)resources.GetObject("addRequestItemButton.Image");
            this.addRequestItemButton.ImageTransparentColor = Color.Magenta;
            this.addRequestItemButton.Name = "addRequestItemButton";
            this.addRequestItemButton.Size = new Size(23, 22);
            this.addRequestItemButton.Text = "Add items to the group (Ctrl+N)";
            this.addRequestItemButton.ButtonClickEvent += new EventHandler(this.addRequestItemButton_ButtonClickEvent);
            // 
            // deleteRequestItemButton
            // 
            this.deleteRequestItemButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.deleteRequestItemButton.Enabled = false;
            this.deleteRequestItemButton.Image = (Image)resources.GetObject("deleteRequestItemButton.Image");
            this.deleteRequestItemButton.ImageTransparentColor = Color.Magenta;
            this.deleteRequestItemButton.Name = "deleteRequestItemButton";
            this.deleteRequestItemButton.Size = new Size(23, 22);
            this.deleteRequestItemButton.Text = "Remove selected item from the group (Del)";
            this.deleteRequestItemButton.ButtonClickEvent += new EventHandler(this.deleteRequestItemButton_ButtonClickEvent);
            // 
            // displayGroupsControl
            // 
            this.displayGroupsControl.Dock = DockStyle.Fill;
            this.displayGroupsControl.HelpId = "";
            this.displayGroupsControl.Location = new Point(8, 0);
            this.displayGroupsControl.Margin = new Padding(8, 0, 0, 0);
            this.displayGroupsControl.Name = "displayGroupsControl";
            this.displayGroupsControl.Size = new Size(502, 549);
            this.displayGroupsControl.TabIndex = 0;
            this.displayGroupsControl.AfterLabelEditList += new EventHandler<LabelEditEventArgs>(this.displayGroupsControl_AfterLabelEditList);
            this.displayGroupsControl.SelectedIndexChangedList += new EventHandler<EventArgs>(this.displayGroupsControl_SelectedIndexChangedList);
            this.displayGroupsControl.AddClick += new EventHandler<EventArgs>(this.displayGroupsControl_AddClick);
            this.displayGroupsControl.DeleteClick += new EventHandler<EventArgs>(this.displayGroupsControl_DeleteClick);
            this.displayGroupsControl.ShowUnusedClick += new EventHandler<EventArgs>(this.displayGroupsControl_ShowUnusedClick);
            this.displayGroupsControl.DeleteUnusedClick += new EventHandler<EventArgs>(this.displayGroupsControl_DeleteUnusedClick);
            this.displayGroupsControl.ReorderItem += new EventHandler<ListViewReorderItemEventArgs>(this.displayGroupsControl_ReorderItem);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.displayGroupsControl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.requestItemPanel, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(5, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new Size(1021, 549);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // requestItemPanel
            // 
            this.requestItemPanel.Controls.Add(this.requestItemListView);
            this.requestItemPanel.Controls.Add(this.itemsToolStrip);
            this.requestItemPanel.Dock = DockStyle.Fill;
            this.requestItemPanel.Location = new Point(518, 0);
            this.requestItemPanel.Margin = new Padding(8, 0, 8, 0);
            this.requestItemPanel.Name = "requestItemPanel";
            this.requestItemPanel.Size = new Size(495, 549);
            this.requestItemPanel.TabIndex = 1;
            // 
            // requestItemListView
            // 
            this.requestItemListView.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1});
            this.requestItemListView.Dock = DockStyle.Fill;
            this.requestItemListView.FullRowSelect = true;
            this.requestItemListView.HeaderStyle = ColumnHeaderStyle.None;
            this.requestItemListView.HideSelection = false;
            this.requestItemListView.Location = new Point(0, 25);
            this.requestItemListView.Name = "requestItemListView";
            this.requestItemListView.Size = new Size(495, 524);
            this.requestItemListView.TabIndex = 2;
            this.requestItemListView.UseCompatibleStateImageBehavior = false;
            this.requestItemListView.View = View.Details;
            this.requestItemListView.MultiSelect = false;
            this.requestItemListView.SelectedIndexChanged += new EventHandler(this.requestItemListView_SelectedIndexChanged);
            this.requestItemListView.KeyDown += new KeyEventHandler(this.requestItemListView_KeyDown);
            this.requestItemListView.Resize += new EventHandler(this.requestItemListView_Resize);
            // 
            // itemCountToolStripLabel
            // 
            this.itemCountToolStripLabel.Alignment = ToolStripItemAlignment.Right;
            this.itemCountToolStripLabel.Name = "itemCountToolStripLabel";
            this.itemCountToolStripLabel.Size = new Size(0, 22);
            // 
            // ManageDisplayGroupsForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.ClientSize = new Size(1031, 648);
            this.Margin = new Padding(5, 3, 5, 3);
            this.MaximizeBox = true;
            this.Name = "ManageDisplayGroupsForm";
            this.Text = "Manage Display Groups";
            this.Load += new EventHandler(this.ManageDisplayGroupsForm_Load);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel2.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.controlGroupBox.ResumeLayout(false);
            this.itemsToolStrip.ResumeLayout(false);
            this.itemsToolStrip.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.requestItemPanel.ResumeLayout(false);
            this.requestItemPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
