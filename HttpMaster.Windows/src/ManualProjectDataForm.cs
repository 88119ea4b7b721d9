using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;

namespace HttpMaster.Windows;

/// <summary>
/// Values of the manual parameters for a run: one row per parameter (those the items use first);
/// on OK each value is handed to the execution manager. A plain request window may add
/// parameters of its own.
/// </summary>
public class ManualProjectDataForm : BaseModalForm
{
    private const int NameColumnIndex = 0;
    private const int ValueColumnIndex = 1;

    private ThemedDataGridView parametersGrid;

    public ManualProjectDataForm()
    {
        InitializeComponent();
    }

    public BaseExecutionManager ExecutionManager { private get; set; }

    public bool AllowNewParameters { private get; set; }

    /// <summary>
    /// Parameters of a plain request window come first when that list is not null. Otherwise the
    /// executing project's list is used. ExecutionManager must be set before FillData or OkClick
    /// runs.
    /// </summary>
    private List<ManualParameter> Parameters => ExecutionManager.PlainBasicRequestManualParameters ?? ExecutionManager.ExecutingProject.ManualParameters;

    public void FillData()
    {
        parametersGrid.AllowUserToAddRows = AllowNewParameters;
        // Names can be typed only when new parameters are allowed.
        parametersGrid.Columns[NameColumnIndex].ReadOnly = !AllowNewParameters;
        foreach (var parameter in Parameters)
        {
            var index = parametersGrid.Rows.Add(parameter.Name, parameter.Value);
            parametersGrid.Rows[index].Tag = parameter.Id;
            // parameters no running item uses are shown greyed
            if (!parameter.IsUsed && !parameter.IsLocal)
                parametersGrid.Rows[index].DefaultCellStyle.ForeColor = SystemColors.GrayText;
        }

        okButton.Enabled = true;
    }

    protected override void OkClick()
    {
        // This commits the cell still being edited so its text is read below.
        parametersGrid.EndEdit();
        foreach (DataGridViewRow row in parametersGrid.Rows)
        {
            var name = row.Cells[NameColumnIndex].Value?.ToString()?.Trim();
            if (row.IsNewRow || string.IsNullOrEmpty(name))
                continue;

            var value = row.Cells[ValueColumnIndex].Value?.ToString() ?? string.Empty;
            // Rows typed in by the user have no Tag, so their trimmed name serves as the id. The
            // lookup ignores case, so a new name equal to an existing id updates that parameter.
            var id = row.Tag?.ToString() ?? name;
            var parameter = Parameters.FirstOrDefault(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0);
            // Only a value given (or changed) is stored, so an untouched empty row stays unspecified.
            if (parameter != null && string.Compare(parameter.Value ?? string.Empty, value, StringComparison.Ordinal) == 0 && (parameter.ValueSpecified || value.Length == 0))
                continue;

            ExecutionManager.SetManualParameterValue(id, value, name);
        }

        DialogResult = DialogResult.OK;
    }

    private void parametersGrid_Resize(object sender, EventArgs e)
    {
        AppProcedures.SetDataGridColumnWidth(parametersGrid, ValueColumnIndex);
    }

    private void InitializeComponent()
    {
        parametersGrid = new ThemedDataGridView();
        topPanel.SuspendLayout();
        bottomPanel2.SuspendLayout();
        middlePanel.SuspendLayout();
        controlGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)parametersGrid).BeginInit();
        SuspendLayout();
        okButton.Size = new Size(88, 29);
        cancelButton.Size = new Size(88, 29);
        parametersGrid.AllowUserToDeleteRows = false;
        parametersGrid.AllowUserToResizeRows = false;
        parametersGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        parametersGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = FormStrings.nameHeader, Width = 250, SortMode = DataGridViewColumnSortMode.NotSortable });
        parametersGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = FormStrings.valueHeader, Width = 400, SortMode = DataGridViewColumnSortMode.NotSortable });
        parametersGrid.Dock = DockStyle.Fill;
        parametersGrid.MultiSelect = false;
        parametersGrid.Name = "parametersGrid";
        parametersGrid.RowHeadersVisible = false;
        parametersGrid.TabIndex = 0;
        parametersGrid.Resize += parametersGrid_Resize;
        controlGroupBox.Controls.Add(parametersGrid);
        AutoScaleDimensions = new SizeF(7F, 15F);
        ClientSize = new Size(760, 460);
        MaximizeBox = true;
        Name = "ManualProjectDataForm";
        Text = "Manual Parameters";
        ((System.ComponentModel.ISupportInitialize)parametersGrid).EndInit();
        topPanel.ResumeLayout(false);
        bottomPanel2.ResumeLayout(false);
        middlePanel.ResumeLayout(false);
        controlGroupBox.ResumeLayout(false);
        ResumeLayout(false);
    }
}
