/*
 * A tool strip drawn by AppToolStripRenderer over a transparent background.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HttpMaster.Windows.Components
{
    internal class AppToolStrip : ToolStrip
    {
        public AppToolStrip()
        {
            this.Renderer = new AppToolStripRenderer();
            this.BackColor = Color.Transparent;
        }
    }
}
