/*
 * Supplies a professional tool strip color table in which drop-down backgrounds and image margins
 * use the theme back color, and selected or pressed menu items use the theme highlight color.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Renderers;

public class ThemeToolStripColorTable : ProfessionalColorTable
{
    private readonly Color _backColor;
    private readonly Color _highLightColor;
    /// <summary>
    /// Both colors are read once here, so a later theme change is only picked up by a newly created
    /// table.
    /// </summary>
    public ThemeToolStripColorTable()
    {
        _backColor = ThemeProcedures.GetBackColor();
        _highLightColor = ThemeProcedures.GetHighLightColor();
    }

    public override Color ImageMarginGradientMiddle=> _backColor;
    public override Color ImageMarginGradientBegin => _backColor;
    public override Color ImageMarginGradientEnd => _backColor;

    public override Color ToolStripDropDownBackground => _backColor;
    public override Color MenuItemSelected => _highLightColor;
    public override Color MenuItemSelectedGradientBegin => _highLightColor;
    public override Color MenuItemSelectedGradientEnd => _highLightColor;
    public override Color MenuItemPressedGradientBegin => _highLightColor;
    public override Color MenuItemPressedGradientEnd => _highLightColor;
}
