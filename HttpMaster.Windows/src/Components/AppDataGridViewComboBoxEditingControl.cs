/*
 * A combo box that the grid hosts as its cell editor. It exchanges the cell value as plain Text,
 * with null becoming an empty string.
 */
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

internal class AppDataGridViewComboBoxEditingControl : ComboBox, IDataGridViewEditingControl
{
    private bool _hasValueChanged;

    public DataGridView EditingControlDataGridView { get; set; }

    public int EditingControlRowIndex { get; set; }

    public object EditingControlFormattedValue
    {
        get => Text;
        set => Text = value == null ? string.Empty : value.ToString();
    }

    public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => EditingControlFormattedValue;

    public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
    {
        Font = dataGridViewCellStyle.Font;
        
        // On the default theme, the back and fore colors are left to the system, and only the cell
        // font is applied.
        if (!ThemeProcedures.IsDefaultTheme())
        {
            BackColor = dataGridViewCellStyle.BackColor;
            ForeColor = dataGridViewCellStyle.ForeColor;
        }
    }

    /// <summary>
    /// Returning true keeps arrow, Home, End and page keys inside the combo box for moving through
    /// it. All other keys, such as Enter, Tab and Escape, return false and go to the grid.
    /// </summary>
    public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
    {
        Keys keyPressed = key & Keys.KeyCode;

        switch (keyPressed)
        {
            case Keys.Up:
            case Keys.Down:
            case Keys.Right:
            case Keys.Left:
            case Keys.Home:
            case Keys.End:
            case Keys.PageDown:
            case Keys.PageUp:
                return true;

            default:
                return false;
        }
    }

    public void PrepareEditingControlForEdit(bool selectAll) { }

    public bool RepositionEditingControlOnValueChange => false;

    public Cursor EditingPanelCursor => Cursor;

    public bool EditingControlValueChanged
    {
        get => _hasValueChanged;
        set => _hasValueChanged = value;
    }

    /// <summary>
    /// Any text change marks the editor as changed and tells the grid that the current cell is
    /// dirty, so that the grid commits the edit.
    /// </summary>
    protected override void OnTextChanged(System.EventArgs eventArgs)
    {
        _hasValueChanged = true;
        EditingControlDataGridView.NotifyCurrentCellDirty(true);

        base.OnTextChanged(eventArgs);
    }
}
