/*
 * Supplies a grid column whose template cell is AppDataGridViewComboBoxCell, so cells added to the
 * column edit through the combo box.
 */
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    #region App DataGridView ComboBox Column
    internal class AppDataGridViewComboBoxColumn : DataGridViewColumn
    {
        #region Constructor
        public AppDataGridViewComboBoxColumn()
            : base(new AppDataGridViewComboBoxCell())
        {
        }
        #endregion
    }
    #endregion
}
