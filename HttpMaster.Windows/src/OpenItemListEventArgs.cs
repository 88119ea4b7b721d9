using System;
using System.Drawing;
using HttpMaster.Global;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Contains data for a request to open an item list.
    /// </summary>
    public class OpenItemListEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the cursor position.
        /// </summary>
        public Point CursorPosition { get; set; }

        /// <summary>
        /// Gets or sets the Dynamic data type.
        /// </summary>
        public GlobalValues.DynamicDataTypeEnum DynamicDataType { get; set; }
    }
}
