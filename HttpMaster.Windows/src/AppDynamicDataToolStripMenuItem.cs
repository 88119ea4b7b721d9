/*
 * Extends a standard menu item with the kind of dynamic data, from
 * GlobalValues.DynamicDataTypeEnum, that the item stands for.
 */
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Global;

namespace HttpMaster.Windows
{
    public class AppDynamicDataToolStripMenuItem : ToolStripMenuItem
    {
        #region Constructor
        public AppDynamicDataToolStripMenuItem()
        {
        }

        public AppDynamicDataToolStripMenuItem(string text, Image image) : base(text, image)
        {
        }
        #endregion

        #region Custom Properties
        public GlobalValues.DynamicDataTypeEnum DynamicDataType { get; set; }
        #endregion
    }
}
