/*
 * Defines a text-valued grid cell that is edited through AppDataGridViewComboBoxEditingControl.
 * The grid hosts the control named by EditType, and InitializeEditingControl copies the cell's
 * value into it as text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    #region App DataGridView ComboBox Cell
    internal class AppDataGridViewComboBoxCell : DataGridViewTextBoxCell
    {
        #region Override Methods
        /// <summary>
        /// The base call runs first so the grid's editing control is in place. The cast yields null
        /// if another control type is hosting, and then nothing is copied; a null value is shown as
        /// empty text.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue,
            DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            AppDataGridViewComboBoxEditingControl appComboBoxEditingControl = DataGridView.EditingControl as AppDataGridViewComboBoxEditingControl;

            if (appComboBoxEditingControl != null)
            {
                appComboBoxEditingControl.Text = Value == null ? string.Empty : Value.ToString();
            }
        }
        #endregion

        #region Override Properties
        [Browsable(false)]
        public override Type EditType => typeof(AppDataGridViewComboBoxEditingControl);
        [Browsable(false)]
        public override Type ValueType => typeof(string);
        [Browsable(false)]
        public override object DefaultNewRowValue => string.Empty;
        #endregion
    }
    #endregion
}
