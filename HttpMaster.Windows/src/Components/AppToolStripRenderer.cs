/*
 * Professional toolbar renderer that draws no border around tool strips.
 */
using System.Windows.Forms;

namespace HttpMaster.Windows.Components;

internal class AppToolStripRenderer : ToolStripProfessionalRenderer
{
    protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
    {
    }
}
