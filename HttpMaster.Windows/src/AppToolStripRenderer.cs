/*
 * A professional tool strip renderer that draws no tool strip border.
 */
using System.Windows.Forms;

namespace HttpMaster.Windows
{
	internal class AppToolStripRenderer : ToolStripProfessionalRenderer
	{
		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{}
	}
}
