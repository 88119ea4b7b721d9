/*
 * Sets up a two-column grid for HTTP headers: the first column picks a header name from a combo
 * box and the second holds that header's value. InitializeGrid must run before rows are used,
 * because the handlers address cells by index 0 and 1. Combo edits are committed as soon as they
 * become dirty, so the value-changed handler runs right away. That handler clears and locks the
 * value cell, or unlocks it, depending on whether the row has a name. Newly added rows get the
 * same lock from the rows-added handler.
 */
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Texts;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Displays grid for Http headers.
    /// </summary>
    class AppHeaderGrid : DataGridView
    {
        /// <summary>
        /// Initializes grid.
        /// </summary>
        public void InitializeGrid()
        {
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // EditOnEnter opens the editor as soon as a cell becomes current, so the header combo
            // box is ready without an extra click.
            EditMode = DataGridViewEditMode.EditOnEnter;
            MultiSelect = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            AllowUserToResizeRows = false;
            AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            BackColor = System.Drawing.SystemColors.Control;

            AppDataGridViewComboBoxColumn nameColumn = new AppDataGridViewComboBoxColumn
                                  {
                                      HeaderText = FormStrings.nameHeader,
                                      SortMode = DataGridViewColumnSortMode.NotSortable,
                                      Resizable = DataGridViewTriState.True,
                                      Width = 200
                                  };

            // The value column starts read-only as a whole; OnRowsAdded and OnCellValueChanged
            // unlock single value cells once their row has a name.
            DataGridViewTextBoxColumn valueColumn = new DataGridViewTextBoxColumn
                                    {
                                        HeaderText = FormStrings.valueHeader,
                                        SortMode = DataGridViewColumnSortMode.NotSortable,
                                        Resizable = DataGridViewTriState.True,
                                        Width = 595,
                                        ReadOnly = true,
                                        DefaultCellStyle =
                                                              new DataGridViewCellStyle
                                                              {WrapMode = DataGridViewTriState.True}
                                    };

            
            // The add order puts the name column at index 0 and the value column at index 1, and
            // every handler below relies on those indexes.
            Columns.Add(nameColumn);
            Columns.Add(valueColumn);
        }

        /// <summary>
        /// OnEditingControlShowing method.
        /// </summary>
        /// <param name="e">DataGridViewEditingControlShowingEventArgs.</param>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);

            // Only the header-name combo editor is filled; text box editing in the value column
            // passes through untouched.
            if (!(e.Control is AppDataGridViewComboBoxEditingControl))
            {
                return;
            }

            ComboBox comboBox = (ComboBox) e.Control;

            // The count check fills the list from the global header names only while it is empty,
            // so showing the same editor again adds no duplicates.
            if (comboBox.Items.Count == 0)
            {
                comboBox.Items.AddRange(GlobalValues.HttpHeaders.Select(x => x.Name).Cast<object>().ToArray());
            }
        }

        /// <summary>
        /// OnCurrentCellDirtyStateChanged method.
        /// </summary>
        /// <param name="e">EventArgs.</param>
        protected override void OnCurrentCellDirtyStateChanged(System.EventArgs e)
        {
            base.OnCurrentCellDirtyStateChanged(e);

            // Committing on each dirty change makes a combo selection raise OnCellValueChanged at
            // once, instead of only when the user leaves the cell.
            CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// OnCellValueChanged.
        /// </summary>
        /// <param name="e">DataGridViewCellEventArgs.</param>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);

            // RowIndex > -1 skips the column header row, and only changes to the name cell are
            // handled.
            if (e.ColumnIndex == 0 && e.RowIndex > -1)
            {
                // A name that is null or only spaces, e.g. "  " trimmed to "", clears the value
                // and locks it again, so no row keeps a value without a name.
                if (Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null || string.IsNullOrEmpty(Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim()))
                {
                    Rows[e.RowIndex].Cells[1].Value = null;
                    Rows[e.RowIndex].Cells[1].ReadOnly = true;
                }
                else
                {
                    Rows[e.RowIndex].Cells[1].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// OnRowsAdded.
        /// </summary>
        /// <param name="e">DataGridViewRowsAddedEventArgs.</param>
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);

            // The two-cell check skips rows that exist before both columns have been added.
            if (Rows[e.RowIndex].Cells.Count == 2)
            {
                Rows[e.RowIndex].Cells[1].ReadOnly = Rows[e.RowIndex].Cells[0].Value == null ||
                                                 string.IsNullOrEmpty(Rows[e.RowIndex].Cells[0].Value.ToString());
            }
        }
    }
}
