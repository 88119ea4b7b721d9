/*
 * Shows two executions' data side by side in a split window, each in its own execution data
 * control under a toolstrip carrying its title. The caller sets the data and names through the
 * write-only properties and then calls FillData, which marks both controls as comparison views,
 * wires tab syncing and builds and fills their tab pages. While the shared
 * DisableCompareWindowTabSync setting is false, switching a tab in one pane selects the same index
 * in the other. The toolbar button flips that setting.
 */
using HttpMaster.Data;
using static HttpMaster.Windows.Other.AppData;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    /// <summary>
    /// A class for the Windows "Compare Executions" Form.
    /// </summary>
    public class CompareExecutionsForm : BasePassiveModalForm
    {
        private IContainer components = null;

        public CompareExecutionsForm()
        {
            InitializeComponent();

            firstExecutionTitleLabel.Font = new Font("Segoe UI", 10); ;
            secondExecutionTitleLabel.Font = new Font("Segoe UI", 10); ;

            // Replaces the image loaded from resources in InitializeComponent with the "syncTab"
            // resource icon.
            syncTabsToolStripButton.Image = Images.Icons.GetImageFromResourceIcon("syncTab");
        }

        /// <summary>
        /// The value goes straight to the left pane's control; FillData later calls FillUiFromData
        /// to show it.
        /// </summary>
        public ExecutionData FirstExecutionData { set { firstExecutionDataControl.ExecutionData = value; } }

        public ExecutionData SecondExecutionData { set { secondExecutionDataControl.ExecutionData = value; } }

        public string FirstExecutionName { set { firstExecutionTitleLabel.Text = value; } }

        public string SecondExecutionName { set { secondExecutionTitleLabel.Text = value; } }

        public void FillData()
        {
            firstExecutionDataControl.IsExecutionComparison = true;
            secondExecutionDataControl.IsExecutionComparison = true;

            // The setting is read on every switch, so toggling the button takes effect on the next
            // switch. Focus is returned to the pane the user switched in.
            firstExecutionDataControl.TabSwitched += (object sender, int index) =>
            {
                if (ApplicationSettings.DisableCompareWindowTabSync)
                    return;

                secondExecutionDataControl.SetSelectedTab(index);
                firstExecutionDataControl.Focus();
            };

            secondExecutionDataControl.TabSwitched += (object sender, int index) =>
            {
                if (ApplicationSettings.DisableCompareWindowTabSync)
                    return;

                firstExecutionDataControl.SetSelectedTab(index);
                secondExecutionDataControl.Focus();
            };

            // Both panes start with edit mode off, as a comparison only displays data.
            var initialIsInEditMode = false;

            firstExecutionDataControl.InitializeTabPages(initialIsInEditMode);
            firstExecutionDataControl.FillUiFromData();


            secondExecutionDataControl.InitializeTabPages(initialIsInEditMode);
            secondExecutionDataControl.FillUiFromData();

            // The button shows the inverse of the "disable" setting, so checked means sync is on.
            syncTabsToolStripButton.Checked = !ApplicationSettings.DisableCompareWindowTabSync;
        }

        private void CompareExecutionsForm_Load(object sender, EventArgs e)
        {
            // Splits evenly at load, for example a width of 1138 gives 569.
            compareExecutionsSplitContainer.SplitterDistance = compareExecutionsSplitContainer.Width / 2;
        }

        private void syncTabsToolStripButton_ButtonClickEvent(object sender, EventArgs e)
        {
            ApplicationSettings.DisableCompareWindowTabSync = !ApplicationSettings.DisableCompareWindowTabSync;

            // The checked state is toggled on its own rather than read back from the setting; it
            // stays in step because FillData set it from the setting.
            syncTabsToolStripButton.Checked = !syncTabsToolStripButton.Checked;

            // Only when sync has just been turned on is the second pane aligned to the first.
            // Turning it off leaves both tabs as they are.
            if (!ApplicationSettings.DisableCompareWindowTabSync)
            {
                secondExecutionDataControl.SetSelectedTab(firstExecutionDataControl.GetSelectedTab());
                firstExecutionDataControl.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CompareExecutionsForm));

            this.compareExecutionsSplitContainer = new Components.ThemedSplitContainer();
            this.firstExecutionDataControl = new HttpMaster.Windows.ExecutionDataControl();
            this.secondExecutionDataControl = new HttpMaster.Windows.ExecutionDataControl();
            this.firstExecutionToolStrip = new Components.ThemedToolStrip();
            this.firstExecutionTitleLabel = new ToolStripLabel();
            this.secondExecutionToolStrip = new Components.ThemedToolStrip();
            this.syncTabsToolStripButton = new Components.AppToolStripButton();
            this.secondExecutionTitleLabel = new ToolStripLabel();

            topPanel.SuspendLayout();
            bottomPanel2.SuspendLayout();
            middlePanel.SuspendLayout();
            controlGroupBox.SuspendLayout();
            ((ISupportInitialize)compareExecutionsSplitContainer).BeginInit();
            compareExecutionsSplitContainer.Panel1.SuspendLayout();
            compareExecutionsSplitContainer.Panel2.SuspendLayout();
            compareExecutionsSplitContainer.SuspendLayout();
            firstExecutionToolStrip.SuspendLayout();
            secondExecutionToolStrip.SuspendLayout();
            SuspendLayout();
            // 
            // okButton
            // 
            okButton.Location = new Point(1014, 0);
            okButton.Text = "";
            // 
            // cancelButton
            // 
            cancelButton.Location = new Point(1049, 0);
            cancelButton.Size = new Size(87, 29);
            // 
            // topPanel
            // 
            topPanel.Size = new Size(1148, 40);
            // 
            // bottomPanel2
            // 
            bottomPanel2.Location = new Point(0, 607);
            bottomPanel2.Size = new Size(1148, 29);
            // 
            // middlePanel
            // 
            middlePanel.Size = new Size(1148, 555);
            // 
            // controlGroupBox
            // 
            controlGroupBox.Controls.Add(compareExecutionsSplitContainer);
            controlGroupBox.Size = new Size(1148, 555);
            // 
            // bottomPanel1
            // 
            bottomPanel1.Location = new Point(0, 595);
            bottomPanel1.Size = new Size(1148, 12);
            // 
            // bottomPanel3
            // 
            bottomPanel3.Location = new Point(0, 636);
            bottomPanel3.Size = new Size(1148, 12);
            // 
            // buttonPanel2
            // 
            buttonPanel2.Location = new Point(1043, 0);
            // 
            // buttonPanel1
            // 
            buttonPanel1.Location = new Point(1136, 0);
            // 
            // headerLabel
            // 
            headerLabel.Padding = new Padding(8, 0, 8, 0);
            headerLabel.Size = new Size(1148, 40);
            // 
            // compareExecutionsSplitContainer
            // 
            compareExecutionsSplitContainer.Dock = DockStyle.Fill;
            compareExecutionsSplitContainer.Location = new Point(5, 3);
            compareExecutionsSplitContainer.Name = "compareExecutionsSplitContainer";
            // 
            // compareExecutionsSplitContainer.Panel1
            // 
            this.compareExecutionsSplitContainer.Panel1.Controls.Add(firstExecutionDataControl);
            this.compareExecutionsSplitContainer.Panel1.Controls.Add(firstExecutionToolStrip);
            // 
            // compareExecutionsSplitContainer.Panel2
            // 
            this.compareExecutionsSplitContainer.Panel2.Controls.Add(secondExecutionDataControl);
            this.compareExecutionsSplitContainer.Panel2.Controls.Add(secondExecutionToolStrip);
            this.compareExecutionsSplitContainer.Size = new Size(1138, 549);
            compareExecutionsSplitContainer.SplitterDistance = 569;
            compareExecutionsSplitContainer.TabIndex = 0;
            // 
            // firstExecutionDataControl
            // 
            this.firstExecutionDataControl.Dock = DockStyle.Fill;
            this.firstExecutionDataControl.ExecutionCount = 0;
            this.firstExecutionDataControl.ExecutionData = null;
            this.firstExecutionDataControl.InnerExecutionFolder = null;
            this.firstExecutionDataControl.ItemId = null;
            this.firstExecutionDataControl.ItemName = null;
            this.firstExecutionDataControl.Location = new Point(0, 25);
            this.firstExecutionDataControl.Margin = new Padding(4, 3, 4, 3);
            this.firstExecutionDataControl.Name = "firstExecutionDataControl";
            this.firstExecutionDataControl.OuterExecutionFolder = null;
            this.firstExecutionDataControl.Size = new Size(569, 524);
            this.firstExecutionDataControl.TabIndex = 1;
            // 
            // secondExecutionDataControl
            // 
            this.secondExecutionDataControl.Dock = DockStyle.Fill;
            this.secondExecutionDataControl.ExecutionCount = 0;
            this.secondExecutionDataControl.ExecutionData = null;
            this.secondExecutionDataControl.InnerExecutionFolder = null;
            this.secondExecutionDataControl.ItemId = null;
            this.secondExecutionDataControl.ItemName = null;
            this.secondExecutionDataControl.Location = new Point(0, 25);
            this.secondExecutionDataControl.Margin = new Padding(4, 3, 4, 3);
            this.secondExecutionDataControl.Name = "secondExecutionDataControl";
            this.secondExecutionDataControl.OuterExecutionFolder = null;
            this.secondExecutionDataControl.Size = new Size(565, 524);
            this.secondExecutionDataControl.TabIndex = 1;
            // 
            // firstExecutionToolStrip
            // 
            this.firstExecutionToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.firstExecutionToolStrip.Items.AddRange(new ToolStripItem[] {
            this.firstExecutionTitleLabel});
            this.firstExecutionToolStrip.Location = new Point(0, 0);
            this.firstExecutionToolStrip.Name = "firstExecutionToolStrip";
            this.firstExecutionToolStrip.Size = new Size(569, 25);
            this.firstExecutionToolStrip.TabIndex = 0;
            this.firstExecutionToolStrip.TabStop = true;
            this.firstExecutionToolStrip.Text = "toolStrip1";
            // 
            // firstExecutionTitleLabel
            // 
            this.firstExecutionTitleLabel.Name = "firstExecutionTitleLabel";
            this.firstExecutionTitleLabel.Size = new Size(147, 22);
            this.firstExecutionTitleLabel.Text = "firstExecutionTitleLabel";
            // 
            // secondExecutionToolStrip
            // 
            this.secondExecutionToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.secondExecutionToolStrip.Items.AddRange(new ToolStripItem[] {
            this.syncTabsToolStripButton,
            this.secondExecutionTitleLabel});
            this.secondExecutionToolStrip.Location = new Point(0, 0);
            this.secondExecutionToolStrip.Name = "secondExecutionToolStrip";
            this.secondExecutionToolStrip.Size = new Size(565, 25);
            this.secondExecutionToolStrip.TabIndex = 0;
            this.secondExecutionToolStrip.TabStop = true;
            this.secondExecutionToolStrip.Text = "toolStrip1";
            // 
            // syncTabsToolStripButton
            // 
            this.syncTabsToolStripButton.Alignment = ToolStripItemAlignment.Right;
            this.syncTabsToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.syncTabsToolStripButton.Image = (Image)resources.GetObject("syncTabsToolStripButton.Image");
            this.syncTabsToolStripButton.ImageTransparentColor = Color.Magenta;
            this.syncTabsToolStripButton.Name = "syncTabsToolStripButton";
            this.syncTabsToolStripButton.Size = new Size(23, 22);
            this.syncTabsToolStripButton.ToolTipText = "Sync tabs between panes";
            this.syncTabsToolStripButton.ButtonClickEvent += this.syncTabsToolStripButton_ButtonClickEvent;
            // 
            // secondExecutionTitleLabel
            // 
            this.secondExecutionTitleLabel.Name = "secondExecutionTitleLabel";
            this.secondExecutionTitleLabel.Size = new Size(167, 22);
            this.secondExecutionTitleLabel.Text = "secondExecutionTitleLabel";
            // 
            // CompareExecutionsForm
            // 
            AcceptButton = null;
            AutoScaleDimensions = new SizeF(7F, 15F);
            ClientSize = new Size(1148, 648);
            MaximizeBox = true;
            Name = "CompareExecutionsForm";
            Text = "Compare Execution Data";
            Load += this.CompareExecutionsForm_Load;
            Controls.SetChildIndex(bottomPanel3, 0);
            Controls.SetChildIndex(bottomPanel2, 0);
            Controls.SetChildIndex(bottomPanel1, 0);
            Controls.SetChildIndex(topPanel, 0);
            Controls.SetChildIndex(middlePanel, 0);
            topPanel.ResumeLayout(false);
            bottomPanel2.ResumeLayout(false);
            middlePanel.ResumeLayout(false);
            controlGroupBox.ResumeLayout(false);
            compareExecutionsSplitContainer.Panel1.ResumeLayout(false);
            compareExecutionsSplitContainer.Panel1.PerformLayout();
            compareExecutionsSplitContainer.Panel2.ResumeLayout(false);
            compareExecutionsSplitContainer.Panel2.PerformLayout();
            ((ISupportInitialize)compareExecutionsSplitContainer).EndInit();
            compareExecutionsSplitContainer.ResumeLayout(false);
            firstExecutionToolStrip.ResumeLayout(false);
            firstExecutionToolStrip.PerformLayout();
            secondExecutionToolStrip.ResumeLayout(false);
            secondExecutionToolStrip.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// The left pane holds the first execution and its title strip. The right pane holds the
        /// second execution, and its strip also carries the sync button.
        /// </summary>
        private Components.ThemedSplitContainer compareExecutionsSplitContainer;
        private HttpMaster.Windows.ExecutionDataControl firstExecutionDataControl;
        private HttpMaster.Windows.ExecutionDataControl secondExecutionDataControl;
        private Components.ThemedToolStrip firstExecutionToolStrip;
        private ToolStripLabel firstExecutionTitleLabel;
        private Components.ThemedToolStrip secondExecutionToolStrip;
        private Components.AppToolStripButton syncTabsToolStripButton;
        private ToolStripLabel secondExecutionTitleLabel;
    }
}
