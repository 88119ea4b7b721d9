/*
 * Column header that holds the sort state which AppListView.OnColumnClick reads and toggles.
 */
namespace HttpMaster.Windows
{
    using System.Windows.Forms;
    using Global;

    internal class AppColumnHeader : ColumnHeader
    {
        public GlobalValues.SortDataTypeEnum SortDataType { get; set; }

        public SortOrder SortOrder { get; set; }
    }
}
