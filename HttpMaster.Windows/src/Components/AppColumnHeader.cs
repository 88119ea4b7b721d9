/*
 * A list view column header that carries a sort data type and a current sort order for sorting
 * code to read. The class itself sets neither value.
 */
using System.Windows.Forms;
using HttpMaster.Global;
using static HttpMaster.Global.GlobalValues;

namespace HttpMaster.Windows.Components;

internal class AppColumnHeader : ColumnHeader
{
    public SortDataTypeEnum SortDataType { get; set; }

    public SortOrder SortOrder { get; set; }
}
