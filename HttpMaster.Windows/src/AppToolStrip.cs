/*
 * A tool strip that paints with AppToolStripRenderer on a transparent background.
 */
namespace HttpMaster.Windows
{
	internal class AppToolStrip : System.Windows.Forms.ToolStrip
	{
		public AppToolStrip()
		{
			Renderer = new AppToolStripRenderer();
			BackColor = System.Drawing.Color.Transparent;
		}
	}
}
