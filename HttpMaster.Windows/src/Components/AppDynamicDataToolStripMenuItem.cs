/*
 * A menu item that carries a dynamic data type beside its usual text and image. Both constructors
 * just call the base menu item constructors.
 */
namespace HttpMaster.Windows.Components
{
	using System.Windows.Forms;
	using System.Drawing;
	using HttpMaster.Global;

	public class AppDynamicDataToolStripMenuItem : ToolStripMenuItem
	{
		public AppDynamicDataToolStripMenuItem()
		{

		}

		public AppDynamicDataToolStripMenuItem(string text, Image image)
			: base(text, image)
		{

		}

		public GlobalValues.DynamicDataTypeEnum DynamicDataType { get; set; }
	}
}
