/*
 * Event data carrying a Point, CursorPosition, and a GlobalValues.DynamicDataTypeEnum value.
 */
using HttpMaster.Global;

namespace HttpMaster.Windows.Other
{
    public class OpenItemListEventArgs : EventArgs
    {
        public Point CursorPosition { get; set; }
        public GlobalValues.DynamicDataTypeEnum DynamicDataType { get; set; }
    }
}
