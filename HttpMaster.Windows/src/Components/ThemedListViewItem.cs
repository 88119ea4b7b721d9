/*
 * A list view item that takes theme colours when made with no arguments; the constructor that
 * takes text only passes the text to the base.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedListViewItem : ListViewItem
{
    #region Constructors
    public ThemedListViewItem()
    {
        if (ThemeProcedures.IsDefaultTheme())
            return;

        BackColor = ThemeProcedures.GetBackColor();
        ForeColor = ThemeProcedures.GetForeColor();
    }

    public ThemedListViewItem(string text) : base(text)
    {

    }
    #endregion
}
