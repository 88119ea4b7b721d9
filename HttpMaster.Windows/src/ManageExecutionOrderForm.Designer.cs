namespace HttpMaster.Windows
{
partial class ManageExecutionOrderForm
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
if (disposing && (components != null)) {
components.Dispose();
}
base.Dispose(disposing);
}

#region Windows Form Designer generated code

/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageExecutionOrderForm));
           this.projectItemsListView = new HttpMaster.Windows.Components.AppListView();
           this.mainToolStrip = new HttpMaster.Windows.Components.ThemedToolStrip();
           this.moveDownButton = new HttpMaster.Windows.Components.AppToolStripButton();
           this.moveUpButton = new HttpMaster.Windows.Components.AppToolStripButton();
           this.topPanel.SuspendLayout();
           this.bottomPanel2.SuspendLayout();
           this.middlePanel.SuspendLayout();
           this.controlGroupBox.SuspendLayout();
           this.mainToolStrip.SuspendLayout();
           this.SuspendLayout();
//
// okButton
//
           this.okButton.Location = new System.Drawing.Point(837, 0);
           this.okButton.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.okButton.Size = new System.Drawing.Size(88, 29);
//
// cancelButton
//
           this.cancelButton.Location = new System.Drawing.Point(931, 0);
           this.cancelButton.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.cancelButton.Size = new System.Drawing.Size(88, 29);
//
// topPanel
//
           this.topPanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.topPanel.Size = new System.Drawing.Size(1031, 40);
//
// bottomPanel2
//
           this.bottomPanel2.Location = new System.Drawing.Point(0, 606);
           this.bottomPanel2.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.bottomPanel2.Size = new System.Drawing.Size(1031, 29);
//
// middlePanel
//
           this.middlePanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.middlePanel.Size = new System.Drawing.Size(1031, 554);
//
// controlGroupBox
//
           this.controlGroupBox.Controls.Add(this.mainToolStrip);
           this.controlGroupBox.Controls.Add(this.projectItemsListView);
           this.controlGroupBox.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.controlGroupBox.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.controlGroupBox.Size = new System.Drawing.Size(1031, 554);
//
// bottomPanel1
//
           this.bottomPanel1.Location = new System.Drawing.Point(0, 594);
           this.bottomPanel1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.bottomPanel1.Size = new System.Drawing.Size(1031, 12);
//
// bottomPanel3
//
           this.bottomPanel3.Location = new System.Drawing.Point(0, 635);
           this.bottomPanel3.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.bottomPanel3.Size = new System.Drawing.Size(1031, 12);
//
// buttonPanel2
//
           this.buttonPanel2.Location = new System.Drawing.Point(925, 0);
           this.buttonPanel2.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
//
// buttonPanel1
//
           this.buttonPanel1.Location = new System.Drawing.Point(1019, 0);
           this.buttonPanel1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
//
// helpButton
//
           this.helpButton.Visible = true;
//
// headerLabel
//
           this.headerLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
           this.headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
           this.headerLabel.Size = new System.Drawing.Size(1031, 40);
//
// projectItemsListView
//
           this.projectItemsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
           this.projectItemsListView.DisableAutoDoubleClick = false;
           this.projectItemsListView.EnableItemReorder = true;
           this.projectItemsListView.FullRowSelect = true;
           this.projectItemsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
           this.projectItemsListView.HideSelection = false;
           this.projectItemsListView.LabelInEdit = false;
           this.projectItemsListView.Location = new System.Drawing.Point(10, 30);
           this.projectItemsListView.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
           this.projectItemsListView.MultiSelect = false;
           this.projectItemsListView.Name = "projectItemsListView";
           this.projectItemsListView.ShowItemToolTips = true;
           this.projectItemsListView.Size = new System.Drawing.Size(1010, 515);
           this.projectItemsListView.TabIndex = 1;
           this.projectItemsListView.Tag = "";
           this.projectItemsListView.UseCompatibleStateImageBehavior = false;
           this.projectItemsListView.View = System.Windows.Forms.View.Details;
           this.projectItemsListView.ReorderItem += new System.EventHandler<HttpMaster.Windows.Other.ListViewReorderItemEventArgs>(this.projectItemsListView_ReorderItem);
           this.projectItemsListView.SelectedIndexChanged += new System.EventHandler(this.projectItemsListView_SelectedIndexChanged);
           this.projectItemsListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.projectItemsListView_KeyUp);
           this.projectItemsListView.Resize += new System.EventHandler(this.projectItemsListView_Resize);
//
// mainToolStrip
//
           this.mainToolStrip.Enabled = false;
           this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
           this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveDownButton,
            this.moveUpButton});
           this.mainToolStrip.Location = new System.Drawing.Point(5, 3);
           this.mainToolStrip.Name = "mainToolStrip";
           this.mainToolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
           this.mainToolStrip.Size = new System.Drawing.Size(1021, 25);
           this.mainToolStrip.TabIndex = 0;
           this.mainToolStrip.TabStop = true;
           this.mainToolStrip.Text = "toolStrip1";
//
// moveDownButton
//
           this.moveDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           this.moveDownButton.Image = ((System.Drawing.Image)(resources.GetObject("moveDownButton.Image")));
           this.moveDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
           this.moveDownButton.Name = "moveDownButton";
           this.moveDownButton.Size = new System.Drawing.Size(23, 22);
           this.moveDownButton.ToolTipText = "Move selected item down (Alt+Down arrow)";
           this.moveDownButton.ButtonClickEvent += new System.EventHandler(this.moveDownButton_ButtonClickEvent);
//
// moveUpButton
//
           this.moveUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           this.moveUpButton.Image = ((System.Drawing.Image)(resources.GetObject("moveUpButton.Image")));
           this.moveUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
           this.moveUpButton.Name = "moveUpButton";
           this.moveUpButton.Size = new System.Drawing.Size(23, 22);
           this.moveUpButton.ToolTipText = "Move selected item up (Alt+Up arrow)";
           this.moveUpButton.ButtonClickEvent += new System.EventHandler(this.moveUpButton_ButtonClickEvent);
//
// ManageExecutionOrderForm
//
           this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
           this.ClientSize = new System.Drawing.Size(1031, 647);
           this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.MaximizeBox = true;
           this.Name = "ManageExecutionOrderForm";
           this.Text = "Manage Execution Order";
           this.Load += new System.EventHandler(this.ManageExecutionOrderForm_Load);
           this.topPanel.ResumeLayout(false);
           this.bottomPanel2.ResumeLayout(false);
           this.middlePanel.ResumeLayout(false);
           this.controlGroupBox.ResumeLayout(false);
           this.controlGroupBox.PerformLayout();
           this.mainToolStrip.ResumeLayout(false);
           this.mainToolStrip.PerformLayout();
           this.ResumeLayout(false);

}

#endregion

        private HttpMaster.Windows.Components.AppListView projectItemsListView;
        private HttpMaster.Windows.Components.ThemedToolStrip mainToolStrip;
        private HttpMaster.Windows.Components.AppToolStripButton moveDownButton;
        private HttpMaster.Windows.Components.AppToolStripButton moveUpButton;
    }
}
