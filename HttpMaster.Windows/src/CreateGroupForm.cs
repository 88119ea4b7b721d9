/*
 * Collects a group name for a set of selected request items, then either creates a display or
 * execution group with that name or adds the items to an existing one. The caller sets
 * SelectedItems and then calls FillData with the group type before showing the form. FillData
 * reads SelectedItems to list the items and stores the type that OkClick later branches on. On OK
 * the trimmed combo text is looked up among existing groups of that type. GroupId and IsNewGroup
 * then tell the caller which group received the items and whether it was created.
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
using HttpMaster.Windows.Other;
using HttpMaster.Windows.Components;

namespace HttpMaster.Windows
{

    public class CreateGroupForm : BaseModalForm
    {

        /// <summary>
        /// Set by FillData and read by OkClick to choose the display or execution branch.
        /// </summary>
        private GlobalValues.GroupType _groupType;

        private System.ComponentModel.IContainer components;
        private ThemedComboBox groupComboBox;
        private ThemedLabel groupNameLabel;
        private ThemedListView requestItemsListView;
        private ThemedLabel groupInfoLabel;
        private ColumnHeader columnHeader1;

        public CreateGroupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills window with data
        /// </summary>
        /// <param name="groupType"></param>
        public void FillData(GlobalValues.GroupType groupType)
        {
            _groupType = groupType;

            Text = groupType == GlobalValues.GroupType.ExecutionGroup ? FormStrings.createExecutionGroupWindowTitle : FormStrings.createDisplayGroupWindowTitle;
            groupNameLabel.Text = (groupType == GlobalValues.GroupType.ExecutionGroup ? FormStrings.executionGroupName : FormStrings.displayGroupName) + ":";
            groupInfoLabel.Text = groupType == GlobalValues.GroupType.ExecutionGroup ? FormStrings.executionGroupInfo : FormStrings.displayGroupInfo;

            // Joins project items to SelectedItems by Id and lists their names in execution order;
            // for example ("b",2),("a",1) shows item a above item b. Ids with no matching project
            // item are left out.
            foreach (var name in AppData.CurrentProject.ProjectItems.Join(SelectedItems, pi => pi.Id, si => si.Item1, (pi, si) => new { pi, si }).OrderBy(x => x.si.Item2).Select(x => x.pi.Name))
                requestItemsListView.Items.Add(new ThemedListViewItem(name));

            // Existing group names of the chosen type, sorted by current culture, so picking one
            // adds the items to that group instead of creating a new one.
            foreach (var groupName in groupType == GlobalValues.GroupType.ExecutionGroup ? AppData.CurrentProject.ExecutionGroups.OrderBy(x => x.Name, StringComparer.CurrentCulture).Select(x => x.Name) : AppData.CurrentProject.DisplayGroups.OrderBy(x => x.Name, StringComparer.CurrentCulture).Select(x => x.Name))
                groupComboBox.Items.Add(groupName);

        }

        /// <summary>
        /// List of pair request item Id, execution order
        /// </summary>
        public IEnumerable<Tuple<string, int>> SelectedItems { get; set; }

        public string GroupId { get; private set; }

        public bool IsNewGroup { get; private set; }

        /// <summary>
            /// Invokes when OK button clicked
            /// </summary>
        protected override void OkClick()
        {

            var projectManager = new ProjectManager() { CurrentProject = AppData.CurrentProject };

            var groupName = groupComboBox.Text.Trim();
            // Only display group names go through this check; when it fails the dialog stays open
            // and nothing is changed.
            if (_groupType == GlobalValues.GroupType.DisplayGroup  &&  projectManager.IsDisplayGroupNameInvalid(groupName))
            {
                MessageBox.Show(string.Format(Messages.invalidName, groupName), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // When a group with this name already exists, this id is replaced by that group's id.
            var groupId = projectManager.GetNewItemId();
            if(_groupType == GlobalValues.GroupType.ExecutionGroup)
            {
                var x = projectManager.GetExecutionGroupByName(groupName);
                if (x == null)
                {
                    projectManager.AddDefaultExecutionGroup(groupId, groupName);
                    IsNewGroup = true;
                }
                else
                {
                    groupId = x.Id;
                }

                // Items are passed ordered by Item2, so the group receives them in execution
                // order.
                projectManager.AddItemsToExecutionGroup(groupId, SelectedItems.OrderBy(i => i.Item2).Select(i => i.Item1).ToList());
            }
            if(_groupType == GlobalValues.GroupType.DisplayGroup)
            {
                var x = projectManager.GetDisplayGroupByName(groupName);
                if (x == null)
                {
                    projectManager.AddDefaultDisplayGroup(groupId, groupName);
                    IsNewGroup = true;
                }
                else
                {
                    groupId = x.Id;
                }

                projectManager.AddItemsToDisplayGroup(groupId, SelectedItems.OrderBy(i => i.Item2).Select(i => i.Item1).ToList());
            }

            // GroupId is only set on this path, so it stays null if the dialog is cancelled or the
            // name is rejected.
            GroupId = groupId;
            DialogResult = DialogResult.OK;

        }

        private void executionGroupNameComboBox_TextChanged(object sender, EventArgs e)
        {
            // Disables OK whenever the name becomes empty or whitespace only.
            okButton.Enabled = !string.IsNullOrEmpty(groupComboBox.Text.Trim());
        }

        private void requestItemsListView_Resize(object sender, EventArgs e)
        {
            AppProcedures.SetListViewColumnWidth(requestItemsListView, 0, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls; the list view has a single headerless column, which the Resize
        /// handler refits through AppProcedures.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupNameLabel = new ThemedLabel();
            this.groupComboBox = new ThemedComboBox();
            this.groupInfoLabel = new ThemedLabel();
            this.requestItemsListView = new ThemedListView();
            this.columnHeader1 = new ColumnHeader();
            this.topPanel.SuspendLayout();
            this.bottomPanel2.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.controlGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new Point(606, 0);
            this.okButton.Size = new Size(87, 29);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(699, 0);
            this.cancelButton.Size = new Size(87, 29);
            // 
            // headerLabel
            // 
            this.headerLabel.Padding = new Padding(7, 0, 7, 0);
            this.headerLabel.TabIndex = 3;
            // 
            // bottomPanel2
            // 
            this.bottomPanel2.Location = new Point(0, 606);
            // 
            // middlePanel
            // 
            this.middlePanel.Size = new Size(798, 554);
            // 
            // controlGroupBox
            // 
            this.controlGroupBox.Controls.Add(this.requestItemsListView);
            this.controlGroupBox.Controls.Add(this.groupInfoLabel);
            this.controlGroupBox.Controls.Add(this.groupComboBox);
            this.controlGroupBox.Controls.Add(this.groupNameLabel);
            this.controlGroupBox.Size = new Size(798, 554);
            // 
            // bottomPanel1
            // 
            this.bottomPanel1.Location = new Point(0, 594);
            // 
            // bottomPanel3
            // 
            this.bottomPanel3.Location = new Point(0, 635);
            // 
            // buttonPanel2
            // 
            this.buttonPanel2.Location = new Point(693, 0);
            // 
            // groupNameLabel
            // 
            this.groupNameLabel.AutoSize = true;
            this.groupNameLabel.Location = new Point(12, 27);
            this.groupNameLabel.Name = "groupNameLabel";
            this.groupNameLabel.Size = new Size(99, 15);
            this.groupNameLabel.TabIndex = 0;
            this.groupNameLabel.Text = "groupNameLabel";
            // 
            // groupComboBox
            // 
            this.groupComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupComboBox.Location = new Point(171, 23);
            this.groupComboBox.Name = "groupComboBox";
            this.groupComboBox.Size = new Size(614, 23);
            this.groupComboBox.TabIndex = 0;
            this.groupComboBox.TextChanged += new EventHandler(this.executionGroupNameComboBox_TextChanged);
            // 
            // groupInfoLabel
            // 
            this.groupInfoLabel.AutoSize = true;
            this.groupInfoLabel.Location = new Point(12, 58);
            this.groupInfoLabel.Name = "groupInfoLabel";
            this.groupInfoLabel.Size = new Size(88, 15);
            this.groupInfoLabel.TabIndex = 1;
            this.groupInfoLabel.Text = "groupInfoLabel";
            // 
            // requestItemsListView
            // 
            this.requestItemsListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.requestItemsListView.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            this.requestItemsListView.HeaderStyle = ColumnHeaderStyle.None;
            this.requestItemsListView.HideSelection = true;
            this.requestItemsListView.Location = new Point(15, 81);
            this.requestItemsListView.Name = "requestItemsListView";
            this.requestItemsListView.Size = new Size(770, 460);
            this.requestItemsListView.TabIndex = 1;
            this.requestItemsListView.UseCompatibleStateImageBehavior = false;
            this.requestItemsListView.View = View.Details;
            this.requestItemsListView.MultiSelect = false;
            this.requestItemsListView.FullRowSelect = true;
            this.requestItemsListView.Resize += new EventHandler(this.requestItemsListView_Resize);
            // 
            // CreateGroupForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.ClientSize = new Size(798, 647);
            this.MaximizeBox = true;
            this.Name = "CreateGroupForm";
            this.topPanel.ResumeLayout(false);
            this.bottomPanel2.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.controlGroupBox.ResumeLayout(false);
            this.controlGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
