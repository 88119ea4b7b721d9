namespace HttpMaster.Windows {
    partial class AddItemsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddItemsForm));
            this.itemsListView = new HttpMaster.Windows.Components.AppListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.projectItemsToolStrip = new HttpMaster.Windows.Components.ThemedToolStrip();
            this.includeAllButton = new HttpMaster.Windows.Components.IncludeAllButton();
            this.excludeAllButton = new HttpMaster.Windows.Components.ExcludeAllButton();
            this.topPanel.SuspendLayout();
            this.bottomPanel2.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.controlGroupBox.SuspendLayout();
            this.projectItemsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(605, 0);
            this.okButton.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.okButton.Size = new System.Drawing.Size(88, 29);
            this.okButton.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(699, 0);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.cancelButton.Size = new System.Drawing.Size(88, 29);
            this.cancelButton.TabIndex = 2;
            // 
            // topPanel
            // 
            this.topPanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.topPanel.Size = new System.Drawing.Size(799, 40);
            // 
            // bottomPanel2
            // 
            this.bottomPanel2.Location = new System.Drawing.Point(0, 722);
            this.bottomPanel2.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.bottomPanel2.Size = new System.Drawing.Size(799, 29);
            // 
            // middlePanel
            // 
            this.middlePanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.middlePanel.Size = new System.Drawing.Size(799, 670);
            // 
            // controlGroupBox
            // 
            this.controlGroupBox.Controls.Add(this.projectItemsToolStrip);
            this.controlGroupBox.Controls.Add(this.itemsListView);
            this.controlGroupBox.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.controlGroupBox.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.controlGroupBox.Size = new System.Drawing.Size(799, 670);
            // 
            // bottomPanel1
            // 
            this.bottomPanel1.Location = new System.Drawing.Point(0, 710);
            this.bottomPanel1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.bottomPanel1.Size = new System.Drawing.Size(799, 12);
            // 
            // bottomPanel3
            // 
            this.bottomPanel3.Location = new System.Drawing.Point(0, 751);
            this.bottomPanel3.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.bottomPanel3.Size = new System.Drawing.Size(799, 12);
            // 
            // buttonPanel2
            // 
            this.buttonPanel2.Location = new System.Drawing.Point(693, 0);
            this.buttonPanel2.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            // 
            // buttonPanel1
            // 
            this.buttonPanel1.Location = new System.Drawing.Point(787, 0);
            this.buttonPanel1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            // 
            // headerLabel
            // 
            this.headerLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.headerLabel.Size = new System.Drawing.Size(799, 40);
            // 
            // itemsListView
            // 
            this.itemsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemsListView.CheckBoxes = true;
            this.itemsListView.CheckItemOnClick = true;
            this.itemsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.itemsListView.DisableAutoDoubleClick = false;
            this.itemsListView.EnableItemReorder = false;
            this.itemsListView.FullRowSelect = true;
            this.itemsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.itemsListView.HideSelection = false;
            this.itemsListView.LabelInEdit = false;
            this.itemsListView.Location = new System.Drawing.Point(10, 35);
            this.itemsListView.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.itemsListView.MultiSelect = false;
            this.itemsListView.Name = "itemsListView";
            this.itemsListView.ShowItemToolTips = true;
            this.itemsListView.Size = new System.Drawing.Size(780, 625);
            this.itemsListView.TabIndex = 1;
            this.itemsListView.Tag = "";
            this.itemsListView.UseCompatibleStateImageBehavior = false;
            this.itemsListView.View = System.Windows.Forms.View.Details;
            this.itemsListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.itemsListView_ItemCheck);
            this.itemsListView.Resize += new System.EventHandler(this.itemsListView_Resize);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 600;
            // 
            // projectItemsToolStrip
            // 
            this.projectItemsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.projectItemsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.includeAllButton,
            this.excludeAllButton});
            this.projectItemsToolStrip.Location = new System.Drawing.Point(5, 3);
            this.projectItemsToolStrip.Name = "projectItemsToolStrip";
            this.projectItemsToolStrip.Size = new System.Drawing.Size(789, 25);
            this.projectItemsToolStrip.TabIndex = 0;
            this.projectItemsToolStrip.TabStop = true;
            this.projectItemsToolStrip.Text = "toolStrip1";
            // 
            // includeAllButton
            // 
            this.includeAllButton.AssociatedList = null;
            this.includeAllButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.includeAllButton.Image = ((System.Drawing.Image)(resources.GetObject("includeAllButton.Image")));
            this.includeAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.includeAllButton.Name = "includeAllButton";
            this.includeAllButton.Size = new System.Drawing.Size(23, 22);
            this.includeAllButton.ToolTipText = "Include all";
            // 
            // excludeAllButton
            // 
            this.excludeAllButton.AssociatedList = null;
            this.excludeAllButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.excludeAllButton.Image = ((System.Drawing.Image)(resources.GetObject("excludeAllButton.Image")));
            this.excludeAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.excludeAllButton.Name = "excludeAllButton";
            this.excludeAllButton.Size = new System.Drawing.Size(23, 22);
            this.excludeAllButton.ToolTipText = "Exclude all";
            // 
            // AddItemsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(799, 763);
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.MaximizeBox = true;
            this.Name = "AddItemsForm";
            this.Text = "Select Items";
            this.Load += new System.EventHandler(this.AddItemsForm_Load);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel2.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.controlGroupBox.ResumeLayout(false);
            this.controlGroupBox.PerformLayout();
            this.projectItemsToolStrip.ResumeLayout(false);
            this.projectItemsToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Components.AppListView itemsListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private Components.ThemedToolStrip projectItemsToolStrip;
        private Components.IncludeAllButton includeAllButton;
        private Components.ExcludeAllButton excludeAllButton;
    }
}
