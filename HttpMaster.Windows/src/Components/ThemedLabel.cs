/*
 * A label in theme colours that, when disabled under a non-default theme, draws its text again in
 * the theme's disabled brush over the base drawing.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedLabel : Label
{
    #region Constructors
    public ThemedLabel()
    {
        if (ThemeProcedures.IsDefaultTheme())
            return;

        BackColor = ThemeProcedures.GetBackColor();
        ForeColor = ThemeProcedures.GetForeColor();
    }
    #endregion

    #region Protected Methods
    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        // The theme is checked on each paint rather than stored in a field.
        if (ThemeProcedures.IsDefaultTheme())
            return;

        if (Enabled)
            return;

        e.Graphics.DrawString(Text, Font, AppData.DisabledBrush, e.ClipRectangle, StringFormat.GenericTypographic);
    }
    #endregion
}
