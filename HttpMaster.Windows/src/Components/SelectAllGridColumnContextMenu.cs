/*
 * Shows a menu when the header cell of one grid column is clicked, and sets that column's cell to
 * true or false in every row. The owner must set Grid, ColumnIndex and both item texts. The Grid
 * setter wires up the header click. Each item click writes the values, validates the containing
 * form, and then raises AllSelected or AllDeselected.
 */
namespace HttpMaster.Windows.Components;

internal sealed class SelectAllGridColumnContextMenu : ThemedContextMenuStrip
{
    #region Constructors
    public SelectAllGridColumnContextMenu()
    {
        _selectAllMenu = new();
        _unselectAllMenu = new();

        _selectAllMenu.MenuClickEvent += SelectAllClick;
        _unselectAllMenu.MenuClickEvent += DeselectAllClick;

        Items.AddRange(
        [
            _selectAllMenu,
            _unselectAllMenu
        ]);
    }
    #endregion

    #region Public Events
    public event EventHandler? AllSelected;
    public event EventHandler? AllDeselected;
    #endregion

    #region Public Properties
    public string SelectAllText { set => _selectAllMenu.Text = value; }
    public string UnselectAllText { set => _unselectAllMenu.Text = value; }
    /// <summary>
    /// The column whose header opens the menu and whose cells SelectAll writes; only this class
    /// reads it.
    /// </summary>
    public int ColumnIndex { private get; set; }

    public DataGridView Grid
    {
        set
        {
            _grid = value;
            // Each assignment subscribes this menu to the CellClick event of the grid it is given.
            _grid.CellClick += GridCellClick;
        }
    }
    #endregion

    #region Private Methods
    private void SelectAllClick(object? sender, EventArgs? eventArgs)
    {
        SelectAll(true);
        // Validation comes after the values are written and before the event is raised. FindForm
        // must return a form here, because its result is used directly.
        _grid.FindForm()!.Validate();
        AllSelected?.Invoke(this, EventArgs.Empty);
    }

    private void DeselectAllClick(object? sender, EventArgs? eventArgs)
    {
        SelectAll(false);
        _grid.FindForm()!.Validate();
        AllDeselected?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Writes a boxed bool into the cell at ColumnIndex of every row counted by the Rows
    /// collection.
    /// </summary>
    private void SelectAll(bool select)
    {
        for (int i = 0; i < _grid.Rows.Count; i++)
            _grid.Rows[i].Cells[ColumnIndex].Value = select;
    }

    private void GridCellClick(object? o, DataGridViewCellEventArgs e)
    {
        // RowIndex -1 marks the column header, so clicks on ordinary cells of the column leave the
        // menu closed.
        if (e.ColumnIndex == ColumnIndex && e.RowIndex == -1)
            Show(Cursor.Position);
    }
    #endregion

    #region Private Properties
    private readonly AppToolStripMenuItem _selectAllMenu;
    private readonly AppToolStripMenuItem _unselectAllMenu;
    private DataGridView _grid;
    #endregion
}
