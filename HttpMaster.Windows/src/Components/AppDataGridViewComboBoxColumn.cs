/*
 * A grid column whose cell template makes each of its cells an AppDataGridViewComboBoxCell.
 */
using System.Windows.Forms;

namespace HttpMaster.Windows.Components;

internal class AppDataGridViewComboBoxColumn : DataGridViewColumn
{
    public AppDataGridViewComboBoxColumn()
        : base(new AppDataGridViewComboBoxCell())
    {
    }
}
