/*
 * A fixed two-column details list with no header row, full-row and multiple selection, built on
 * the themed list view; its columns are AppColumnHeader, 50 and 200 pixels wide.
 */
namespace HttpMaster.Windows.Components;

internal sealed class StatusCodeListView : ThemedListView
{
    #region Constructors
    public StatusCodeListView()
    {
        DoubleBuffered = true;
        FullRowSelect = true;
        HeaderStyle = ColumnHeaderStyle.None;
        HideSelection = false;
        MultiSelect = true;
        ShowGroups = false;
        View = View.Details;

        Columns.AddRange(
        [
            new AppColumnHeader { Width = 50 },
            new AppColumnHeader { Width = 200 }
        ]);
    }
    #endregion
}
