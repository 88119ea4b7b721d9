/*
 * A text box with a single-line border and the theme's colours, unless the default theme is
 * active.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedTextBox : TextBox
{
    #region Constructors
    public ThemedTextBox()
    {
        if (ThemeProcedures.IsDefaultTheme())
            return;

        BorderStyle = BorderStyle.FixedSingle;
        BackColor = ThemeProcedures.GetBackColor();
        ForeColor = ThemeProcedures.GetForeColor();
    }
    #endregion
}
