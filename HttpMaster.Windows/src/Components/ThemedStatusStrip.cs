/*
 * A status strip that skips setup in designer mode. Under the default theme it uses the app's
 * renderer on a transparent back; otherwise it uses the theme's second back colour and keeps its
 * renderer.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedStatusStrip : StatusStrip
{
    #region Constructors
    public ThemedStatusStrip()
    {
        if (AppProcedures.IsDesignerMode())
            return;

        if (ThemeProcedures.IsDefaultTheme())
        {
            Renderer = new AppToolStripRenderer();
            BackColor = Color.Transparent;
        }
        else
        {
            BackColor = ThemeProcedures.GetBackColor2();
            ForeColor = ThemeProcedures.GetForeColor();
        }
    }
    #endregion
}
