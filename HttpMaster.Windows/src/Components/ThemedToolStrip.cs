/*
 * A tool strip that turns on click-through and sets a renderer for either theme, together with a
 * tool strip host for a themed combo box. Designer mode skips all setup. Click-through works as in
 * the menu strip: after the base answers WM_MOUSEACTIVATE, an answer that would discard the click
 * is changed to plain activation.
 */
using HttpMaster.Windows.Other;
using HttpMaster.Windows.Renderers;

namespace HttpMaster.Windows.Components;

public class ThemedToolStrip : ToolStrip
{
    #region Constructors
    public ThemedToolStrip()
    {
        if (AppProcedures.IsDesignerMode())
            return;

        AllowClickThrough = true;

        if (ThemeProcedures.IsDefaultTheme())
        {
            // The default theme gets the app's renderer on a transparent back, while other themes
            // get the theme renderer and colours.
            Renderer = new AppToolStripRenderer();
            BackColor = Color.Transparent;
        }
        else
        {
            Renderer = new ThemeToolStripRenderer(new ThemeToolStripColorTable());
            BackColor = ThemeProcedures.GetBackColor();
            ForeColor = ThemeProcedures.GetForeColor();
        }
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

        if (AllowClickThrough && m.Msg == WM_MOUSEACTIVATE && m.Result == (IntPtr)MA_ACTIVATEANDEAT)
            m.Result = (IntPtr)MA_ACTIVATE;
    }
    #endregion
}

public class ThemedToolStripComboBox : ToolStripControlHost
{
    public ThemedToolStripComboBox() : base(new ThemedComboBox()) { }
    /// <summary>
    /// Returns the hosted control, which the constructor always creates as a ThemedComboBox.
    /// </summary>
    public ThemedComboBox ComboBoxControl => Control as ThemedComboBox;
}
