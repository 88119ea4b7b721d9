/*
 * A two-column grid for editing HTTP header name/value pairs. The name column is a combo box
 * listing known header names, and each row's value cell stays read-only until the row has a
 * non-blank name. InitializeGrid must run first to build the columns. The overrides then keep each
 * row's value lock in step with its name and raise DataChange after committed cell changes and row
 * removals.
 */
using HttpMaster.Global;
using HttpMaster.Texts;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace HttpMaster.Windows.Components
{
    class AppHeaderGrid : DataGridView
    {
        /// <summary>
        /// Raised when a cell value changes or rows are removed.
        /// </summary>
        public event System.EventHandler DataChange;

        /// <summary>
        /// Column order matters: the overrides address the name cell as index 0 and the value cell
        /// as index 1.
        /// </summary>
        public void InitializeGrid()
        {
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // With EditOnEnter, entering a cell starts editing, so a value cell's lock must be set
            // before the base OnCellEnter runs.
            EditMode = DataGridViewEditMode.EditOnEnter;
            MultiSelect = false;
            RowHeadersVisible = false;

            SelectionMode = DataGridViewSelectionMode.CellSelect;

            AllowUserToResizeRows = false;
            AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            BackColor = System.Drawing.SystemColors.Control;

            //-----Columns
            var nameColumn = new AppDataGridViewComboBoxColumn
            {
                HeaderText = FormStrings.nameHeader,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Resizable = DataGridViewTriState.True,
                Width = 200
            };

            // A row can't get a value before a name: the per-cell ReadOnly set in OnRowsAdded,
            // OnCellValueChanged and OnCellEnter locks and unlocks it. (A read-only column would
            // keep every cell from editing under Mono.)
            var valueColumn = new DataGridViewTextBoxColumn
            {
                HeaderText = FormStrings.valueHeader,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Resizable = DataGridViewTriState.True,
                Width = 595,
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    WrapMode = DataGridViewTriState.True,
                }
            };

            Columns.Add(nameColumn);
            Columns.Add(valueColumn);
        }


        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            if (e.Control is AppDataGridViewComboBoxEditingControl)
            {
                // The same editing control can be reused for later cells, so the item list is
                // filled only while it is still empty, which keeps the names from being added
                // twice.
                var c = (ComboBox)e.Control;
                if (c.Items.Count == 0)
                {//do it only once.
                    c.Items.AddRange(GlobalValues.HttpHeaders.Select(x => x.Name).Cast<object>().ToArray());
                }
            }
        }

        protected override void OnCurrentCellDirtyStateChanged(System.EventArgs e)
        {
            base.OnCurrentCellDirtyStateChanged(e);
            
            // Committing as soon as the cell turns dirty makes OnCellValueChanged run at once
            // rather than when the cell is left, so picking a name unlocks its value cell
            // immediately.
            CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);

            if (e.ColumnIndex == 0 && e.RowIndex > -1)
            {
                var headerValue = Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                // A whitespace-only name counts as blank, and its value is cleared so the row is
                // left with no value under an empty name.
                if (headerValue == null || string.IsNullOrEmpty(headerValue.ToString().Trim()))
                {
                    Rows[e.RowIndex].Cells[1].Value = null;
                    Rows[e.RowIndex].Cells[1].ReadOnly = true;
                }
                else
                {
                    Rows[e.RowIndex].Cells[1].ReadOnly = false;
                }
            }

            // This is raised for changes in either column, not only for name changes.
            DataChange?.Invoke(this, e);
        }

        protected override void OnCellEnter(DataGridViewCellEventArgs e)
        {
            // A row just committed from the new row gets its lock here, from its name.
            if (e.ColumnIndex == 1 && e.RowIndex > -1 && Rows[e.RowIndex].Cells.Count == 2)
            {
                // The lock is set here, before base.OnCellEnter begins the edit; for example, a
                // row whose name is "  " trims to empty and stays locked.
                Rows[e.RowIndex].Cells[1].ReadOnly = Rows[e.RowIndex].Cells[0].Value == null || string.IsNullOrEmpty(Rows[e.RowIndex].Cells[0].Value.ToString().Trim());
            }

            base.OnCellEnter(e);
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            DataChange?.Invoke(this, e);
        }

        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);

            if(Rows[e.RowIndex].Cells.Count == 2)
            {
                // A freshly added row has no name, so its value cell starts locked.
                Rows[e.RowIndex].Cells[1].ReadOnly = (Rows[e.RowIndex].Cells[0].Value == null || string.IsNullOrEmpty(Rows[e.RowIndex].Cells[0].Value.ToString()));
            }
        }
    }
}
