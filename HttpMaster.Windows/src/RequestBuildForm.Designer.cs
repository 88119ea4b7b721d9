namespace HttpMaster.Windows
{
   partial class RequestBuildForm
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
         this.htmlElementsGrid = new HttpMaster.Windows.Components.AppDataGridView();
         this.mainToolStrip = new HttpMaster.Windows.Components.ThemedToolStrip();
         this.addButton = new HttpMaster.Windows.Components.AppToolStripButton();
         this.removeButton = new HttpMaster.Windows.Components.AppToolStripButton();
         this.duplicateButton = new HttpMaster.Windows.Components.AppToolStripButton();
         this.moveDownButton = new HttpMaster.Windows.Components.AppToolStripButton();
         this.moveUpButton = new HttpMaster.Windows.Components.AppToolStripButton();
         this.removeAllButton = new HttpMaster.Windows.Components.AppToolStripButton();
         this.requestBodyTypeComboBox = new HttpMaster.Windows.Components.ThemedToolStripComboBox();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.htmlSourceComboBoxBox = new HttpMaster.Windows.Components.ThemedToolStripComboBox();
         this.browseButton = new HttpMaster.Windows.Components.AppToolStripButton();
         this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.parseHtmlButton = new HttpMaster.Windows.Components.AppToolStripButton();
         this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.elementValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.urlEncodeColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
         this.parameterNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
         this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
         this.topPanel.SuspendLayout();
         this.bottomPanel2.SuspendLayout();
         this.middlePanel.SuspendLayout();
         this.controlGroupBox.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.htmlElementsGrid)).BeginInit();
         this.mainToolStrip.SuspendLayout();
         this.SuspendLayout();
         // 
         // okButton
         // 
         this.okButton.Enabled = true;
         this.okButton.Location = new System.Drawing.Point(839, 0);
         this.okButton.Size = new System.Drawing.Size(87, 29);
         // 
         // cancelButton
         // 
         this.cancelButton.Location = new System.Drawing.Point(932, 0);
         this.cancelButton.Size = new System.Drawing.Size(87, 29);
         // 
         // topPanel
         // 
         this.topPanel.Size = new System.Drawing.Size(1031, 40);
         // 
         // bottomPanel2
         // 
         this.bottomPanel2.Location = new System.Drawing.Point(0, 567);
         this.bottomPanel2.Size = new System.Drawing.Size(1031, 29);
         // 
         // middlePanel
         // 
         this.middlePanel.Size = new System.Drawing.Size(1031, 515);
         // 
         // controlGroupBox
         // 
         this.controlGroupBox.Controls.Add(this.mainToolStrip);
         this.controlGroupBox.Controls.Add(this.htmlElementsGrid);
         this.controlGroupBox.Size = new System.Drawing.Size(1031, 515);
         // 
         // bottomPanel1
         // 
         this.bottomPanel1.Location = new System.Drawing.Point(0, 555);
         this.bottomPanel1.Size = new System.Drawing.Size(1031, 12);
         // 
         // bottomPanel3
         // 
         this.bottomPanel3.Location = new System.Drawing.Point(0, 596);
         this.bottomPanel3.Size = new System.Drawing.Size(1031, 12);
         // 
         // buttonPanel2
         // 
         this.buttonPanel2.Location = new System.Drawing.Point(926, 0);
         // 
         // buttonPanel1
         // 
         this.buttonPanel1.Location = new System.Drawing.Point(1019, 0);
         // 
         // helpButton
         // 
         this.helpButton.Visible = true;
         // 
         // headerLabel
         // 
         this.headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
         this.headerLabel.Size = new System.Drawing.Size(1031, 40);
         // 
         // htmlElementsGrid
         // 
         this.htmlElementsGrid.AllowUserToAddRows = false;
         this.htmlElementsGrid.AllowUserToDeleteRows = false;
         this.htmlElementsGrid.AllowUserToResizeRows = false;
         this.htmlElementsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
         this.htmlElementsGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.htmlElementsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.htmlElementsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.elementValueColumn,
            this.typeColumn,
            this.urlEncodeColumn,
            this.parameterNameColumn});
         this.htmlElementsGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
         this.htmlElementsGrid.Location = new System.Drawing.Point(10, 40);
         this.htmlElementsGrid.MultiSelect = false;
         this.htmlElementsGrid.Name = "htmlElementsGrid";
         this.htmlElementsGrid.RowHeadersVisible = false;
         this.htmlElementsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
         this.htmlElementsGrid.Size = new System.Drawing.Size(1010, 465);
         this.htmlElementsGrid.TabIndex = 0;
         this.htmlElementsGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.htmlElementsGrid_CurrentCellDirtyStateChanged);
         this.htmlElementsGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.htmlElementsGrid_RowEnter);
         this.htmlElementsGrid.Resize += new System.EventHandler(this.htmlElementsGrid_Resize);
         // 
         // mainToolStrip
         // 
         this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addButton,
            this.removeButton,
            this.removeAllButton,
            this.duplicateButton,
            this.moveDownButton,
            this.moveUpButton,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.htmlSourceComboBoxBox,
            this.browseButton,
            this.parseHtmlButton,
            this.toolStripSeparator2,
            this.toolStripLabel2,
            this.requestBodyTypeComboBox});
         this.mainToolStrip.Location = new System.Drawing.Point(4, 3);
         this.mainToolStrip.Name = "mainToolStrip";
         this.mainToolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
         this.mainToolStrip.Size = new System.Drawing.Size(1023, 26);
         this.mainToolStrip.TabIndex = 1;
         this.mainToolStrip.TabStop = true;
         this.mainToolStrip.Text = "toolStrip1";
         this.mainToolStrip.Resize += new System.EventHandler(this.mainToolStrip_Resize);
         // 
         // addButton
         // 
         this.addButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.addButton.Name = "addButton";
         this.addButton.Size = new System.Drawing.Size(23, 23);
         this.addButton.ToolTipText = "Add new";
         this.addButton.ButtonClickEvent += new System.EventHandler(this.addButton_ButtonClickEvent);
         // 
         // removeButton
         // 
         this.removeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.removeButton.Enabled = false;
         this.removeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.removeButton.Name = "removeButton";
         this.removeButton.Size = new System.Drawing.Size(23, 23);
         this.removeButton.ToolTipText = "Remove selected";
         this.removeButton.ButtonClickEvent += new System.EventHandler(this.removeButton_ButtonClickEvent);
         // 
         // duplicateButton
         // 
         this.duplicateButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.duplicateButton.Enabled = false;
         this.duplicateButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.duplicateButton.Name = "duplicateButton";
         this.duplicateButton.Size = new System.Drawing.Size(23, 23);
         this.duplicateButton.ToolTipText = "Duplicate selected";
         this.duplicateButton.ButtonClickEvent += new System.EventHandler(this.duplicateButton_ButtonClickEvent);
         // 
         // moveDownButton
         // 
         this.moveDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.moveDownButton.Enabled = false;
         this.moveDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.moveDownButton.Name = "moveDownButton";
         this.moveDownButton.Size = new System.Drawing.Size(23, 23);
         this.moveDownButton.ToolTipText = "Move selected down";
         this.moveDownButton.ButtonClickEvent += new System.EventHandler(this.moveDownButton_ButtonClickEvent);
         // 
         // moveUpButton
         // 
         this.moveUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.moveUpButton.Enabled = false;
         this.moveUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.moveUpButton.Name = "moveUpButton";
         this.moveUpButton.Size = new System.Drawing.Size(23, 23);
         this.moveUpButton.ToolTipText = "Move selected up";
         this.moveUpButton.ButtonClickEvent += new System.EventHandler(this.moveUpButton_ButtonClickEvent);
         // 
         // removeAllButton
         // 
         this.removeAllButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.removeAllButton.Enabled = false;
         this.removeAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.removeAllButton.Name = "removeAllButton";
         this.removeAllButton.Size = new System.Drawing.Size(23, 23);
         this.removeAllButton.ToolTipText = "Remove all";
         this.removeAllButton.ButtonClickEvent += new System.EventHandler(this.removeAllButton_ButtonClickEvent);
         // 
         // requestBodyTypeComboBox
         // 
         this.requestBodyTypeComboBox.Name = "requestBodyTypeComboBox";
         this.requestBodyTypeComboBox.Size = new System.Drawing.Size(250, 23);
         this.requestBodyTypeComboBox.ComboBoxControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
         // 
         // htmlSourceComboBoxBox
         // 
         this.htmlSourceComboBoxBox.AutoSize = false;
         this.htmlSourceComboBoxBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.htmlSourceComboBoxBox.Name = "htmlSourceComboBoxBox";
         this.htmlSourceComboBoxBox.Size = new System.Drawing.Size(100, 23);
         this.htmlSourceComboBoxBox.Visible = true;
         this.htmlSourceComboBoxBox.Enter += new System.EventHandler(this.htmlSourceComboBox_Enter);
         this.htmlSourceComboBoxBox.Leave += new System.EventHandler(this.htmlSourceComboBox_Leave);
         this.htmlSourceComboBoxBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.htmlSourceComboBox_KeyDown);
         this.htmlSourceComboBoxBox.TextChanged += new System.EventHandler(this.htmlSourceComboBox_TextChanged);
         // 
         // browseButton
         // 
         this.browseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.browseButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.browseButton.Name = "browseButton";
         this.browseButton.Size = new System.Drawing.Size(23, 23);
         this.browseButton.ToolTipText = "Pick file containing HTML data";
         this.browseButton.Visible = true;
         this.browseButton.ButtonClickEvent += new System.EventHandler(this.browseButton_ButtonClickEvent);
         // 
         // toolStripSeparator2
         // 
         this.toolStripSeparator2.Name = "toolStripSeparator2";
         this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
         this.toolStripSeparator2.Visible = true;
         // 
         // parseHtmlButton
         // 
         this.parseHtmlButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.parseHtmlButton.Enabled = false;
         this.parseHtmlButton.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.parseHtmlButton.Name = "parseHtmlButton";
         this.parseHtmlButton.Size = new System.Drawing.Size(23, 23);
         this.parseHtmlButton.ToolTipText = "Obtain and parse HTML data from the specified source";
         this.parseHtmlButton.Visible = true;
         this.parseHtmlButton.ButtonClickEvent += new System.EventHandler(this.parseHtmlButton_ButtonClickEvent);
         // 
         // nameColumn
         // 
         this.nameColumn.HeaderText = "Element name";
         this.nameColumn.Name = "nameColumn";
         this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         this.nameColumn.Width = 200;
         // 
         // elementValueColumn
         // 
         this.elementValueColumn.HeaderText = "Element value";
         this.elementValueColumn.Name = "elementValueColumn";
         this.elementValueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         this.elementValueColumn.Width = 170;
         // 
         // typeColumn
         // 
         this.typeColumn.HeaderText = "Element type";
         this.typeColumn.Name = "typeColumn";
         this.typeColumn.ReadOnly = true;
         this.typeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         // 
         // urlEncodeColumn
         // 
         this.urlEncodeColumn.HeaderText = "URL encode";
         this.urlEncodeColumn.Name = "urlEncodeColumn";
         // 
         // parameterNameColumn
         // 
         this.parameterNameColumn.HeaderText = "Project parameter name (optional)";
         this.parameterNameColumn.Name = "parameterNameColumn";
         this.parameterNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         this.parameterNameColumn.Width = 250;
         // 
         // toolStripLabel1
         // 
         this.toolStripLabel1.Name = "toolStripLabel1";
         this.toolStripLabel1.Size = new System.Drawing.Size(210, 22);
         this.toolStripLabel1.Text = "HTML data source (URL or disk file):";
         // 
         // toolStripLabel2
         // 
         this.toolStripLabel2.Name = "toolStripLabel2";
         this.toolStripLabel2.Size = new System.Drawing.Size(210, 22);
         this.toolStripLabel2.Text = "Request body format:";
         // 
         // RequestBuildForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         this.ClientSize = new System.Drawing.Size(1031, 608);
         this.MaximizeBox = true;
         this.Name = "RequestBuildForm";
         this.Text = "Create Request Body";
         this.topPanel.ResumeLayout(false);
         this.bottomPanel2.ResumeLayout(false);
         this.middlePanel.ResumeLayout(false);
         this.controlGroupBox.ResumeLayout(false);
         this.controlGroupBox.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.htmlElementsGrid)).EndInit();
         this.mainToolStrip.ResumeLayout(false);
         this.mainToolStrip.PerformLayout();
         this.ResumeLayout(false);
      }

      private HttpMaster.Windows.Components.AppDataGridView htmlElementsGrid;
      private HttpMaster.Windows.Components.ThemedToolStrip mainToolStrip;
      private HttpMaster.Windows.Components.AppToolStripButton addButton;
      private HttpMaster.Windows.Components.AppToolStripButton removeButton;
      private HttpMaster.Windows.Components.AppToolStripButton removeAllButton;
      private HttpMaster.Windows.Components.AppToolStripButton browseButton;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private HttpMaster.Windows.Components.ThemedToolStripComboBox requestBodyTypeComboBox;
      private HttpMaster.Windows.Components.ThemedToolStripComboBox htmlSourceComboBoxBox;
      private HttpMaster.Windows.Components.AppToolStripButton parseHtmlButton;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private HttpMaster.Windows.Components.AppToolStripButton duplicateButton;
      private HttpMaster.Windows.Components.AppToolStripButton moveDownButton;
      private HttpMaster.Windows.Components.AppToolStripButton moveUpButton;
      private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn elementValueColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn typeColumn;
      private System.Windows.Forms.DataGridViewCheckBoxColumn urlEncodeColumn;
      private System.Windows.Forms.DataGridViewTextBoxColumn parameterNameColumn;
      private System.Windows.Forms.ToolStripLabel toolStripLabel1;
      private System.Windows.Forms.ToolStripLabel toolStripLabel2;
   }
}
