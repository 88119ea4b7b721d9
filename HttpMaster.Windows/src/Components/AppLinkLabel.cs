/*
 * A link label whose normal, active and visited link colors are all the same: the system HotTrack
 * color on the default theme, or the theme's link color otherwise. The colors are not set in
 * designer mode.
 */
namespace HttpMaster.Windows.Components;

using System.Windows.Forms;
using Windows.Other;

internal class AppLinkLabel : LinkLabel
{
    public AppLinkLabel()
    {
        if (AppProcedures.IsDesignerMode()) return;

        System.Drawing.Color linkColor = ThemeProcedures.IsDefaultTheme()
            ? System.Drawing.SystemColors.HotTrack
            : ThemeProcedures.GetLinkColor();

        LinkColor = linkColor;
        ActiveLinkColor = linkColor;
        VisitedLinkColor = linkColor;
    }
}
