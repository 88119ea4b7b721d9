/*
 * A grid with a fixed single border whose rows size themselves to their cell contents, ignoring
 * headers. MoveRow shifts the current row one place up or down and keeps the user in the same
 * column.
 */
using System;
using System.Windows.Forms;
using HttpMaster.Global;

namespace HttpMaster.Windows.Components;

internal class AppDataGridView : ThemedDataGridView
{
    public AppDataGridView()
    {
        BorderStyle = BorderStyle.FixedSingle;
        AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
    }

    public void MoveRow(GlobalValues.MoveDirectionEnum moveDirection)
    {
        if (CurrentRow is null) return;

        DataGridViewRow moveRow = CurrentRow;
        int rowIndex = CurrentRow.Index;
        int colIndex = CurrentCell.ColumnIndex;

        // The row is removed before the target index is used, so that index refers to the
        // shortened row list. For example, moving row 2 Down inserts it at index 3, which places
        // it after the row that was at index 3.
        Rows.Remove(moveRow);

        int moveToIndex = -1;

        switch (moveDirection)
        {
            case GlobalValues.MoveDirectionEnum.Down:
                moveToIndex = rowIndex + 1;
                break;
            case GlobalValues.MoveDirectionEnum.Up:
                moveToIndex = rowIndex - 1;
                break;
        }

        Rows.Insert(moveToIndex, moveRow);
        Rows[moveToIndex].Selected = true;

        // CurrentCell is set to the same column of the moved row, so the current cell moves with
        // the row.
        CurrentCell = Rows[moveToIndex].Cells[colIndex];
    }
}
