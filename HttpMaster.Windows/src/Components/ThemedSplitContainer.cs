/*
 * A split container that, unless the default theme is active, gives itself and both of its panels
 * the theme's back and fore colours, setting each panel directly.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedSplitContainer : SplitContainer
{
    #region Constructors
    public ThemedSplitContainer()
    {
        if (ThemeProcedures.IsDefaultTheme())
            return;

        var backColor = ThemeProcedures.GetBackColor();
        var foreColor = ThemeProcedures.GetForeColor();

        BackColor = backColor;
        ForeColor = foreColor;
        
        Panel1.BackColor = backColor;
        Panel1.ForeColor = foreColor;
        Panel2.BackColor = backColor;
        Panel2.ForeColor = foreColor;
    }
    #endregion
}
