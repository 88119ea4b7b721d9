/*
 * List box that, when a non-default theme is active at construction, uses a single-line border and
 * the theme's colors, and repaints when focus leaves.
 */
using System;
using System.Windows.Forms;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedListBox : ListBox
{
    #region Constructors

    public ThemedListBox()
    {
        if (ThemeProcedures.IsDefaultTheme())
        {
            return;
        }

        BorderStyle = BorderStyle.FixedSingle;

        BackColor = ThemeProcedures.GetBackColor();
        ForeColor = ThemeProcedures.GetForeColor();
    }

    #endregion

    #region Protected Methods

    protected override void OnLeave(EventArgs e)
    {
        base.OnLeave(e);
        // Runs after the base call so that areas invalidated by Leave handlers are redrawn at once
        // instead of waiting for the next paint message.
        Update();
    }

    #endregion
}
