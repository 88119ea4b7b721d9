/*
 * A flow layout panel that takes the theme's back and fore colours unless the default theme is
 * active.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedFlowLayoutPanel : FlowLayoutPanel
{
    #region Constructors
    public ThemedFlowLayoutPanel()
    {
        if (ThemeProcedures.IsDefaultTheme())
            return;

        BackColor = ThemeProcedures.GetBackColor();
        ForeColor = ThemeProcedures.GetForeColor();
    }
    #endregion
}
