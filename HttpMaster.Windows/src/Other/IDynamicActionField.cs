/*
 * Adds showing a dynamic-data list of a chosen type to action fields.
 */
using static HttpMaster.Global.GlobalValues;

namespace HttpMaster.Windows.Other
{
    interface IDynamicActionField : IActionField
    {
        void ShowDynamicDataList(DynamicDataTypeEnum dynamicDataType);
    }
}
