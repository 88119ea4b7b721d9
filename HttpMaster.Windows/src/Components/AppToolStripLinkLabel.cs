/*
 * Toolbar label styled as an always-underlined link that never moves to the overflow menu. Outside
 * the designer, all its link colors use the theme's link color, or the system HotTrack color under
 * the default theme.
 */
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

internal class AppToolStripLinkLabel : ToolStripLabel
{
    public AppToolStripLinkLabel()
    {
        if (AppProcedures.IsDesignerMode())
        {
            return;
        }

        var color = ThemeProcedures.IsDefaultTheme() ? SystemColors.HotTrack : ThemeProcedures.GetLinkColor();

        ActiveLinkColor = color;
        LinkColor = color;
        LinkBehavior = LinkBehavior.AlwaysUnderline;
        IsLink = true;
        Overflow = ToolStripItemOverflow.Never;
        VisitedLinkColor = color;
    }
}
