/*
 * Implements a combo box that the grid hosts as the editor for AppDataGridViewComboBoxCell,
 * exposing its Text as the cell's formatted value. Any text change marks the control as changed
 * and tells the grid the current cell is dirty, so the edit can be committed.
 */
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    #region App DataGridView Combobox Editing Control
    internal class AppDataGridViewComboBoxEditingControl : ComboBox, IDataGridViewEditingControl
    {
        #region Class Definitions
        private bool _hasValueChanged;
        #endregion

        #region IDataGridView Members
        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }

        public object EditingControlFormattedValue
        {
            get => Text;
            set => Text = value == null ? string.Empty : value.ToString();
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        /// <summary>
        /// Arrows, Home, End, Page Up and Page Down stay with the combo box; any other key, such as
        /// Tab or Enter, is left to the grid.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode)
            {
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    return true;
                default:
                    return false;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange => false;

        public Cursor EditingPanelCursor => Cursor;

        public bool EditingControlValueChanged
        {
            get => _hasValueChanged;
            set => _hasValueChanged = value;
        }

        /// <summary>
        /// EditingControlDataGridView must already be set by the grid, since it is dereferenced on
        /// every text change.
        /// </summary>
        protected override void OnTextChanged(System.EventArgs eventArgs)
        {
            _hasValueChanged = true;
            EditingControlDataGridView.NotifyCurrentCellDirty(true);

            base.OnTextChanged(eventArgs);
        }
        #endregion
    }
    #endregion
}
