/*
 * Plain menu item with an added DynamicDataType property; both constructors only forward to the
 * base.
 */
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Global;

namespace HttpMaster.Windows.Components;

internal class DynamicDataToolStripMenuItem : ToolStripMenuItem
{
   public DynamicDataToolStripMenuItem()
   {
   }

   public DynamicDataToolStripMenuItem(string text, Image image) : base(text, image)
   {
   }

   public GlobalValues.DynamicDataTypeEnum DynamicDataType { get; set; }
}
