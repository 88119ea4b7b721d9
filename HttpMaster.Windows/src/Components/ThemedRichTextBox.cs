/*
 * A rich text box left untouched in designer mode; it uses the system window colour under the
 * default theme and the theme colours otherwise.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedRichTextBox : RichTextBox
{
    #region Constructors
    public ThemedRichTextBox()
    {
        if (AppProcedures.IsDesignerMode())
            return;

        if (ThemeProcedures.IsDefaultTheme())
        {
            BackColor = SystemColors.Window;
        }
        else
        {
            BackColor = ThemeProcedures.GetBackColor();
            ForeColor = ThemeProcedures.GetForeColor();
        }
    }
    #endregion
}
