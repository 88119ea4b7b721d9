/*
 * Configures a double-buffered, two-column details list view with hidden headers and full-row,
 * multiple selection; the columns are 50 and 200 pixels wide.
 */
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    #region App StatusCode ListView
    internal sealed class AppStatusCodeListView : ListView
    {
        #region Constructor
        public AppStatusCodeListView()
        {
            DoubleBuffered = true;
            FullRowSelect = true;
            HeaderStyle = ColumnHeaderStyle.None;
            HideSelection = false;
            MultiSelect = true;
            ShowGroups = false;
            View = View.Details;
            Columns.Add(new AppColumnHeader { Width = 50 });
            Columns.Add(new AppColumnHeader { Width = 200 });
        }
        #endregion
    }
    #endregion
}
