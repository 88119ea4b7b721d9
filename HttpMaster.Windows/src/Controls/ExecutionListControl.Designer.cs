using HttpMaster.Windows.Components;

namespace HttpMaster.Windows.Controls
{
    partial class ExecutionListControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            executionSplitContainer = new ThemedSplitContainer();
            executionListView = new AppListView();
            urlColumn = new System.Windows.Forms.ColumnHeader();
            executionContextMenu = new ThemedContextMenuStrip(components);
            openAsBasicRequestContext = new AppToolStripMenuItem();
            openAsBasicSeparatorContext = new System.Windows.Forms.ToolStripSeparator();
            saveResponseBodyContext = new AppToolStripMenuItem();
            createPdfReportContext = new AppToolStripMenuItem();
            executionDataControl = new ExecutionDataControl();
            ((System.ComponentModel.ISupportInitialize)executionSplitContainer).BeginInit();
            executionSplitContainer.Panel1.SuspendLayout();
            executionSplitContainer.Panel2.SuspendLayout();
            executionSplitContainer.SuspendLayout();
            executionContextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // executionSplitContainer
            // 
            executionSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            executionSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            executionSplitContainer.Location = new System.Drawing.Point(0, 0);
            executionSplitContainer.Name = "executionSplitContainer";
            executionSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // executionSplitContainer.Panel1
            // 
            executionSplitContainer.Panel1.Controls.Add(executionListView);
            // 
            // executionSplitContainer.Panel2
            // 
            executionSplitContainer.Panel2.Controls.Add(executionDataControl);
            executionSplitContainer.Size = new System.Drawing.Size(750, 500);
            executionSplitContainer.SplitterDistance = 150;
            executionSplitContainer.TabIndex = 0;
            executionSplitContainer.SplitterMoved += executionSplitContainer_SplitterMoved;
            // 
            // executionListView
            // 
            executionListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { urlColumn });
            executionListView.ContextMenuStrip = executionContextMenu;
            executionListView.DisableAutoDoubleClick = false;
            executionListView.DisableSameItemSelectionEvent = true;
            executionListView.Dock = System.Windows.Forms.DockStyle.Fill;
            executionListView.EnableItemReorder = false;
            executionListView.FullRowSelect = true;
            executionListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            executionListView.HideSelection = false;
            executionListView.LabelInEdit = false;
            executionListView.LabelWrap = false;
            executionListView.Location = new System.Drawing.Point(0, 0);
            executionListView.MultiSelect = false;
            executionListView.Name = "executionListView";
            executionListView.ShowItemToolTips = true;
            executionListView.Size = new System.Drawing.Size(750, 150);
            executionListView.TabIndex = 0;
            executionListView.UseCompatibleStateImageBehavior = false;
            executionListView.View = System.Windows.Forms.View.Details;
            executionListView.SelectionChange += executionListView_SelectionChange;
            executionListView.DoubleClick += executionListView_DoubleClick;
            executionListView.Resize += executionListView_Resize;
            // 
            // urlColumn
            // 
            urlColumn.Width = 500;
            // 
            // executionContextMenu
            // 
            executionContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            openAsBasicRequestContext,
            openAsBasicSeparatorContext,
            createPdfReportContext,
            saveResponseBodyContext});
            executionContextMenu.Name = "mainContextMenu";
            executionContextMenu.Size = new System.Drawing.Size(254, 98);
            // 
            // openAsBasicRequestContext
            // 
            openAsBasicRequestContext.Name = "openAsBasicRequestContext";
            openAsBasicRequestContext.Size = new System.Drawing.Size(253, 22);
            openAsBasicRequestContext.Text = "Open in Request Window ...";
            openAsBasicRequestContext.MenuClickEvent += openAsBasicRequestContext_MenuClickEvent;
            // 
            // openAsBasicSeparatorContext
            // 
            openAsBasicSeparatorContext.Name = "openAsBasicSeparatorContext";
            openAsBasicSeparatorContext.Size = new System.Drawing.Size(250, 6);
            // 
            // saveResponseBodyContext
            // 
            saveResponseBodyContext.Name = "saveResponseBodyContext";
            saveResponseBodyContext.Size = new System.Drawing.Size(253, 22);
            saveResponseBodyContext.Text = "Save Response Body ...";
            saveResponseBodyContext.MenuClickEvent += saveResponseBodyContext_MenuClickEvent;
            // 
            // createPdfReportContext
            // 
            createPdfReportContext.Name = "createPdfReportContext";
            createPdfReportContext.Size = new System.Drawing.Size(253, 22);
            createPdfReportContext.Text = "Create PDF Report ...";
            createPdfReportContext.MenuClickEvent += createPdfReportContext_MenuClickEvent;
            // 
            // executionDataControl
            // 
            executionDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
            executionDataControl.ExecutionCount = 0;
            executionDataControl.ExecutionData = null;
            executionDataControl.ItemId = null;
            executionDataControl.ItemName = null;
            executionDataControl.Location = new System.Drawing.Point(0, 0);
            executionDataControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            executionDataControl.Name = "executionDataControl";
            executionDataControl.Size = new System.Drawing.Size(750, 346);
            executionDataControl.TabIndex = 0;
            executionDataControl.Closed += executionDataControl_Closed;
            executionDataControl.ShowHideUpperPane += executionDataControl_ShowHideUpperPane;
            // 
            // ExecutionListControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(executionSplitContainer);
            Name = "ExecutionListControl";
            Size = new System.Drawing.Size(750, 500);
            executionSplitContainer.Panel1.ResumeLayout(false);
            executionSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)executionSplitContainer).EndInit();
            executionSplitContainer.ResumeLayout(false);
            executionContextMenu.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private ThemedSplitContainer executionSplitContainer;
        private AppListView executionListView;
        private System.Windows.Forms.ColumnHeader urlColumn;
        private ExecutionDataControl executionDataControl;
        private ThemedContextMenuStrip executionContextMenu;
        private AppToolStripMenuItem openAsBasicRequestContext;
        private System.Windows.Forms.ToolStripSeparator openAsBasicSeparatorContext;
        private AppToolStripMenuItem saveResponseBodyContext;
        private AppToolStripMenuItem createPdfReportContext;
    }
}
