namespace HttpMaster.Windows
{
    partial class UrlBuildForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UrlBuildForm));
            this.parametersToolStrip = new HttpMaster.Windows.Components.ThemedToolStrip();
            this.addButton = new HttpMaster.Windows.Components.AppToolStripButton();
            this.deleteButton = new HttpMaster.Windows.Components.AppToolStripButton();
            this.removeAllButton = new HttpMaster.Windows.Components.AppToolStripSplitButton();
            this.removeUnusedOnlyMenu = new HttpMaster.Windows.Components.AppToolStripMenuItem();
            this.duplicateButton = new HttpMaster.Windows.Components.AppToolStripButton();
            this.moveDownButton = new HttpMaster.Windows.Components.AppToolStripButton();
            this.moveUpButton = new HttpMaster.Windows.Components.AppToolStripButton();
            this.urlEncodeDecodeButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.uRLEncodeSelectedCellMenu = new HttpMaster.Windows.Components.AppToolStripMenuItem();
            this.uRLDecodeSelectedCellMenu = new HttpMaster.Windows.Components.AppToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.urlEncodeAllCellsMenu = new HttpMaster.Windows.Components.AppToolStripMenuItem();
            this.urlDecodeAllCellsMenu = new HttpMaster.Windows.Components.AppToolStripMenuItem();
            this.showInfoButton = new HttpMaster.Windows.Components.AppToolStripButton();
            this.parametersGrid = new HttpMaster.Windows.Components.AppDataGridView();
            this.includeColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.requestItemColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hostTextBox = new HttpMaster.Windows.Components.ActionTextBox();
            this.label3 = new HttpMaster.Windows.Components.ThemedLabel();
            this.label1 = new HttpMaster.Windows.Components.ThemedLabel();
            this.schemeComboBox = new HttpMaster.Windows.Components.ThemedComboBox();
            this.portTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            this.label2 = new HttpMaster.Windows.Components.ThemedLabel();
            this.pathTextBox = new HttpMaster.Windows.Components.ActionTextBox();
            this.label4 = new HttpMaster.Windows.Components.ThemedLabel();
            this.queryStringDivider = new HttpMaster.Windows.Components.ThemedLabel();
            this.label5 = new HttpMaster.Windows.Components.ThemedLabel();
            this.queryStringBuilderHelpButton = new HttpMaster.Windows.Components.AppHelpButton();
            this.mainToolStrip = new HttpMaster.Windows.Components.ThemedToolStrip();
            this.executeButton = new HttpMaster.Windows.Components.AppToolStripButton();
            this.reloadDataButton = new HttpMaster.Windows.Components.AppToolStripButton();
            this.hostActionButton = new HttpMaster.Windows.Components.ActionButton();
            this.pathActionButton = new HttpMaster.Windows.Components.ActionButton();
            this.topPanel.SuspendLayout();
            this.bottomPanel2.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.controlGroupBox.SuspendLayout();
            this.parametersToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.parametersGrid)).BeginInit();
            this.mainToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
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
            this.bottomPanel2.Location = new System.Drawing.Point(0, 607);
            this.bottomPanel2.Size = new System.Drawing.Size(1031, 29);
            // 
            // middlePanel
            // 
            this.middlePanel.Size = new System.Drawing.Size(1031, 555);
            // 
            // controlGroupBox
            // 
            this.controlGroupBox.Controls.Add(this.pathActionButton);
            this.controlGroupBox.Controls.Add(this.hostActionButton);
            this.controlGroupBox.Controls.Add(this.mainToolStrip);
            this.controlGroupBox.Controls.Add(this.queryStringBuilderHelpButton);
            this.controlGroupBox.Controls.Add(this.label5);
            this.controlGroupBox.Controls.Add(this.queryStringDivider);
            this.controlGroupBox.Controls.Add(this.label4);
            this.controlGroupBox.Controls.Add(this.pathTextBox);
            this.controlGroupBox.Controls.Add(this.label2);
            this.controlGroupBox.Controls.Add(this.portTextBox);
            this.controlGroupBox.Controls.Add(this.schemeComboBox);
            this.controlGroupBox.Controls.Add(this.label1);
            this.controlGroupBox.Controls.Add(this.label3);
            this.controlGroupBox.Controls.Add(this.hostTextBox);
            this.controlGroupBox.Controls.Add(this.parametersToolStrip);
            this.controlGroupBox.Controls.Add(this.parametersGrid);
            this.controlGroupBox.Size = new System.Drawing.Size(1031, 555);
            // 
            // bottomPanel1
            // 
            this.bottomPanel1.Location = new System.Drawing.Point(0, 595);
            this.bottomPanel1.Size = new System.Drawing.Size(1031, 12);
            // 
            // bottomPanel3
            // 
            this.bottomPanel3.Location = new System.Drawing.Point(0, 636);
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
            // headerLabel
            // 
            this.headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.headerLabel.Size = new System.Drawing.Size(1031, 40);
            // 
            // parametersToolStrip
            // 
            this.parametersToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.parametersToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.parametersToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addButton,
            this.deleteButton,
            this.removeAllButton,
            this.duplicateButton,
            this.moveDownButton,
            this.moveUpButton,
            this.urlEncodeDecodeButton,
            this.showInfoButton});
            this.parametersToolStrip.Location = new System.Drawing.Point(3, 125);
            this.parametersToolStrip.Name = "parametersToolStrip";
            this.parametersToolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.parametersToolStrip.Size = new System.Drawing.Size(198, 25);
            this.parametersToolStrip.TabIndex = 7;
            this.parametersToolStrip.TabStop = true;
            this.parametersToolStrip.Text = "toolStrip1";
            // 
            // addButton
            // 
            this.addButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
            this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(23, 22);
            this.addButton.ToolTipText = "Add new";
            this.addButton.ButtonClickEvent += new System.EventHandler(this.addButton_ButtonClickEvent);
            // 
            // deleteButton
            // 
            this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteButton.Enabled = false;
            this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.Image")));
            this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(23, 22);
            this.deleteButton.ToolTipText = "Remove selected";
            this.deleteButton.ButtonClickEvent += new System.EventHandler(this.deleteButton_ButtonClickEvent);
            // 
            // removeAllButton
            // 
            this.removeAllButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeAllButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeUnusedOnlyMenu});
            this.removeAllButton.Enabled = false;
            this.removeAllButton.Image = ((System.Drawing.Image)(resources.GetObject("removeAllButton.Image")));
            this.removeAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeAllButton.Name = "removeAllButton";
            this.removeAllButton.Size = new System.Drawing.Size(32, 22);
            this.removeAllButton.ToolTipText = "Remove all";
            this.removeAllButton.ButtonClickEvent += new System.EventHandler(this.removeAllButton_ButtonClickEvent);
            // 
            // removeUnusedOnlyMenu
            // 
            this.removeUnusedOnlyMenu.Name = "removeUnusedOnlyMenu";
            this.removeUnusedOnlyMenu.Size = new System.Drawing.Size(188, 22);
            this.removeUnusedOnlyMenu.Text = "Remove Unused Only";
            this.removeUnusedOnlyMenu.MenuClickEvent += new System.EventHandler(this.removeUnusedOnlyMenu_MenuClickEvent);
            // 
            // duplicateButton
            // 
            this.duplicateButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.duplicateButton.Enabled = false;
            this.duplicateButton.Image = ((System.Drawing.Image)(resources.GetObject("duplicateButton.Image")));
            this.duplicateButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.duplicateButton.Name = "duplicateButton";
            this.duplicateButton.Size = new System.Drawing.Size(23, 22);
            this.duplicateButton.ToolTipText = "Duplicate selected";
            this.duplicateButton.ButtonClickEvent += new System.EventHandler(this.duplicateButton_ButtonClickEvent);
            // 
            // moveDownButton
            // 
            this.moveDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveDownButton.Enabled = false;
            this.moveDownButton.Image = ((System.Drawing.Image)(resources.GetObject("moveDownButton.Image")));
            this.moveDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(23, 22);
            this.moveDownButton.ToolTipText = "Move selected down";
            this.moveDownButton.ButtonClickEvent += new System.EventHandler(this.moveDownButton_ButtonClickEvent);
            // 
            // moveUpButton
            // 
            this.moveUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveUpButton.Enabled = false;
            this.moveUpButton.Image = ((System.Drawing.Image)(resources.GetObject("moveUpButton.Image")));
            this.moveUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(23, 22);
            this.moveUpButton.ToolTipText = "Move selected up";
            this.moveUpButton.ButtonClickEvent += new System.EventHandler(this.moveUpButton_ButtonClickEvent);
            // 
            // urlEncodeDecodeButton
            // 
            this.urlEncodeDecodeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.urlEncodeDecodeButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uRLEncodeSelectedCellMenu,
            this.uRLDecodeSelectedCellMenu,
            this.toolStripMenuItem1,
            this.urlEncodeAllCellsMenu,
            this.urlDecodeAllCellsMenu});
            this.urlEncodeDecodeButton.Enabled = false;
            this.urlEncodeDecodeButton.Image = ((System.Drawing.Image)(resources.GetObject("urlEncodeDecodeButton.Image")));
            this.urlEncodeDecodeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.urlEncodeDecodeButton.Name = "urlEncodeDecodeButton";
            this.urlEncodeDecodeButton.ShowDropDownArrow = false;
            this.urlEncodeDecodeButton.Size = new System.Drawing.Size(20, 22);
            this.urlEncodeDecodeButton.ToolTipText = "URL encode or decode";
            // 
            // uRLEncodeSelectedCellMenu
            // 
            this.uRLEncodeSelectedCellMenu.Name = "uRLEncodeSelectedCellMenu";
            this.uRLEncodeSelectedCellMenu.Size = new System.Drawing.Size(204, 22);
            this.uRLEncodeSelectedCellMenu.Text = "URL Encode Current Cell";
            this.uRLEncodeSelectedCellMenu.MenuClickEvent += new System.EventHandler(this.uRLEncodeSelectedCellMenu_MenuClickEvent);
            // 
            // uRLDecodeSelectedCellMenu
            // 
            this.uRLDecodeSelectedCellMenu.Name = "uRLDecodeSelectedCellMenu";
            this.uRLDecodeSelectedCellMenu.Size = new System.Drawing.Size(204, 22);
            this.uRLDecodeSelectedCellMenu.Text = "URL Decode Current Cell";
            this.uRLDecodeSelectedCellMenu.MenuClickEvent += new System.EventHandler(this.uRLDecodeSelectedCellMenu_MenuClickEvent);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(201, 6);
            // 
            // urlEncodeAllCellsMenu
            // 
            this.urlEncodeAllCellsMenu.Name = "urlEncodeAllCellsMenu";
            this.urlEncodeAllCellsMenu.Size = new System.Drawing.Size(204, 22);
            this.urlEncodeAllCellsMenu.Text = "URL Encode All Cells";
            this.urlEncodeAllCellsMenu.MenuClickEvent += new System.EventHandler(this.urlEncodeAllCellsMenu_MenuClickEvent);
            // 
            // urlDecodeAllCellsMenu
            // 
            this.urlDecodeAllCellsMenu.Name = "urlDecodeAllCellsMenu";
            this.urlDecodeAllCellsMenu.Size = new System.Drawing.Size(204, 22);
            this.urlDecodeAllCellsMenu.Text = "URL Decode All Cells";
            this.urlDecodeAllCellsMenu.MenuClickEvent += new System.EventHandler(this.urlDecodeAllCellsMenu_MenuClickEvent);
            // 
            // showInfoButton
            // 
            this.showInfoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.showInfoButton.Image = ((System.Drawing.Image)(resources.GetObject("showInfoButton.Image")));
            this.showInfoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showInfoButton.Name = "showInfoButton";
            this.showInfoButton.Size = new System.Drawing.Size(23, 22);
            this.showInfoButton.ButtonClickEvent += new System.EventHandler(this.showInfoButton_ButtonClickEvent);
            // 
            // parametersGrid
            // 
            this.parametersGrid.AllowUserToAddRows = false;
            this.parametersGrid.AllowUserToDeleteRows = false;
            this.parametersGrid.AllowUserToResizeRows = false;
            this.parametersGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.parametersGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.parametersGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.parametersGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.parametersGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.includeColumn,
            this.nameColumn,
            this.valueColumn});
            this.parametersGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.parametersGrid.Location = new System.Drawing.Point(9, 153);
            this.parametersGrid.MultiSelect = false;
            this.parametersGrid.Name = "parametersGrid";
            this.parametersGrid.RowHeadersVisible = false;
            this.parametersGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.parametersGrid.Size = new System.Drawing.Size(1011, 392);
            this.parametersGrid.TabIndex = 8;
            this.parametersGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.parametersGrid_CurrentCellDirtyStateChanged);
            this.parametersGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.parametersGrid_CellValueChanged);
            this.parametersGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.parametersGrid_RowEnter);
            this.parametersGrid.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.parametersGrid_RowLeave);
            this.parametersGrid.Resize += new System.EventHandler(this.parametersGrid_Resize);
            // 
            // includeColumn
            // 
            this.includeColumn.HeaderText = "";
            this.includeColumn.Name = "includeColumn";
            this.includeColumn.Width = 40;
            // 
            // nameColumn
            // 
            this.nameColumn.HeaderText = "Name";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.nameColumn.Width = 150;
            // 
            // valueColumn
            // 
            this.valueColumn.HeaderText = "Value";
            this.valueColumn.Name = "valueColumn";
            this.valueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.valueColumn.Width = 640;
            // 
            // requestItemColumn
            // 
            this.requestItemColumn.HeaderText = "Include";
            this.requestItemColumn.Name = "requestItemColumn";
            this.requestItemColumn.ReadOnly = true;
            this.requestItemColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.requestItemColumn.Width = 210;
            // 
            // hostTextBox
            // 
            this.hostTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hostTextBox.Location = new System.Drawing.Point(287, 33);
            this.hostTextBox.Name = "hostTextBox";
            this.hostTextBox.Size = new System.Drawing.Size(705, 23);
            this.hostTextBox.TabIndex = 2;
            this.hostTextBox.TextChanged += new System.EventHandler(this.portTextBox_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(230, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Host:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "Scheme:";
            // 
            // schemeComboBox
            // 
            this.schemeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.schemeComboBox.FormattingEnabled = true;
            this.schemeComboBox.Location = new System.Drawing.Point(81, 32);
            this.schemeComboBox.Name = "schemeComboBox";
            this.schemeComboBox.Size = new System.Drawing.Size(106, 23);
            this.schemeComboBox.TabIndex = 1;
            this.schemeComboBox.SelectedIndexChanged += new System.EventHandler(this.schemeComboBox_SelectedIndexChanged);
            // 
            // portTextBox
            // 
            this.portTextBox.Location = new System.Drawing.Point(81, 62);
            this.portTextBox.Name = "portTextBox";
            this.portTextBox.Size = new System.Drawing.Size(106, 23);
            this.portTextBox.TabIndex = 4;
            this.portTextBox.TextChanged += new System.EventHandler(this.portTextBox_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "Port:";
            // 
            // pathTextBox
            // 
            this.pathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pathTextBox.Location = new System.Drawing.Point(287, 62);
            this.pathTextBox.Name = "pathTextBox";
            this.pathTextBox.Size = new System.Drawing.Size(705, 23);
            this.pathTextBox.TabIndex = 5;
            this.pathTextBox.TextChanged += new System.EventHandler(this.portTextBox_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(230, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 15);
            this.label4.TabIndex = 11;
            this.label4.Text = "Path:";
            // 
            // queryStringDivider
            // 
            this.queryStringDivider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.queryStringDivider.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.queryStringDivider.Location = new System.Drawing.Point(150, 110);
            this.queryStringDivider.Name = "queryStringDivider";
            this.queryStringDivider.Size = new System.Drawing.Size(868, 1);
            this.queryStringDivider.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 101);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(134, 15);
            this.label5.TabIndex = 13;
            this.label5.Text = "Query string parameters";
            // 
            // queryStringBuilderHelpButton
            // 
            this.queryStringBuilderHelpButton.BackColor = System.Drawing.Color.Transparent;
            this.queryStringBuilderHelpButton.FlatAppearance.BorderSize = 0;
            this.queryStringBuilderHelpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.queryStringBuilderHelpButton.HelpId = "queryStringBuilder";
            this.queryStringBuilderHelpButton.Image = ((System.Drawing.Image)(resources.GetObject("queryStringBuilderHelpButton.Image")));
            this.queryStringBuilderHelpButton.Location = new System.Drawing.Point(228, 125);
            this.queryStringBuilderHelpButton.Name = "queryStringBuilderHelpButton";
            this.queryStringBuilderHelpButton.Size = new System.Drawing.Size(23, 22);
            this.queryStringBuilderHelpButton.TabIndex = 14;
            this.queryStringBuilderHelpButton.TabStop = false;
            this.queryStringBuilderHelpButton.UseVisualStyleBackColor = false;
            this.queryStringBuilderHelpButton.Visible = false;
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.executeButton,
            this.reloadDataButton});
            this.mainToolStrip.Location = new System.Drawing.Point(4, 3);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.mainToolStrip.Size = new System.Drawing.Size(1023, 25);
            this.mainToolStrip.TabIndex = 0;
            this.mainToolStrip.TabStop = true;
            this.mainToolStrip.Text = "toolStrip1";
            // 
            // executeButton
            // 
            this.executeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.executeButton.Image = ((System.Drawing.Image)(resources.GetObject("executeButton.Image")));
            this.executeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.executeButton.Name = "executeButton";
            this.executeButton.Size = new System.Drawing.Size(23, 22);
            this.executeButton.ToolTipText = "Execute selected tab (F5)";
            this.executeButton.ButtonClickEvent += new System.EventHandler(this.executeButton_ButtonClickEvent);
            // 
            // reloadDataButton
            // 
            this.reloadDataButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.reloadDataButton.Image = ((System.Drawing.Image)(resources.GetObject("reloadDataButton.Image")));
            this.reloadDataButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.reloadDataButton.Name = "reloadDataButton";
            this.reloadDataButton.Size = new System.Drawing.Size(23, 22);
            this.reloadDataButton.ToolTipText = "Reload selected tab URL data";
            this.reloadDataButton.ButtonClickEvent += new System.EventHandler(this.reloadDataButton_ButtonClickEvent);
            // 
            // hostActionButton
            // 
            this.hostActionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hostActionButton.BackColor = System.Drawing.Color.Transparent;
            this.hostActionButton.FlatAppearance.BorderSize = 0;
            this.hostActionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hostActionButton.Image = ((System.Drawing.Image)(resources.GetObject("hostActionButton.Image")));
            this.hostActionButton.ImageName = null;
            this.hostActionButton.Location = new System.Drawing.Point(997, 34);
            this.hostActionButton.Name = "hostActionButton";
            this.hostActionButton.Size = new System.Drawing.Size(23, 22);
            this.hostActionButton.TabIndex = 3;
            this.hostActionButton.TooltipText = null;
            this.hostActionButton.UseVisualStyleBackColor = false;
            // 
            // pathActionButton
            // 
            this.pathActionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pathActionButton.BackColor = System.Drawing.Color.Transparent;
            this.pathActionButton.FlatAppearance.BorderSize = 0;
            this.pathActionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pathActionButton.Image = ((System.Drawing.Image)(resources.GetObject("pathActionButton.Image")));
            this.pathActionButton.ImageName = null;
            this.pathActionButton.Location = new System.Drawing.Point(997, 63);
            this.pathActionButton.Name = "pathActionButton";
            this.pathActionButton.Size = new System.Drawing.Size(23, 22);
            this.pathActionButton.TabIndex = 6;
            this.pathActionButton.TooltipText = null;
            this.pathActionButton.UseVisualStyleBackColor = false;
            // 
            // UrlBuildForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1031, 648);
            this.MaximizeBox = true;
            this.Name = "UrlBuildForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UrlBuildForm_FormClosed);
            this.Load += new System.EventHandler(this.ManageParametersForm_Load);
            this.Shown += new System.EventHandler(this.UrlBuildForm_Shown);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel2.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.controlGroupBox.ResumeLayout(false);
            this.controlGroupBox.PerformLayout();
            this.parametersToolStrip.ResumeLayout(false);
            this.parametersToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.parametersGrid)).EndInit();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        private HttpMaster.Windows.Components.ThemedToolStrip parametersToolStrip;
        private HttpMaster.Windows.Components.AppToolStripButton moveDownButton;
        private HttpMaster.Windows.Components.AppToolStripButton moveUpButton;
        private HttpMaster.Windows.Components.AppToolStripButton addButton;
        private HttpMaster.Windows.Components.AppDataGridView parametersGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn requestItemColumn;
        private HttpMaster.Windows.Components.AppToolStripButton deleteButton;
        private HttpMaster.Windows.Components.ActionTextBox hostTextBox;
        private HttpMaster.Windows.Components.ThemedLabel label3;
        private HttpMaster.Windows.Components.ThemedLabel label1;
        private HttpMaster.Windows.Components.ThemedLabel label4;
        private HttpMaster.Windows.Components.ActionTextBox pathTextBox;
        private HttpMaster.Windows.Components.ThemedLabel label2;
        private HttpMaster.Windows.Components.ThemedTextBox portTextBox;
        private HttpMaster.Windows.Components.ThemedComboBox schemeComboBox;
        private HttpMaster.Windows.Components.ThemedLabel label5;
        private HttpMaster.Windows.Components.ThemedLabel queryStringDivider;
        private HttpMaster.Windows.Components.AppToolStripButton showInfoButton;
        private HttpMaster.Windows.Components.AppHelpButton queryStringBuilderHelpButton;
        private HttpMaster.Windows.Components.AppToolStripButton duplicateButton;
        private HttpMaster.Windows.Components.AppToolStripSplitButton removeAllButton;
        private HttpMaster.Windows.Components.ThemedToolStrip mainToolStrip;
        private HttpMaster.Windows.Components.AppToolStripButton reloadDataButton;
        private System.Windows.Forms.DataGridViewCheckBoxColumn includeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
        private HttpMaster.Windows.Components.AppToolStripButton executeButton;
        private System.Windows.Forms.ToolStripDropDownButton urlEncodeDecodeButton;
        private HttpMaster.Windows.Components.AppToolStripMenuItem uRLEncodeSelectedCellMenu;
        private HttpMaster.Windows.Components.AppToolStripMenuItem uRLDecodeSelectedCellMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private HttpMaster.Windows.Components.AppToolStripMenuItem urlEncodeAllCellsMenu;
        private HttpMaster.Windows.Components.AppToolStripMenuItem urlDecodeAllCellsMenu;
        private HttpMaster.Windows.Components.AppToolStripMenuItem removeUnusedOnlyMenu;
        private HttpMaster.Windows.Components.ActionButton pathActionButton;
        private HttpMaster.Windows.Components.ActionButton hostActionButton;
    }
}
