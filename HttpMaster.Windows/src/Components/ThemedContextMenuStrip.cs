/*
 * A context menu strip that takes the theme renderer and colours unless the default theme is
 * active; both constructors apply them, and the container constructor also adds the menu to that
 * container.
 */
using HttpMaster.Windows.Other;
using HttpMaster.Windows.Renderers;
using System.ComponentModel;

namespace HttpMaster.Windows.Components;

public class ThemedContextMenuStrip : ContextMenuStrip
{
    #region Constructors
    public ThemedContextMenuStrip() => SetTheme();

    public ThemedContextMenuStrip(IContainer container) : base(container) => SetTheme();
    #endregion

    #region Private Methods
    private void SetTheme()
    {
        if (ThemeProcedures.IsDefaultTheme())
            return;

        Renderer = new ThemeToolStripRenderer(new ThemeToolStripColorTable());
        BackColor = ThemeProcedures.GetBackColor();
        ForeColor = ThemeProcedures.GetForeColor();
    }
    #endregion
}
