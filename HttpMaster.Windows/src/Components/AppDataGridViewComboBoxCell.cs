/*
 * A text-box cell that is edited through AppDataGridViewComboBoxEditingControl. When the editor
 * starts on a non-default theme, the combo box is given a flat style and its native visual theme
 * is cleared through its handle. The combo box text is then loaded from the cell value, with null
 * becoming an empty string. The cell stores strings, and new rows start empty.
 */
using System;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Windows.Other;
using static HttpMaster.Global.GlobalValues;

namespace HttpMaster.Windows.Components;

internal class AppDataGridViewComboBoxCell : DataGridViewTextBoxCell
{
    public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
        base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

        if (DataGridView.EditingControl is AppDataGridViewComboBoxEditingControl comboBox)
        {
            if (!ThemeProcedures.IsDefaultTheme())
            {
                comboBox.FlatStyle = FlatStyle.Flat;
                GlobalValues.SetWindowTheme(comboBox.Handle, string.Empty, string.Empty);
            }

            comboBox.Text = Value is null ? string.Empty : Value.ToString();
        }
    }

    public override Type EditType => typeof(AppDataGridViewComboBoxEditingControl);

    public override Type ValueType => typeof(string);

    public override object DefaultNewRowValue => string.Empty;
}
