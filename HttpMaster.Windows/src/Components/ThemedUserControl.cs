/*
 * Gives every user control derived from this class the current theme's back and fore colours when
 * a non-default theme is active.
 */
using System.Windows.Forms;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components
{
    public class ThemedUserControl : UserControl
    {
        public ThemedUserControl()
        {
            if (!ThemeProcedures.IsDefaultTheme())
            {
                BackColor = ThemeProcedures.GetBackColor();
                ForeColor = ThemeProcedures.GetForeColor();
            }
        }
    }
}
