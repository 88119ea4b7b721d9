using HttpMaster.Windows.Other;
using HttpMaster.Windows.Renderers;

namespace HttpMaster.Windows.Components;

/// <summary>
/// Click-through lets the first click work on an inactive window.
/// </summary>
public class ThemedMenuStrip : MenuStrip
{
    #region Constructors
    public ThemedMenuStrip()
    {
        if (ThemeProcedures.IsDefaultTheme())
            return;

        AllowClickThrough = true;
        Renderer = new ThemeToolStripRenderer(new ThemeToolStripColorTable());
        BackColor = ThemeProcedures.GetBackColor();
        ForeColor = ThemeProcedures.GetForeColor();
    }
    #endregion
}
