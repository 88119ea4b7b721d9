/*
 * Tool strip label drawn as an always-underlined link in system colors, using the hot-track color
 * whether or not the link was visited, and kept out of the overflow menu.
 */
namespace HttpMaster.Windows
{
    using System.Drawing;
    using System.Windows.Forms;

    internal class AppToolStripLabel : ToolStripLabel
    {
        #region AppToolStripLabel

        public AppToolStripLabel()
        {
            ActiveLinkColor = SystemColors.InfoText;
            LinkColor = SystemColors.HotTrack;
            LinkBehavior = LinkBehavior.AlwaysUnderline;
            IsLink = true;
            Overflow = ToolStripItemOverflow.Never;
            VisitedLinkColor = SystemColors.HotTrack;
        }

        #endregion
    }
}
