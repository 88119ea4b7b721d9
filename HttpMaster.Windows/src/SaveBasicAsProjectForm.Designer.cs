namespace HttpMaster.Windows
{
    partial class SaveBasicAsProjectForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle numberCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.projectNameTextBox = new System.Windows.Forms.TextBox();
            this.itemsGrid = new HttpMaster.Windows.Components.AppDataGridView();
            this.storeSecureDataCheckBox = new System.Windows.Forms.CheckBox();
            this.projectDataGroupBox = new System.Windows.Forms.GroupBox();
            this.projectDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.projectItemGroupBox = new System.Windows.Forms.GroupBox();
            this.selectedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.numberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.topPanel.SuspendLayout();
            this.bottomPanel2.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.controlGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).BeginInit();
            this.projectDataGroupBox.SuspendLayout();
            this.projectItemGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(692, 0);
            this.okButton.Size = new System.Drawing.Size(87, 29);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(785, 0);
            this.cancelButton.Size = new System.Drawing.Size(87, 29);
            // 
            // headerLabel
            // 
            this.headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.headerLabel.Size = new System.Drawing.Size(884, 40);
            this.headerLabel.TabIndex = 3;
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(884, 40);
            // 
            // bottomPanel2
            // 
            this.bottomPanel2.Location = new System.Drawing.Point(0, 620);
            this.bottomPanel2.Size = new System.Drawing.Size(884, 29);
            // 
            // middlePanel
            // 
            this.middlePanel.Size = new System.Drawing.Size(884, 568);
            // 
            // controlGroupBox
            // 
            this.controlGroupBox.Controls.Add(this.projectItemGroupBox);
            this.controlGroupBox.Controls.Add(this.projectDataGroupBox);
            this.controlGroupBox.Size = new System.Drawing.Size(884, 568);
            // 
            // bottomPanel1
            // 
            this.bottomPanel1.Location = new System.Drawing.Point(0, 608);
            this.bottomPanel1.Size = new System.Drawing.Size(884, 12);
            // 
            // bottomPanel3
            // 
            this.bottomPanel3.Location = new System.Drawing.Point(0, 649);
            this.bottomPanel3.Size = new System.Drawing.Size(884, 12);
            // 
            // buttonPanel2
            // 
            this.buttonPanel2.Location = new System.Drawing.Point(779, 0);
            // 
            // buttonPanel1
            // 
            this.buttonPanel1.Location = new System.Drawing.Point(872, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // projectNameTextBox
            // 
            this.projectNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.projectNameTextBox.Location = new System.Drawing.Point(118, 24);
            this.projectNameTextBox.Name = "projectNameTextBox";
            this.projectNameTextBox.Size = new System.Drawing.Size(735, 23);
            this.projectNameTextBox.TabIndex = 0;
            this.projectNameTextBox.TextChanged += new System.EventHandler(this.projectNameTextBox_TextChanged);
            // 
            // itemsGrid
            // 
            this.itemsGrid.AllowUserToAddRows = false;
            this.itemsGrid.AllowUserToDeleteRows = false;
            this.itemsGrid.AllowUserToResizeRows = false;
            this.itemsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemsGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.itemsGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.itemsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectedColumn,
            this.numberColumn,
            this.nameColumn});
            this.itemsGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.itemsGrid.Location = new System.Drawing.Point(11, 22);
            this.itemsGrid.MultiSelect = false;
            this.itemsGrid.Name = "itemsGrid";
            this.itemsGrid.RowHeadersVisible = false;
            this.itemsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.itemsGrid.Size = new System.Drawing.Size(845, 303);
            this.itemsGrid.TabIndex = 0;
            this.itemsGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.itemsGrid_CellValueChanged);
            this.itemsGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.itemsGrid_CurrentCellDirtyStateChanged);
            this.itemsGrid.Resize += new System.EventHandler(this.itemsGrid_Resize);
            // 
            // storeSecureDataCheckBox
            // 
            this.storeSecureDataCheckBox.AutoSize = true;
            this.storeSecureDataCheckBox.Checked = true;
            this.storeSecureDataCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.storeSecureDataCheckBox.Location = new System.Drawing.Point(118, 180);
            this.storeSecureDataCheckBox.Name = "storeSecureDataCheckBox";
            this.storeSecureDataCheckBox.Size = new System.Drawing.Size(304, 19);
            this.storeSecureDataCheckBox.TabIndex = 2;
            this.storeSecureDataCheckBox.Text = "Store any specified authentication data in the project";
            this.storeSecureDataCheckBox.UseVisualStyleBackColor = true;
            // 
            // projectDataGroupBox
            // 
            this.projectDataGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.projectDataGroupBox.Controls.Add(this.label3);
            this.projectDataGroupBox.Controls.Add(this.projectNameTextBox);
            this.projectDataGroupBox.Controls.Add(this.storeSecureDataCheckBox);
            this.projectDataGroupBox.Controls.Add(this.label1);
            this.projectDataGroupBox.Controls.Add(this.projectDescriptionTextBox);
            this.projectDataGroupBox.Location = new System.Drawing.Point(9, 9);
            this.projectDataGroupBox.Name = "projectDataGroupBox";
            this.projectDataGroupBox.Size = new System.Drawing.Size(868, 210);
            this.projectDataGroupBox.TabIndex = 0;
            this.projectDataGroupBox.TabStop = false;
            this.projectDataGroupBox.Text = "Project data";
            // 
            // projectDescriptionTextBox
            // 
            this.projectDescriptionTextBox.AcceptsReturn = true;
            this.projectDescriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.projectDescriptionTextBox.Location = new System.Drawing.Point(118, 53);
            this.projectDescriptionTextBox.Multiline = true;
            this.projectDescriptionTextBox.Name = "projectDescriptionTextBox";
            this.projectDescriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.projectDescriptionTextBox.Size = new System.Drawing.Size(737, 120);
            this.projectDescriptionTextBox.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "Description:";
            // 
            // projectItemGroupBox
            // 
            this.projectItemGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.projectItemGroupBox.Controls.Add(this.itemsGrid);
            this.projectItemGroupBox.Location = new System.Drawing.Point(8, 225);
            this.projectItemGroupBox.Name = "projectItemGroupBox";
            this.projectItemGroupBox.Size = new System.Drawing.Size(868, 335);
            this.projectItemGroupBox.TabIndex = 1;
            this.projectItemGroupBox.TabStop = false;
            this.projectItemGroupBox.Text = "Project request items";
            // 
            // selectedColumn
            // 
            this.selectedColumn.HeaderText = "";
            this.selectedColumn.Name = "selectedColumn";
            this.selectedColumn.Width = 30;
            // 
            // numberColumn
            // 
            numberCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.numberColumn.DefaultCellStyle = numberCellStyle;
            this.numberColumn.HeaderText = "Basic request tab";
            this.numberColumn.Name = "numberColumn";
            this.numberColumn.ReadOnly = true;
            this.numberColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.numberColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.numberColumn.Width = 220;
            // 
            // nameColumn
            // 
            this.nameColumn.HeaderText = "Request item name";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.nameColumn.Width = 470;
            // 
            // SaveBasicAsProjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(884, 661);
            this.MaximizeBox = true;
            this.Name = "SaveBasicAsProjectForm";
            this.Text = "Create New Project";
            this.topPanel.ResumeLayout(false);
            this.bottomPanel2.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.controlGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).EndInit();
            this.projectDataGroupBox.ResumeLayout(false);
            this.projectDataGroupBox.PerformLayout();
            this.projectItemGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox projectNameTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox storeSecureDataCheckBox;
        private HttpMaster.Windows.Components.AppDataGridView itemsGrid;
        private System.Windows.Forms.GroupBox projectDataGroupBox;
        private System.Windows.Forms.TextBox projectDescriptionTextBox;
        private System.Windows.Forms.GroupBox projectItemGroupBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectedColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
    }
}
