/*
 * A menu strip that, under a non-default theme, uses the theme renderer and colours and turns on
 * click-through.
 */
using HttpMaster.Windows.Other;
using HttpMaster.Windows.Renderers;

namespace HttpMaster.Windows.Components;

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

    #region Click-through
    private const int WM_MOUSEACTIVATE = 0x21;
    private const int MA_ACTIVATE = 1;
    private const int MA_ACTIVATEANDEAT = 2;

    /// <summary>
    /// When set, the click that activates the window also reaches the item under the mouse.
    /// </summary>
    public bool AllowClickThrough { get; set; }

    protected override void WndProc(ref Message m)
    {
        base.WndProc(ref m);

        // Runs after the base has answered WM_MOUSEACTIVATE. An answer to activate and discard the
        // click becomes activate only, so the same click goes on to the item under the mouse.
        if (AllowClickThrough && m.Msg == WM_MOUSEACTIVATE && m.Result == (IntPtr)MA_ACTIVATEANDEAT)
            m.Result = (IntPtr)MA_ACTIVATE;
    }
    #endregion
}
