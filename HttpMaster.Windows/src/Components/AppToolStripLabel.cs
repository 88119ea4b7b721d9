/*
 * A tool strip label that always behaves as an underlined link in system colors and never moves to
 * the overflow menu.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HttpMaster.Windows.Components
{
    internal class AppToolStripLabel : ToolStripLabel
    {
        public AppToolStripLabel()
            : base()
        {
            this.ActiveLinkColor = SystemColors.InfoText;
            this.LinkColor = SystemColors.HotTrack;
            this.LinkBehavior = LinkBehavior.AlwaysUnderline;
            this.IsLink = true;
            this.Overflow = ToolStripItemOverflow.Never;
            // Matching the normal link color, visited links look unchanged.
            this.VisitedLinkColor = SystemColors.HotTrack;
        }
    }
}
