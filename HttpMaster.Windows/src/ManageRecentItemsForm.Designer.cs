using System.Windows.Forms;
using HttpMaster.Windows.Components;

namespace HttpMaster.Windows;

partial class ManageRecentItemsForm
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed;
    /// otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageRecentItemsForm));
            orderToolStrip = new ThemedToolStrip();
            deleteButton = new AppToolStripButton();
            moveDownButton = new AppToolStripButton();
            moveUpButton = new AppToolStripButton();
            recentListView = new AppListView();
            topPanel.SuspendLayout();
            bottomPanel2.SuspendLayout();
            middlePanel.SuspendLayout();
            controlGroupBox.SuspendLayout();
            orderToolStrip.SuspendLayout();
            SuspendLayout();
            //
            // okButton
            //
            okButton.Location = new System.Drawing.Point(839, 0);
            okButton.Size = new System.Drawing.Size(87, 29);
            //
            // cancelButton
            //
            cancelButton.Location = new System.Drawing.Point(932, 0);
            cancelButton.Size = new System.Drawing.Size(87, 29);
            //
            // topPanel
            //
            topPanel.Size = new System.Drawing.Size(1031, 40);
            //
            // bottomPanel2
            //
            bottomPanel2.Location = new System.Drawing.Point(0, 606);
            bottomPanel2.Size = new System.Drawing.Size(1031, 29);
            //
            // middlePanel
            //
            middlePanel.Size = new System.Drawing.Size(1031, 554);
            //
            // controlGroupBox
            //
            controlGroupBox.Controls.Add(recentListView);
            controlGroupBox.Controls.Add(orderToolStrip);
            controlGroupBox.Size = new System.Drawing.Size(1031, 554);
            //
            // bottomPanel1
            //
            bottomPanel1.Location = new System.Drawing.Point(0, 594);
            bottomPanel1.Size = new System.Drawing.Size(1031, 12);
            //
            // bottomPanel3
            //
            bottomPanel3.Location = new System.Drawing.Point(0, 635);
            bottomPanel3.Size = new System.Drawing.Size(1031, 12);
            //
            // buttonPanel2
            //
            buttonPanel2.Location = new System.Drawing.Point(926, 0);
            //
            // buttonPanel1
            //
            buttonPanel1.Location = new System.Drawing.Point(1019, 0);
            //
            // headerLabel
            //
            headerLabel.Padding = new Padding(7, 0, 7, 0);
            headerLabel.Size = new System.Drawing.Size(1031, 40);
            //
            // orderToolStrip
            //
            orderToolStrip.Enabled = false;
            orderToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            orderToolStrip.Items.AddRange([deleteButton, moveDownButton, moveUpButton]);
            orderToolStrip.Location = new System.Drawing.Point(4, 3);
            orderToolStrip.Name = "orderToolStrip";
            orderToolStrip.Padding = new Padding(5, 0, 1, 0);
            orderToolStrip.Size = new System.Drawing.Size(1023, 25);
            orderToolStrip.TabIndex = 0;
            orderToolStrip.TabStop = true;
            orderToolStrip.Text = "toolStrip1";
            //
            // deleteButton
            //
            deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            deleteButton.Image = (System.Drawing.Image)resources.GetObject("deleteButton.Image");
            deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            deleteButton.Name = "deleteButton";
            deleteButton.Size = new System.Drawing.Size(23, 22);
            deleteButton.Text = "toolStripButton1";
            deleteButton.ToolTipText = "Delete selected item (Del)";
            deleteButton.ButtonClickEvent += deleteButton_ButtonClickEvent;
            //
            // moveDownButton
            //
            moveDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            moveDownButton.Image = (System.Drawing.Image)resources.GetObject("moveDownButton.Image");
            moveDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            moveDownButton.Name = "moveDownButton";
            moveDownButton.Size = new System.Drawing.Size(23, 22);
            moveDownButton.ToolTipText = "Move selected item down (Alt+Down arrow)";
            moveDownButton.ButtonClickEvent += moveDownButton_ButtonClickEvent;
            //
            // moveUpButton
            //
            moveUpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            moveUpButton.Image = (System.Drawing.Image)resources.GetObject("moveUpButton.Image");
            moveUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            moveUpButton.Name = "moveUpButton";
            moveUpButton.Size = new System.Drawing.Size(23, 22);
            moveUpButton.ToolTipText = "Move selected item up (Alt+Up arrow)";
            moveUpButton.ButtonClickEvent += moveUpButton_ButtonClickEvent;
            //
            // recentListView
            //
            recentListView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            recentListView.DisableAutoDoubleClick = false;
            recentListView.EnableItemReorder = true;
            recentListView.FullRowSelect = true;
            recentListView.HeaderStyle = ColumnHeaderStyle.None;
            recentListView.HideSelection = false;
            recentListView.LabelInEdit = false;
            recentListView.Location = new System.Drawing.Point(10, 30);
            recentListView.MultiSelect = false;
            recentListView.Name = "recentListView";
            recentListView.ShowItemToolTips = true;
            recentListView.Size = new System.Drawing.Size(1010, 515);
            recentListView.TabIndex = 1;
            recentListView.Tag = "";
            recentListView.UseCompatibleStateImageBehavior = false;
            recentListView.View = System.Windows.Forms.View.Details;
            recentListView.ReorderItem += recentListView_ReorderItem;
            recentListView.ItemRemove += recentListView_ItemRemove;
            recentListView.SelectedIndexChanged += recentListView_SelectedIndexChanged;
            recentListView.KeyUp += recentListView_KeyUp;
            recentListView.Resize += recentListView_Resize;
            //
            // ManageRecentItemsForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            ClientSize = new System.Drawing.Size(1031, 647);
            MaximizeBox = true;
            Name = "ManageRecentItemsForm";
            Text = "Manage Recent List";
            Load += ManageListForm_Load;
            topPanel.ResumeLayout(false);
            bottomPanel2.ResumeLayout(false);
            middlePanel.ResumeLayout(false);
            controlGroupBox.ResumeLayout(false);
            controlGroupBox.PerformLayout();
            orderToolStrip.ResumeLayout(false);
            orderToolStrip.PerformLayout();
            ResumeLayout(false);

    }
    #region Controls

    private ThemedToolStrip orderToolStrip;

    private AppToolStripButton moveDownButton;

    private AppToolStripButton moveUpButton;

    private AppToolStripButton deleteButton;

    private AppListView recentListView;

    #endregion

    #endregion
}
