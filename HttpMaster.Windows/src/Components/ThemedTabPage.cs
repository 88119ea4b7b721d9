/*
 * A tab page that, under a non-default theme, takes theme colours and scaled padding, and a
 * single-line border once it is created.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedTabPage : TabPage
{
    #region Constructors
    public ThemedTabPage()
    {
        if (ThemeProcedures.IsDefaultTheme())
            return;

        DoubleBuffered = true;

        BackColor = ThemeProcedures.GetBackColor();
        ForeColor = ThemeProcedures.GetForeColor();

        int xPadding = AppProcedures.CalculateScaledSize(7);
        int yPadding = AppProcedures.CalculateScaledSize(3);
        // At scale 1 this gives 7 left, 3 top, 7 right and 7 bottom.
        Padding = new Padding(xPadding, yPadding, xPadding, xPadding);
    }
    #endregion

    #region Protected Methods
    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        if (AppProcedures.IsDesignerMode())
            return;

        if (!ThemeProcedures.IsDefaultTheme())
        {
            // Set after creation so the theme BackColor is painted in place of the visual-style
            // background.
            UseVisualStyleBackColor = false;
            BorderStyle = BorderStyle.FixedSingle;
        }
    }
    #endregion
}
