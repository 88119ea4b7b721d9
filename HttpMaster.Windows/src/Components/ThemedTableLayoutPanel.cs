/*
 * A table layout panel that uses the theme's back and fore colours whenever a non-default theme is
 * active.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedTableLayoutPanel : TableLayoutPanel
{
    #region Constructors
    public ThemedTableLayoutPanel()
    {
        if (ThemeProcedures.IsDefaultTheme())
            return;

        BackColor = ThemeProcedures.GetBackColor();
        ForeColor = ThemeProcedures.GetForeColor();
    }
    #endregion
}
