/*
 * Shows one page of an item's recorded executions: a URL list on top and the selected execution's
 * details below. FillUiFromData reads the parent file in the item's folder. Each row it reports
 * becomes a list entry whose Tag holds a child file name, and selecting that entry reads the child
 * file into the detail control. ItemPath, ItemId, CurrentPage and ExecutionsType must be set
 * before filling. The splitter offset is shared through AppData.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;

namespace HttpMaster.Windows
{
    public class ExecutionListControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private SplitContainer executionSplitContainer;
        private AppListView executionListView;
        private ColumnHeader urlColumn;
        private ExecutionDataControl executionDataControl;

        public string ItemId { get; set; }
        public string ItemName { get; set; }
        public string ItemPath { get; set; }
        public int ExecutionCount { get; set; }
        public int CurrentPage { get; set; }
        public GlobalValues.ExecutionsTypeEnum ExecutionsType { get; set; }
        public bool Loaded { get; set; }
        public Project ActiveProject { get; set; }

        public ExecutionListControl()
        {
            InitializeComponent();

            // The list gets its own image set here; the row images 4 and 5 index into it.
            this.executionListView.SmallImageList = new Images.Icons().ListImages;
        }

        public void FillUiFromData()
        {
            try
            {
                this.executionListView.BeginUpdate();
                this.executionListView.Items.Clear();
                this.executionDataControl.Clear();
                this.executionDataControl.OpenAsBasicButtonVisible = false;
                // The parent file sits in a folder named by the item id, e.g.
                // ItemPath\abc\abc.hmparent for ItemId abc.
                string executionMainFile = Path.Combine(Path.Combine(this.ItemPath, this.ItemId), this.ItemId + ".hmparent");
                ExecutionDataManager executionOutputManager = new ExecutionDataManager();
                // Rows arrive through ParentRowRead during the read below, so the handler must be
                // attached first; they are added inside BeginUpdate, so the list redraws once.
                executionOutputManager.ParentRowRead += this.ExecutionOutputManagerParentRowRead;
                // On a false result the user gets the missing-file message, and any rows already
                // added stay in the list.
                if (!executionOutputManager.ReadDataPageFromParentFile(executionMainFile, this.CurrentPage,
                        this.ExecutionsType))
                {
                    MessageBox.Show(Messages.workFileMissing, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                this.executionListView.EndUpdate();
            }
        }

        private void ExecutionOutputManagerParentRowRead(object sender, ParentRowReadEventArgs parentRowReadEventArgs)
        {
            this.AddItemToList(parentRowReadEventArgs.Success, parentRowReadEventArgs.Url,
                parentRowReadEventArgs.ChildFile);
        }

        private void AddItemToList(bool success, string url, string childFileName)
        {
            // URLs over 259 characters keep their first 255 and get " ..." appended, giving
            // exactly 259; e.g. a 300-character URL loses its last 45.
            if (url.Length > 259)
            {
                url = url.Substring(0, 259 - " ...".Length) + " ...";
            }
            // Image 5 marks a successful execution and image 4 a failed one.
            ListViewItem item = new ListViewItem
            {
                Text = url,
                Tag = childFileName,
                ImageIndex = success ? 5 : 4
            };
            this.executionListView.Items.Add(item);
        }

        private void executionListView_Resize(object sender, System.EventArgs e)
        {
            // Keeps the single column 25 pixels narrower than the list whenever the list resizes.
            this.executionListView.Columns[0].Width = this.executionListView.Width - 25;
        }

        private ExecutionData GetExecutionItemData()
        {
            // The child file is the first selected row's Tag plus .hmchild, in the item's folder;
            // null when the read fails, and a row must be selected.
            string childFile = Path.Combine(Path.Combine(this.ItemPath, this.ItemId), this.executionListView.SelectedItems[0].Tag + ".hmchild");
            ExecutionDataManager executionOutputManager = new ExecutionDataManager();
            return executionOutputManager.ReadDataFromChildFile(childFile) ? executionOutputManager.ExecutionData : null;
        }

        private void executionListView_SelectionChange(object sender, ListViewSelectionChangeEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The details are emptied first, so a cleared selection or an unreadable child
                // file leaves the panel blank instead of showing the previous execution.
                this.executionDataControl.ItemId = string.Empty;
                this.executionDataControl.ItemName = string.Empty;
                this.executionDataControl.ExecutionData = null;
                this.executionDataControl.Clear();
                if (this.executionListView.SelectedItems.Count == 0)
                {
                    return;
                }
                ExecutionData executionData = this.GetExecutionItemData();
                if (executionData == null)
                {
                    MessageBox.Show(Messages.workFileMissing, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                this.executionDataControl.ActiveProject = this.ActiveProject;
                this.executionDataControl.ItemId = this.ItemId;
                this.executionDataControl.ItemName = this.ItemName;
                this.executionDataControl.ExecutionData = executionData;
                this.executionDataControl.FillUiFromData();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        internal void SelectFirstItem()
        {
            if (this.executionListView.Items.Count > 0)
            {
                this.executionListView.SelectedItem = this.executionListView.Items[0];
            }
            // Loaded is set even when the list is empty.
            this.Loaded = true;
        }

        private void executionSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The offset is stored only while the split container is the active control, so moves
            // made from code while focus is elsewhere, such as SetSplitterVerticalOffset, are not
            // saved.
            if (!(this.ActiveControl is SplitContainer))
            {
                return;
            }
            AppData.ExecutionSplitterVerticalOffset = e.SplitY;
        }

        /// <summary>
        /// Applies the offset last stored by any instance; with none stored, the designer's 70
        /// stays.
        /// </summary>
        internal void SetSplitterVerticalOffset()
        {
            if (AppData.ExecutionSplitterVerticalOffset.HasValue)
            {
                this.executionSplitContainer.SplitterDistance = AppData.ExecutionSplitterVerticalOffset.Value;
            }
        }

        public bool UpperPartVisible
        {
            get { return !this.executionSplitContainer.Panel1Collapsed; }
            set { this.executionSplitContainer.Panel1Collapsed = !value; }
        }

        public bool LowerPartVisible
        {
            get { return !this.executionSplitContainer.Panel2Collapsed; }
            set { this.executionSplitContainer.Panel2Collapsed = !value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a horizontal split, with the header-less, single-select URL list in the top panel
        /// and the detail control filling the bottom panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.executionSplitContainer = new System.Windows.Forms.SplitContainer();
            this.executionListView = new HttpMaster.Windows.AppListView();
            this.urlColumn = new System.Windows.Forms.ColumnHeader();
            this.executionDataControl = new HttpMaster.Windows.ExecutionDataControl();
            ((System.ComponentModel.ISupportInitialize)(this.executionSplitContainer)).BeginInit();
            this.executionSplitContainer.Panel1.SuspendLayout();
            this.executionSplitContainer.Panel2.SuspendLayout();
            this.executionSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // executionSplitContainer
            // 
            this.executionSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.executionSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.executionSplitContainer.Name = "executionSplitContainer";
            this.executionSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // executionSplitContainer.Panel1
            // 
            this.executionSplitContainer.Panel1.Controls.Add(this.executionListView);
            // 
            // executionSplitContainer.Panel2
            // 
            this.executionSplitContainer.Panel2.Controls.Add(this.executionDataControl);
            this.executionSplitContainer.Size = new System.Drawing.Size(750, 500);
            this.executionSplitContainer.SplitterDistance = 70;
            this.executionSplitContainer.TabIndex = 0;
            this.executionSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.executionSplitContainer_SplitterMoved);
            // 
            // executionListView
            // 
            this.executionListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.urlColumn});
            this.executionListView.DisableSameItemSelectionEvent = true;
            this.executionListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.executionListView.EnableItemReorder = false;
            this.executionListView.FullRowSelect = true;
            this.executionListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.executionListView.HideSelection = false;
            this.executionListView.LabelInEdit = false;
            this.executionListView.LabelWrap = false;
            this.executionListView.Location = new System.Drawing.Point(0, 0);
            this.executionListView.MultiSelect = false;
            this.executionListView.Name = "executionListView";
            this.executionListView.ShowItemToolTips = true;
            this.executionListView.Size = new System.Drawing.Size(750, 70);
            this.executionListView.TabIndex = 0;
            this.executionListView.UseCompatibleStateImageBehavior = false;
            this.executionListView.View = System.Windows.Forms.View.Details;
            this.executionListView.SelectionChange += new System.EventHandler<HttpMaster.Windows.ListViewSelectionChangeEventArgs>(this.executionListView_SelectionChange);
            this.executionListView.Resize += new System.EventHandler(this.executionListView_Resize);
            // 
            // urlColumn
            // 
            this.urlColumn.Width = 500;
            // 
            // executionDataControl
            // 
            this.executionDataControl.ActiveProject = null;
            this.executionDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.executionDataControl.ExecutionData = null;
            this.executionDataControl.ItemId = null;
            this.executionDataControl.ItemName = null;
            this.executionDataControl.Location = new System.Drawing.Point(0, 0);
            this.executionDataControl.Name = "executionDataControl";
            this.executionDataControl.Size = new System.Drawing.Size(750, 426);
            this.executionDataControl.TabIndex = 0;
            // 
            // ExecutionListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.executionSplitContainer);
            this.Name = "ExecutionListControl";
            this.Size = new System.Drawing.Size(750, 500);
            this.executionSplitContainer.Panel1.ResumeLayout(false);
            this.executionSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.executionSplitContainer)).EndInit();
            this.executionSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
