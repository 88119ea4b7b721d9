/*
 * Checked list box that, when a non-default theme is active at construction, uses a single-line
 * border and the theme's back and fore colors.
 */
using System.Windows.Forms;

using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedCheckedListBox : CheckedListBox
{
    #region Constructors 

    public ThemedCheckedListBox()
    {
        if (ThemeProcedures.IsDefaultTheme()) {
            return;
        }

        BorderStyle = BorderStyle.FixedSingle;

        BackColor = ThemeProcedures.GetBackColor();
        ForeColor = ThemeProcedures.GetForeColor();
    }

    #endregion
}
