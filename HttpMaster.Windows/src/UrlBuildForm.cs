/*
 * Edits the parts of a URL (scheme, host, port, path and a grid of query parameters, each with an
 * include flag) and reports back through events. The owner sets Scheme, Host, Port, Path,
 * Parameters and Encoding, then calls FillData to copy them into the controls. Later it calls
 * PrepareDataForUrl to read the controls back into the same properties. User edits raise
 * DataChanged, the execute button and F5 raise Executed, and the reload button raises Reloaded.
 * Grid column widths persist in AppData: the constructor reads them and FormClosed writes them.
 * RefreshActions keeps the grid toolbar buttons in step with the grid's rows and selection.
 */
using HttpMaster.Global;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    public partial class UrlBuildForm : BaseModalForm
    {
        /// <summary>
        /// Backing field for Encoding. It stays null until the owner sets it, and whatever it holds
        /// is passed to UrlUtils by the cell encode and decode menus.
        /// </summary>
        private string _encoding = null;
        /// <summary>
        /// These indices must match the order in which the designer adds the grid columns: include
        /// check box, then name, then value.
        /// </summary>
        private const int IncludeColumnIndex = 0;
        private const int NameColumnIndex = 1;
        private const int ValueColumnIndex = 2;

        /// <summary>
        /// DataChanged is raised only through TriggerDataChange. The handlers that call it check
        /// focus or edit mode, so values that code writes into a control without focus are not
        /// reported as edits.
        /// </summary>
        public event EventHandler DataChanged;
        public event EventHandler Executed;
        public event EventHandler Reloaded;

        /// <summary>
        /// Write-only. It builds the caption from the tab name, " | " and the localized build-URL
        /// text.
        /// </summary>
        public string TabName
        {
            set
            {
                Text = value + " | " + Texts.FormStrings.buildUrl;
            }
        }

        public string Scheme { get; set; }

        public string Host { get; set; }

        /// <summary>
        /// FillData treats zero or less as no port and leaves the box empty. PrepareDataForUrl
        /// always stores a number here: the typed one, or 80 or 443 by scheme.
        /// </summary>
        public int Port { get; set; }

        public string Path { get; set; }

        /// <summary>
        /// FillData enumerates this list without a null check, so it must be set first.
        /// PrepareDataForUrl replaces it with a new list built from the grid, one item per row in
        /// grid order.
        /// </summary>
        public List<ParameterItem> Parameters { get; set; }

        public string Encoding
        {
            get
            {
                return _encoding;
            }
            // The value also goes to both action buttons, so the host and path actions use the
            // same request encoding as the grid's encode and decode menus.
            set
            {
                _encoding = value;
                hostActionButton.RequestEncoding = _encoding;
                pathActionButton.RequestEncoding = _encoding;
            }
        }

        public UrlBuildForm() : base()
        {
            InitializeComponent();

            // The three inherited bottom panels are hidden, leaving the parameter grid and its
            // toolbars as the form's content.
            bottomPanel1.Visible = false;
            bottomPanel2.Visible = false;
            bottomPanel3.Visible = false;

            // The scheme box is a DropDownList filled from ValidUrlSchemes. For that reason
            // FillData checks membership before setting its text and shows "http" for any other
            // scheme.
            schemeComboBox.Items.AddRange(GlobalValues.ValidUrlSchemes.ToArray());
            executeButton.Image = Images.Icons.GetImageFromResourceIcon("executeSelected");
            reloadDataButton.Image = Images.Icons.GetImageFromResourceIcon("refresh");
            addButton.Image = Images.Icons.GetImageFromResourceIcon("add");
            deleteButton.Image = Images.Icons.GetImageFromResourceIcon("delete");
            duplicateButton.Image = Images.Icons.GetImageFromResourceIcon("clone");
            moveDownButton.Image = Images.Icons.GetImageFromResourceIcon("moveDown");
            moveUpButton.Image = Images.Icons.GetImageFromResourceIcon("moveUp");
            removeAllButton.Image = Images.Icons.GetImageFromResourceIcon("removeAll");
            showInfoButton.Image = Images.Icons.GetImageFromResourceIcon("info");
            urlEncodeDecodeButton.Image = Images.Icons.GetImageFromResourceIcon("encode");
            showInfoButton.ToolTipText = Texts.FormStrings.showInfo;

            // Each action button gets its text box assigned before it builds its actions.
            hostActionButton.ActionTextBox = hostTextBox;
            hostActionButton.CreateActions();

            pathActionButton.ActionTextBox = pathTextBox;
            pathActionButton.CreateActions();

            // The include column's context menu sets or clears every include box. Both outcomes
            // are reported through TriggerDataChange, like other grid edits.
            var selectAllGridColumnContextMenu = new SelectAllGridColumnContextMenu()
            {
                SelectAllText = Texts.FormStrings.includeAll,
                UnselectAllText = Texts.FormStrings.excludeAll,
                ColumnIndex = IncludeColumnIndex,
                Grid = parametersGrid,
            };
            selectAllGridColumnContextMenu.AllSelected += (s, e) => { TriggerDataChange(); };
            selectAllGridColumnContextMenu.AllDeselected += (s, e) => { TriggerDataChange(); };
            parametersGrid.Columns[0].ContextMenuStrip = selectAllGridColumnContextMenu;

            // Saved widths are applied by column position, so the list needs one entry per grid
            // column. UrlBuildForm_FormClosed saves exactly that.
            if (AppData.UrlBuilderParameterListColumnWidths != null)
            {
                for (int i = 0; i < parametersGrid.Columns.Count; i++)
                {
                    parametersGrid.Columns[i].Width = AppData.UrlBuilderParameterListColumnWidths[i];
                }
            }

            okButton.Enabled = true;
        }

        /// <summary>
        /// Copies the properties into the controls, rebuilds the grid, sets the execute button from
        /// enableExecution, then focuses the host box and refreshes the toolbar.
        /// </summary>
        public void FillData(bool enableExecution)
        {
            if (GlobalValues.ValidUrlSchemes.Contains(Scheme))
            {
                schemeComboBox.Text = Scheme;
            }
            else
            {
                schemeComboBox.Text = "http";
            }

            // A port of zero or less empties the port box, so PrepareDataForUrl later
            // picks the scheme default.
            if (Port > 0)
            {
                portTextBox.Text = Port.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                portTextBox.Text = string.Empty;
            }

            hostTextBox.Text = Host;
            pathTextBox.Text = Path;

            // Clearing first makes a repeated call, for example after a reload, replace the rows
            // instead of appending to them.
            parametersGrid.Rows.Clear();
            foreach (var item in Parameters)
            {
                int newRowIndex = parametersGrid.Rows.Add();
                parametersGrid[IncludeColumnIndex, newRowIndex].Value = item.IsIncluded;
                parametersGrid[NameColumnIndex, newRowIndex].Value = item.Name;
                parametersGrid[ValueColumnIndex, newRowIndex].Value = item.Value;
            }

            HandleExecuteButton(enableExecution);

            hostTextBox.Focus();
            // This runs last so the toolbar buttons match the rebuilt grid.
            RefreshActions();
        }

        /// <summary>
        /// The reverse of FillData: it reads the controls back into Scheme, Host, Port, Path and
        /// Parameters, trimming the host, port and path text.
        /// </summary>
        public void PrepareDataForUrl()
        {
            Scheme = schemeComboBox.Text;
            Host = hostTextBox.Text.Trim();

            // NumberStyles.None accepts digits only, after the trim. "8080" gives 8080, and "0"
            // gives 0, which FillData later shows as an empty box. An empty box, "+80" or "abc"
            // falls back to 443 when the scheme is exactly "https" and to 80 otherwise.
            int port = 80;
            if (int.TryParse(portTextBox.Text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out var numericPort))
            {
                port = numericPort;
            }
            else if (Scheme.CompareTo("https") == 0)
            {
                port = 443;
            }
            Port = port;

            Path = pathTextBox.Text.Trim();

            var newParameters = new List<ParameterItem>();
            foreach (DataGridViewRow row in parametersGrid.Rows)
            {
                // A null cell becomes false or an empty string. Excluded rows are kept too,
                // carrying IsIncluded false.
                ParameterItem parameter = new()
                {
                    IsIncluded = row.Cells[IncludeColumnIndex].Value != null && Convert.ToBoolean(row.Cells[IncludeColumnIndex].Value),
                    Name = row.Cells[NameColumnIndex].Value == null ? string.Empty : row.Cells[NameColumnIndex].Value.ToString(),
                    Value = row.Cells[ValueColumnIndex].Value == null ? string.Empty : row.Cells[ValueColumnIndex].Value.ToString(),
                };
                newParameters.Add(parameter);
            }
            Parameters = newParameters;
        }

        /// <summary>
        /// Writes the same button as NotifyExecutionStartStop. ProcessCmdKey reads that state
        /// before handling F5.
        /// </summary>
        public void HandleExecuteButton(bool enable)
        {
            executeButton.Enabled = enable;
        }

        /// <summary>
        /// Only the host is checked: an empty or whitespace-only host is invalid. Scheme, port and
        /// path are not looked at.
        /// </summary>
        public bool IsDataValid()
        {
            return !string.IsNullOrWhiteSpace(hostTextBox.Text.Trim());
        }

        /// <summary>
        /// The flag is inverted: passing true while an execution runs disables the button, and
        /// false enables it again.
        /// </summary>
        public void NotifyExecutionStartStop(bool disableExecution)
        {
            executeButton.Enabled = !disableExecution;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // An Escape sent to a toolbar is left to it: under Mono a toolbar whose drop-down was
            // closed with Escape keeps the keyboard, and closing the form then left Mono's
            // keyboard capture on the disposed toolbar, which closed the program.
            if (keyData == Keys.Escape && !(FromHandle(msg.HWnd) is ToolStrip))
            {
                Close();
                return true;
            }
            else if (keyData == Keys.F5)
            {
                // F5 follows the button's state, so it does nothing while execution is disabled
                // and the key then passes to the base class.
                if (executeButton.Enabled)
                {
                    executeButton_ButtonClickEvent(this, EventArgs.Empty);
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The focus check skips row events raised while code fills or clears the grid without grid
        /// focus. Those code paths call RefreshActions themselves.
        /// </summary>
        private void parametersGrid_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (parametersGrid.Focused)
            {
                RefreshActions();
            }
        }

        private void parametersGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (parametersGrid.Focused)
            {
                RefreshActions();
            }
        }

        private void addButton_ButtonClickEvent(object sender, EventArgs e)
        {
            AddNewRow(null);
        }

        private void moveDownButton_ButtonClickEvent(object sender, EventArgs e)
        {
            MoveRow(GlobalValues.MoveDirectionEnum.MoveDown);
        }

        private void moveUpButton_ButtonClickEvent(object sender, EventArgs e)
        {
            MoveRow(GlobalValues.MoveDirectionEnum.MoveUp);
        }

        /// <summary>
        /// After removal the selection stays at the same index, or moves to the new last row.
        /// Example: with 3 rows, deleting index 2 leaves 2 rows, 2 &gt;= 2, so the include cell of
        /// row 1 is selected.
        /// </summary>
        private void deleteButton_ButtonClickEvent(object sender, EventArgs e)
        {
            if (parametersGrid.CurrentRow == null)
            {
                return;
            }

            var prevSelectedRowIndex = parametersGrid.CurrentRow.Index;

            parametersGrid.Rows.Remove(parametersGrid.CurrentRow);

            if (parametersGrid.Rows.Count > 0)
            {
                if (prevSelectedRowIndex >= parametersGrid.Rows.Count)
                {
                    prevSelectedRowIndex = parametersGrid.Rows.Count - 1;
                }
                parametersGrid.Rows[prevSelectedRowIndex].Cells[IncludeColumnIndex].Selected = true;
            }

            RefreshActions();
            TriggerDataChange();
        }

        private void duplicateButton_ButtonClickEvent(object sender, EventArgs e)
        {
            AddNewRow(parametersGrid.CurrentRow);
        }

        /// <summary>
        /// Removes every row whatever its include state. The drop-down item removes only the
        /// excluded rows.
        /// </summary>
        private void removeAllButton_ButtonClickEvent(object sender, EventArgs e)
        {
            parametersGrid.Rows.Clear();
            RefreshActions();
            TriggerDataChange();
        }

        private void showInfoButton_ButtonClickEvent(object sender, EventArgs e)
        {
            queryStringBuilderHelpButton.ShowHelpForm();
        }

        /// <summary>
        /// AppDataGridView.MoveRow does the move. The buttons are refreshed afterwards because the
        /// selected row may now be first or last.
        /// </summary>
        private void MoveRow(GlobalValues.MoveDirectionEnum moveDirection)
        {
            parametersGrid.MoveRow(moveDirection);
            RefreshActions();
            TriggerDataChange();
        }

        /// <summary>
        /// Committing as soon as a cell turns dirty makes a check box click store its value at
        /// once. DataChanged is then raised on the change itself rather than when the cell is left.
        /// </summary>
        private void parametersGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            parametersGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            TriggerDataChange();
        }

        private void parametersGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Mono raises no CurrentCellDirtyStateChanged, so an edit is reported when the user
            // commits it (Enter or leaving the cell); values that FillData sets are not edits.
            if (parametersGrid.IsCurrentCellInEditMode)
            {
                TriggerDataChange();
            }
        }

        private void ManageParametersForm_Load(object sender, EventArgs e)
        {
            parametersGrid.Focus();
        }

        /// <summary>
        /// The focus check keeps FillData's own assignment of the scheme text from rewriting the
        /// port or raising DataChanged.
        /// </summary>
        private void schemeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!schemeComboBox.Focused)
            {
                return;
            }

            // The port box is parsed with current culture here, and anything unparsable counts as
            // 80. Only the two default ports are swapped. With an empty box, choosing "https"
            // writes 443 and choosing "http" writes 80. A port such as 8080 is kept either way.
            int port;
            if (!int.TryParse(portTextBox.Text.Trim(), out port))
            {
                port = 80;
            }

            var scheme = schemeComboBox.Text;
            if (scheme.CompareTo("https") == 0 && port == 80)
            {
                port = 443;
            }
            if (scheme.CompareTo("http") == 0 && port == 443)
            {
                port = 80;
            }

            portTextBox.Text = port.ToString();

            TriggerDataChange();
        }

        /// <summary>
        /// A null rowToClone appends a row with its include box checked. Otherwise a copy of every
        /// cell, include flag too, is inserted directly below the source. Example: cloning row 2
        /// inserts the copy at 3 and shifts the later rows down.
        /// </summary>
        private void AddNewRow(DataGridViewRow? rowToClone)
        {
            int newRowIndex;
            if (rowToClone == null)
            {
                newRowIndex = parametersGrid.Rows.Add();
                // Under Mono the first row's include box is edited at once (EditOnEnter), and
                // leaving it would write its unchecked edit value over the value set here.
                parametersGrid.EndEdit();
                parametersGrid[IncludeColumnIndex, newRowIndex].Value = true;
            }
            else
            {
                newRowIndex = rowToClone.Index + 1;
                parametersGrid.Rows.Insert(newRowIndex);
                for (int c = 0; c < rowToClone.Cells.Count; c++)
                {
                    parametersGrid[c, newRowIndex].Value = rowToClone.Cells[c].Value;
                }
            }

            // The name cell of the new row becomes current and editing starts, so the user can
            // type the name straight away.
            parametersGrid.CurrentCell = parametersGrid[NameColumnIndex, newRowIndex];

            parametersGrid.BeginEdit(false);
           
            RefreshActions();
            TriggerDataChange();
        }
        private void TriggerDataChange()
        {
            DataChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The grid allows one selected cell (MultiSelect off, CellSelect), so the first selected
        /// cell decides the move buttons. With 3 rows and a cell in row 0, move up is off and move
        /// down is on. With a single row both are off. Remove all depends only on rows existing,
        /// not on the selection.
        /// </summary>
        private void RefreshActions()
        {
            var selectedCells = parametersGrid.SelectedCells.Cast<DataGridViewCell>().ToList();
            var anyRowExists = parametersGrid.RowCount > 0;
            var anyCellSelected = selectedCells.Any();

            deleteButton.Enabled = anyCellSelected;
            duplicateButton.Enabled = anyCellSelected;
            urlEncodeDecodeButton.Enabled = anyCellSelected;

            removeAllButton.Enabled = anyRowExists;

            moveDownButton.Enabled = anyCellSelected && (selectedCells.First().RowIndex != parametersGrid.Rows.Count - 1);
            moveUpButton.Enabled = anyCellSelected && (selectedCells.First().RowIndex != 0);
        }

        /// <summary>
        /// The designer wires the host, port and path boxes to this handler, hence the cast of
        /// sender. Only the focused box reports a change, so text set by FillData is not reported.
        /// </summary>
        private void portTextBox_TextChanged(object sender, EventArgs e)
        {
            var textBox = (Control)sender;
            if (!textBox.Focused)
            {
                return;
            }

            TriggerDataChange();
        }

        private void reloadDataButton_ButtonClickEvent(object sender, EventArgs e)
        {
            Reloaded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Replaces the saved list with the current widths in column order, which is the order the
        /// constructor reads them back.
        /// </summary>
        private void UrlBuildForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (AppData.UrlBuilderParameterListColumnWidths == null)
            {
                AppData.UrlBuilderParameterListColumnWidths = new();
            }
            else 
            { 
                AppData.UrlBuilderParameterListColumnWidths.Clear(); 
            }

            foreach (var item in parametersGrid.Columns)
            {
                AppData.UrlBuilderParameterListColumnWidths.Add(((DataGridViewColumn)item).Width);
            }
        }

        /// <summary>
        /// With no saved widths, the value column is sized by the shared helper once the form is on
        /// screen.
        /// </summary>
        private void UrlBuildForm_Shown(object sender, EventArgs e)
        {
            if (AppData.UrlBuilderParameterListColumnWidths == null)
            {
                AppProcedures.SetDataGridColumnWidth(parametersGrid, ValueColumnIndex);
            }
        }

        private void executeButton_ButtonClickEvent(object sender, EventArgs e)
        {
            Executed?.Invoke(this, EventArgs.Empty);
        }

        private void uRLEncodeSelectedCellMenu_MenuClickEvent(object sender, EventArgs e)
        {
            UrlEncodeDecode(encode: true);
        }

        private void uRLDecodeSelectedCellMenu_MenuClickEvent(object sender, EventArgs e)
        {
            UrlEncodeDecode(encode: false);
        }

        /// <summary>
        /// Empty cells and the include column are skipped, so only name and value text is
        /// converted, using the form's Encoding.
        /// </summary>
        private void UrlEncodeDecode(bool encode)
        {
            if (parametersGrid.CurrentCell?.Value == null || parametersGrid.CurrentCell.ColumnIndex == IncludeColumnIndex)
            {
                return;
            }

            var currentValue = parametersGrid.CurrentCell.Value.ToString();
            var columnIndex = parametersGrid.CurrentCell.ColumnIndex;
            var rowIndex = parametersGrid.CurrentCell.RowIndex;
            parametersGrid.CurrentCell.Value = encode ? UrlUtils.UrlEncodeValue(currentValue, Encoding) : UrlUtils.UrlDecodeValue(currentValue, Encoding);
            // Clearing and then restoring CurrentCell leaves the cell and enters it again, so with
            // EditOnEnter the cell's editor restarts on the converted value.
            parametersGrid.CurrentCell = null;
            parametersGrid.CurrentCell = parametersGrid.Rows[rowIndex].Cells[columnIndex];
            TriggerDataChange();
        }

        private void urlEncodeAllCellsMenu_MenuClickEvent(object sender, EventArgs e)
        {
            UrlEncodeDecodeAll(encode: true);
        }

        private void urlDecodeAllCellsMenu_MenuClickEvent(object sender, EventArgs e)
        {
            UrlEncodeDecodeAll(encode: false);
        }

        /// <summary>
        /// Every cell is made current in turn, and UrlEncodeDecode skips the include cells.
        /// Example: 2 rows means 6 visits and at most 4 conversions, each raising DataChanged. The
        /// last cell visited stays current.
        /// </summary>
        private void UrlEncodeDecodeAll(bool encode)
        {
            foreach (DataGridViewRow row in parametersGrid.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    parametersGrid.CurrentCell = cell;
                    UrlEncodeDecode(encode);
                }
            }
        }

        private void removeUnusedOnlyMenu_MenuClickEvent(object sender, EventArgs e)
        {
            // Rows whose include value is null or false are gathered first and removed afterwards,
            // so Rows is not changed while it is being enumerated. When nothing qualifies, the
            // method returns without raising DataChanged.
            var rowsToRemove = new List<DataGridViewRow>(); 
            foreach (DataGridViewRow row in parametersGrid.Rows)
            {
                if (!(row.Cells[IncludeColumnIndex].Value != null && Convert.ToBoolean(row.Cells[IncludeColumnIndex].Value)))
                {
                    rowsToRemove.Add(row);
                }
            }

            if (!rowsToRemove.Any())
            {
                return; 
            }

            foreach (var row in rowsToRemove)
            {
                parametersGrid.Rows.Remove(row);
            }

            RefreshActions();
            TriggerDataChange(); 
        }

        /// <summary>
        /// Resize can run before the columns exist, hence the guard. The value column takes the
        /// remaining width: grid width minus a scaled 25, minus the include and name widths.
        /// Example: with a width of 1011, include 40, name 150 and a scaled margin of 25, the value
        /// column becomes 796.
        /// </summary>
        private void parametersGrid_Resize(object sender, EventArgs e)
        {
            if (parametersGrid.Columns.Count == 0) 
            { 
                return;
            }

            parametersGrid.Columns[ValueColumnIndex].Width = parametersGrid.Width - 
                AppProcedures.CalculateScaledSize(25) - parametersGrid.Columns[IncludeColumnIndex].Width - parametersGrid.Columns[NameColumnIndex].Width;
        }
    }
}
