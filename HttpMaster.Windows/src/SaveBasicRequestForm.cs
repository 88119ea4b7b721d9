/*
 * Shows the request items that can be saved, lets the user choose and rename them, and, for
 * projects, takes a name and description before asking where to save. The caller sets
 * BasicRequestItems, ProjectName, ProjectDescription and SaveBasicRequestType, then calls
 * FillData, which adds one checked row per item and hides the project fields for execution files.
 * Each check-cell or name-box change runs IsDataOk to enable OK. OkClick collects the checked rows
 * into SelectedItems, keyed by row Tag, and checks the names. It then stores the project fields,
 * runs a SaveFileDialog, and sets FileLocation and DialogResult only when a file is chosen.
 */
using System.Collections.Generic;
using HttpMaster.Global;
using static HttpMaster.Global.GlobalValues;
using HttpMaster.Texts;
using HttpMaster.Windows.Other;
using System.Linq;
using HttpMaster.Windows.Components;
using static HttpMaster.Windows.Other.AppData;

namespace HttpMaster.Windows;

public partial class SaveBasicRequestForm : BaseModalForm
{
    /// <summary>
    /// Column indices must match the order of the designer's AddRange: selectedColumn,
    /// numberColumn, nameColumn.
    /// </summary>
    private const int SelectedIndex = 0;
    /// <summary>
    /// Points at numberColumn, the read-only column that shows Item2 of each entry.
    /// </summary>
    private const int TabNameIndex = 1;
    private const int ItemNameIndex = 2;

    public SaveBasicRequestForm()
    {
        InitializeComponent();
        // The menu gets the grid, the check column index and the include and exclude captions from
        // FormStrings.
        SelectAllGridColumnContextMenu cm = new SelectAllGridColumnContextMenu
        {
            SelectAllText = FormStrings.includeAll,
            UnselectAllText = FormStrings.excludeAll,
            ColumnIndex = SelectedIndex,
            Grid = itemsGrid
        };
        itemsGrid.Columns[SelectedIndex].ContextMenuStrip = cm;
    }

    /// <summary>
    /// Set this before FillData. Item1 becomes the row Tag and the key in SelectedItems, and Item2
    /// is the text shown in the row.
    /// </summary>
    public List<(string, string)> BasicRequestItems { private get; set; }

    public string ProjectName { get; set; }

    public string ProjectDescription { get; set; }

    public string FileLocation { get; private set; }

    /// <summary>
    /// Null until OK is first pressed. It is rebuilt on every OK attempt, including attempts that
    /// fail the name check or are cancelled at the file dialog.
    /// </summary>
    public Dictionary<string, string> SelectedItems { get; private set; }

    /// <summary>
    /// Stays false until OkClick copies the checkbox, which the designer starts as checked.
    /// </summary>
    public bool StoreSecureData { get; private set; } = false;

    /// <summary>
    /// Set before FillData. It chooses the layout, the required fields in IsDataOk, and the filter
    /// and start folder of the file dialog.
    /// </summary>
    public SaveBasicRequestType SaveBasicRequestType { get; set; }

    public void FillData()
    {
        projectNameTextBox.Text = ProjectName;
        projectDescriptionTextBox.Text = ProjectDescription;

        foreach ((string, string) item in BasicRequestItems)
        {
            // For the entry ("a1", "Tab 1") the row is checked, both text cells read "Tab 1" and
            // Tag is "a1".
            int index = itemsGrid.Rows.Add();
            itemsGrid.Rows[index].Cells[SelectedIndex].Value = true;
            // The editable item name starts out as the tab name. Only the name column can be
            // edited, because the tab column is read-only.
            itemsGrid.Rows[index].Cells[TabNameIndex].Value = item.Item2;
            itemsGrid.Rows[index].Cells[ItemNameIndex].Value = item.Item2;
            itemsGrid.Rows[index].Tag = item.Item1;
        }

        // Execution files have no project data. The items box moves up to that box's top and keeps
        // its bottom edge, so it fills the freed space.
        if (SaveBasicRequestType == SaveBasicRequestType.Execution)
        {
            projectDataGroupBox.Visible = false;
            // Bottom must be read before Top changes, because moving Top also moves Bottom. With
            // the designer values the items box goes from Top 225 and Height 335 to Top 9 and
            // Height 551, and its bottom stays at 560.
            int bottom = projectItemGroupBox.Bottom;
            projectItemGroupBox.Top = projectDataGroupBox.Top;
            projectItemGroupBox.Height = bottom - projectItemGroupBox.Top;
        }

        // Column widths are set once here, because adding rows does not raise Resize.
        itemsGrid_Resize(this, System.EventArgs.Empty);
    }

    protected override void OkClick()
    {
        SelectedItems = new Dictionary<string, string>();
        // Unchecked rows are skipped, so their names are never checked for blanks or duplicates.
        for (int i = 0; i < itemsGrid.Rows.Count; i++)
        {
            // A check cell that has never been edited may hold null, which counts as unchecked.
            if ((bool)(itemsGrid.Rows[i].Cells[SelectedIndex].Value ?? false))
            {
                // Duplicate tags make Add throw. A null name becomes empty, and the check below
                // rejects it.
                SelectedItems.Add(itemsGrid.Rows[i].Tag.ToString(), (itemsGrid.Rows[i].Cells[ItemNameIndex].Value ?? string.Empty).ToString().Trim());
            }
        }

        // Trimmed names must be non-empty and unique, ignoring case under the current culture. For
        // example, "Login" and " login" collide.
        if (SelectedItems.Values.Contains(string.Empty) || SelectedItems.Values.GroupBy(x => x.ToLower(System.Globalization.CultureInfo.CurrentCulture)).Any(x => x.Count() > 1))
        {
            // After the message the form stays open, and SelectedItems holds the rejected set
            // until the next attempt.
            System.Windows.Forms.MessageBox.Show(Messages.cannotSaveBasicForm, "HttpMaster", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return;
        }

        // These values are stored before the file dialog opens, so a cancel leaves them updated
        // while the form stays open.
        this.ProjectName = projectNameTextBox.Text.Trim();
        this.ProjectDescription = projectDescriptionTextBox.Text.Trim();
        this.StoreSecureData = storeSecureDataCheckBox.Checked;

        // The dialog is disposed when this block ends, on both the cancel path and the OK path.
        using (System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog())
        {
            if (SaveBasicRequestType == SaveBasicRequestType.Project)
            {
                // The filter constants come from GlobalValues through the static using. The start
                // folder comes from the saved folder setting, passed through GetOpenDialogFolder.
                sfd.Filter = ProjecFilestDialogFilter;
                sfd.InitialDirectory = InputOutputUtils.GetOpenDialogFolder(ApplicationSettings.SaveFolder);
                // Only projects get a suggested file name. Execution files start with the dialog's
                // default.
                sfd.FileName = ProjectName;
            }

            if (SaveBasicRequestType == SaveBasicRequestType.Execution)
            {
                sfd.Filter = ExecutionFilesDialogFilter;
                sfd.InitialDirectory = InputOutputUtils.GetOpenDialogFolder(ApplicationSettings.ExecutionSaveFolder);
            }

            // Cancelling the file dialog leaves DialogResult unset, so the form stays open for
            // another try.
            if (sfd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            this.FileLocation = sfd.FileName;
            // Setting DialogResult closes the modal form with OK, so the caller can read
            // FileLocation, SelectedItems and the project fields.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }

    private void itemsGrid_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
    {
        // Commits a checkbox click at once, so CellValueChanged, and with it the OK state, updates
        // without waiting for the cell to lose focus.
        this.itemsGrid.CommitEdit(System.Windows.Forms.DataGridViewDataErrorContexts.Commit);
    }

    /// <summary>
    /// Because of the commit above, this runs as soon as a box is ticked, so OK follows each check
    /// or uncheck at once.
    /// </summary>
    private void itemsGrid_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {
        this.okButton.Enabled = IsDataOk();
    }

    /// <summary>
    /// The description box has no handler, so only the name and the checks decide whether OK is
    /// enabled.
    /// </summary>
    private void projectNameTextBox_TextChanged(object sender, System.EventArgs e)
    {
        this.okButton.Enabled = IsDataOk();
    }

    /// <summary>
    /// For a Project with the name "   " and one checked row the result is false. For an Execution
    /// with an empty name and one checked row it is true. If no row is checked it is false for both
    /// types.
    /// </summary>
    private bool IsDataOk()
    {
        // OK needs at least one checked row. The name box is required only for projects.
        return ((SaveBasicRequestType == SaveBasicRequestType.Project && !string.IsNullOrEmpty(projectNameTextBox.Text.Trim())) || SaveBasicRequestType == SaveBasicRequestType.Execution) && this.itemsGrid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Any(x => (bool)(x.Cells[SelectedIndex].Value ?? false));
    }

    private void itemsGrid_Resize(object sender, System.EventArgs e)
    {
        // Gives the helper the grid and the index of the editable name column.
        AppProcedures.SetDataGridColumnWidth(this.itemsGrid, ItemNameIndex);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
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
        this.label1 = new HttpMaster.Windows.Components.ThemedLabel();
        this.projectNameTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
        this.itemsGrid = new HttpMaster.Windows.Components.AppDataGridView();
        this.selectedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.numberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.storeSecureDataCheckBox = new HttpMaster.Windows.Components.ThemedCheckBox();
        this.projectDataGroupBox = new HttpMaster.Windows.Components.ThemedGroupBox();
        this.projectDescriptionTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
        this.projectItemGroupBox = new HttpMaster.Windows.Components.ThemedGroupBox();
        this.label3 = new HttpMaster.Windows.Components.ThemedLabel();
        this.topPanel.SuspendLayout();
        this.bottomPanel2.SuspendLayout();
        this.middlePanel.SuspendLayout();
        this.controlGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.itemsGrid).BeginInit();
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
        // selectedColumn
        // 
        this.selectedColumn.HeaderText = "";
        this.selectedColumn.Name = "selectedColumn";
        this.selectedColumn.Width = 40;
        // 
        // numberColumn
        // 
        this.numberColumn.HeaderText = "Request tab";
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
        this.projectItemGroupBox.Text = "Request items";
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
        // SaveBasicRequestForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.ClientSize = new System.Drawing.Size(884, 661);
        this.MaximizeBox = true;
        this.Name = "SaveBasicRequestForm";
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

    #endregion

    private System.ComponentModel.IContainer components;
    private ThemedTextBox projectNameTextBox;
    private ThemedLabel label1;
    private ThemedCheckBox storeSecureDataCheckBox;
    private AppDataGridView itemsGrid;
    private ThemedGroupBox projectDataGroupBox;
    private ThemedTextBox projectDescriptionTextBox;
    private ThemedGroupBox projectItemGroupBox;
    private ThemedLabel label3;
    private System.Windows.Forms.DataGridViewCheckBoxColumn selectedColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn numberColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
}
