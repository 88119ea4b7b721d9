/*
 * Draws tool strips and menus in the current theme. Separators become a single BorderPen line,
 * arrows and item text take theme colors, and ThemedToolStrip borders are suppressed, with
 * everything else left to the base professional renderer.
 */
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Renderers;

public class ThemeToolStripRenderer : ToolStripProfessionalRenderer
{
    private readonly Color _foreColor;
    private readonly Color _linkColor;
    private readonly int _menuSeparatorMargin = AppProcedures.CalculateScaledSize(5);
    private readonly int _toolbarSeparatorMargin = AppProcedures.CalculateScaledSize(3);

    public ThemeToolStripRenderer(ProfessionalColorTable colorTable) : base (colorTable)
    {
        _foreColor = ThemeProcedures.GetForeColor();
        _linkColor = ThemeProcedures.GetLinkColor();
    }

    protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
    {
        // The rectangle is in the item's own coordinates, starting at the origin with the item's
        // size.
        var separatorRenderRectangle = new Rectangle(Point.Empty, e.Item.Size);

        if(e.ToolStrip is ThemedToolStrip)
        {
            // Toolbar separators are vertical, so the margin trims the top and bottom. For
            // example, a 6x25 item with margin 3 gives a line at x=3 running from y=3 to y=22.
            separatorRenderRectangle.Inflate(0, -_toolbarSeparatorMargin);

            var centerX = separatorRenderRectangle.Width / 2;
            e.Graphics.DrawLine(AppData.BorderPen, centerX, separatorRenderRectangle.Top,
                centerX, separatorRenderRectangle.Bottom);
        }
        else
        {
            // Menu separators are horizontal, so the margin trims the left and right ends instead.
            separatorRenderRectangle.Inflate(-_menuSeparatorMargin, 0);

            var centerY = separatorRenderRectangle.Height / 2;
            e.Graphics.DrawLine(AppData.BorderPen, separatorRenderRectangle.Left, centerY,
                separatorRenderRectangle.Right, centerY);
        }
    }

    protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
    {
        e.ArrowColor = _foreColor;
        base.OnRenderArrow(e);
    }

    protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
    {
        if(e.Item is AppToolStripLinkLabel)
        {
            e.TextColor = _linkColor;
        }
        else
        {
            e.TextColor = _foreColor;
        }

        base.OnRenderItemText(e);
    }

    protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
    {
        // Returning early skips the base border drawing for themed tool strips only.
        if(e.ToolStrip is ThemedToolStrip)
        {
            return;
        }

        base.OnRenderToolStripBorder(e);
    }
}
