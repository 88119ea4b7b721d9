/*
 * Shows the executions recorded for one item: a list in the upper pane of a split container and,
 * in the lower pane, an embedded ExecutionDataControl with the details of the selected row.
 * FillUiFromData reads one page of the item's .hmparent file. Each row the reader raises through
 * ParentRowRead becomes a list entry whose Tag holds a child file name. Selecting an entry reads
 * the matching .hmchild file and hands the result to the detail control. ItemPath, ItemId,
 * CurrentPage and ExecutionsType must be set before FillUiFromData, and ItemName and
 * ExecutionCount before a selection. Menu commands go to the detail control, and its events are
 * raised again to the owner.
 */
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
using System;
using System.IO;
using System.Windows.Forms;

namespace HttpMaster.Windows.Controls
{
    public partial class ExecutionListControl : ThemedUserControl
    {
        public event EventHandler LowerPartClosed;
        public event EventHandler UpperPartClosed;
        public event EventHandler<SetAsParameterEventArgs> SetAsParameterDisplayed;
        public event EventHandler ManageParameters;

        public ExecutionListControl()
        {
            InitializeComponent();

            // Raises the detail control's events again from this control, so owners subscribe in
            // one place; the original sender and arguments pass through unchanged.
            executionDataControl.SetAsParameterDisplayed += (s, e) => SetAsParameterDisplayed?.Invoke(s, e);
            executionDataControl.ManageParameters += (s, e) => ManageParameters?.Invoke(s, e);

            executionDataControl.InitializeTabPages(false);
            openAsBasicRequestContext.Image = Images.Icons.GetImageFromResourceIcon("basicRequest");
            saveResponseBodyContext.Image = Images.Icons.GetImageFromResourceIcon("saveResponseBody");
            createPdfReportContext.Image = Images.Icons.GetImageFromResourceIcon("export");
            // The commands start disabled because no row is selected yet; from then on the
            // selection handler turns every menu item on or off together.
            openAsBasicRequestContext.Enabled = false;
            saveResponseBodyContext.Enabled = false;
            createPdfReportContext.Enabled = false;
            // AddItemToList picks image index 5 from this list for successful rows and 4 for
            // failed ones.
            executionListView.SmallImageList = Images.ListIcons.ListImages;
        }

        public string ItemId { get; set; }
        public string ItemName { get; set; }
        public string ItemPath { get; set; }
        public int ExecutionCount { get; set; }
        public int CurrentPage { get; set; }
        public GlobalValues.ExecutionsTypeEnum ExecutionsType { get; set; }
        /// <summary>
        /// Becomes true only when SelectFirstItem runs; nothing in this class reads it.
        /// </summary>
        public bool Loaded { get; set; }
        public ExecutionData ExecutionData => executionDataControl.ExecutionData;

        /// <summary>
        /// Write-only switch: false hides the request-window entry and its separator and sets both
        /// matching flags on the detail control to false.
        /// </summary>
        public bool IsRegularExecution
        {
            set
            {
                openAsBasicRequestContext.Visible = value;
                openAsBasicSeparatorContext.Visible = value;
                executionDataControl.IsRegularExecution = value;
                executionDataControl.IsSetParameterValueAvailable = value;
            }
        }

        /// <summary>
        /// The list is cleared and the detail pane emptied before reading, and EndUpdate sits in
        /// finally so painting resumes even on the early return or an exception.
        /// </summary>
        public void FillUiFromData()
        {
            try
            {
                executionListView.BeginUpdate();
                executionListView.Items.Clear();
                executionDataControl.Clear();

                // With ItemPath "C:\w" and ItemId "abc" this gives C:\w\abc\abc.hmparent.
                var parentFile = Path.Combine(Path.Combine(ItemPath, ItemId), ItemId + ".hmparent");
                var executionOutputManager = new ExecutionDataManager();
                executionOutputManager.ParentRowRead += ExecutionOutputManagerParentRowRead;

                if (!executionOutputManager.ReadDataPageFromParentFile(parentFile, CurrentPage, ExecutionsType))
                {
                    MessageBox.Show(Messages.workFileMissing, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            finally { executionListView.EndUpdate(); }
        }

        private void ExecutionOutputManagerParentRowRead(object sender, ParentRowReadEventArgs parentRowReadEventArgs)
        {
            AddItemToList(parentRowReadEventArgs.Success, parentRowReadEventArgs.Url, parentRowReadEventArgs.ChildFile);
        }

        /// <summary>
        /// URLs longer than 259 characters keep their first 255 characters plus " ..." so the shown
        /// text is exactly 259 long, e.g. a 300-character URL loses its last 45. The Tag holds the
        /// child file name without extension.
        /// </summary>
        private void AddItemToList(bool success, string url, string childFileName)
        {
            if (url.Length > 259)
            {
                url = url.Substring(0, 259 - " ...".Length) + " ...";
            }

            var listViewItem = new ThemedListViewItem
            {
                Text = url,
                Tag = childFileName,
                ImageIndex = success ? 5 : 4
            };

            executionListView.Items.Add(listViewItem);
        }

        /// <summary>
        /// Refits column 0 on every resize, because the header is hidden and the single column
        /// holds the whole URL.
        /// </summary>
        private void executionListView_Resize(object sender, EventArgs e)
        {
            AppProcedures.SetListViewColumnWidth(executionListView, 0, true);
        }

        /// <summary>
        /// Needs at least one selected row, which the selection handler checks first. Builds
        /// ItemPath\ItemId\&lt;tag&gt;.hmchild and returns null when that file cannot be read.
        /// </summary>
        private ExecutionData GetExecutionItemData()
        {
            var childFile = Path.Combine(
                Path.Combine(ItemPath, ItemId), executionListView.SelectedItems[0].Tag + ".hmchild");
            var executionOutputManager = new ExecutionDataManager();
            return executionOutputManager.ReadDataFromChildFile(childFile) ? executionOutputManager.ExecutionData : null;
        }

        /// <summary>
        /// The detail control is reset first, so a cleared selection or a failed read leaves it
        /// empty instead of showing the previous execution. The wait cursor is restored in finally.
        /// </summary>
        private void executionListView_SelectionChange(object sender, ListViewSelectionChangeEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                executionDataControl.ItemId = string.Empty;
                executionDataControl.ItemName = string.Empty;
                executionDataControl.ExecutionData = null;
                executionDataControl.Clear();

                var selected = executionListView.SelectedItems.Count > 0;

                foreach (ToolStripItem menuItem in executionContextMenu.Items)
                {
                    menuItem.Enabled = selected;
                }

                if (!selected) { return; }

                // A failed read shows the missing-file message, leaves the detail pane empty and
                // keeps the menu items enabled.
                var executionData = GetExecutionItemData();
                if (executionData == null)
                {
                    MessageBox.Show(Messages.workFileMissing, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                executionDataControl.ItemId = ItemId;
                executionDataControl.ItemName = ItemName;
                executionDataControl.ExecutionData = executionData;
                executionDataControl.ExecutionCount = ExecutionCount;
                executionDataControl.FillUiFromData();
            }
            finally { Cursor.Current = Cursors.Default; }
        }

        /// <summary>
        /// Selects the first row, if any, through AppListView.SelectedItem; Loaded is set to true
        /// even when the list is empty.
        /// </summary>
        internal void SelectFirstItem()
        {
            if (executionListView.Items.Count > 0)
            {
                executionListView.SelectedItem = (ThemedListViewItem)executionListView.Items[0];
            }

            Loaded = true;
        }

        /// <summary>
        /// Saves the offset only when the split container is the active control and has focus,
        /// which filters out moves made while focus is elsewhere.
        /// </summary>
        private void executionSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (ActiveControl is SplitContainer && ActiveControl.Focused)
            {
                AppData.ExecutionSplitterVerticalOffset = e.SplitY;
            }
        }

        /// <summary>
        /// Restores the offset stored in the static AppData property; while it is null the
        /// designer's distance of 150 stays.
        /// </summary>
        internal void SetSplitterVerticalOffset()
        {
            if (AppData.ExecutionSplitterVerticalOffset != null)
            {
                executionSplitContainer.SplitterDistance = (int)AppData.ExecutionSplitterVerticalOffset;
            }
        }

        /// <summary>
        /// Also passes the new value to the detail control's show/hide-upper-pane button.
        /// </summary>
        public bool UpperPartVisible
        {
            get { return !executionSplitContainer.Panel1Collapsed; }
            set
            {
                var newValue = value;
                executionSplitContainer.Panel1Collapsed = !newValue;
                executionDataControl.SetShowHideUpperPaneButton(newValue);
            }
        }

        public bool LowerPartVisible
        {
            get { return !executionSplitContainer.Panel2Collapsed; }
            set
            {
                var newValue = value;
                executionSplitContainer.Panel2Collapsed = !newValue;
                executionDataControl.SetShowHideUpperPaneButton(newValue);
            }
        }

        /// <summary>
        /// Double-clicking a selected row runs the same handler as the "Open in Request Window"
        /// menu entry.
        /// </summary>
        private void executionListView_DoubleClick(object sender, EventArgs e)
        {
            if (executionListView.SelectedItems.Count > 0)
            {
                openAsBasicRequestContext.PerformClick();
            }
        }

        /// <summary>
        /// Like the other two commands, acts on the execution the detail control currently holds,
        /// not on the list item.
        /// </summary>
        private void openAsBasicRequestContext_MenuClickEvent(object sender, EventArgs e)
        {
            executionDataControl.OpenAsBasicRequest();
        }

        private void saveResponseBodyContext_MenuClickEvent(object sender, EventArgs e)
        {
            executionDataControl.SaveResponseBody();
        }

        private void createPdfReportContext_MenuClickEvent(object sender, EventArgs e)
        {
            executionDataControl.CreatePdfReport();
        }

        /// <summary>
        /// Re-raised as LowerPartClosed with the detail control as sender.
        /// </summary>
        private void executionDataControl_Closed(object sender, CloseExecutionDataControlEventArgs e)
        {
            LowerPartClosed?.Invoke(sender, e);
        }

        /// <summary>
        /// Re-raised as UpperPartClosed, so the owner decides how to react.
        /// </summary>
        private void executionDataControl_ShowHideUpperPane(object sender, EventArgs e)
        {
            UpperPartClosed?.Invoke(sender, e);
        }
    }
}
