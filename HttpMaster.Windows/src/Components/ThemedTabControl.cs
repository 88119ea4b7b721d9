/*
 * A tab control that, under a non-default theme, takes over all painting. It fills the whole
 * client area with the theme back colour, then paints each tab header in the selected or inactive
 * colours with its title centred.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedTabControl : TabControl
{
    #region Constructors
    public ThemedTabControl()
    {
        if (ThemeProcedures.IsDefaultTheme())
            return;

        // These styles move painting into OnPaint with double buffering; under the default theme
        // they stay off and the system drawing is kept.
        SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        SetStyle(ControlStyles.DoubleBuffer, true);
        SetStyle(ControlStyles.ResizeRedraw, true);
        SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        SetStyle(ControlStyles.UserPaint, true);
    }
    #endregion

    #region Protected Methods
    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        e.Graphics.FillRectangle(AppData.BackBrush, ClientRectangle);

        for (int i = 0; i < TabPages.Count; i++)
        {
            var tabRect = GetTabRect(i);

            // The selected tab gets the second back brush and the normal fore brush; every other
            // tab gets the inactive pair.
            var backBrush = i == SelectedIndex ? AppData.BackBrush2 : AppData.InactiveBackBrush;
            var foreBrush = i == SelectedIndex ? AppData.ForeBrush : AppData.InactiveForeBrush;

            e.Graphics.FillRectangle(backBrush, tabRect);
            e.Graphics.DrawString(TabPages[i].Text, Font, foreBrush, tabRect, AppData.CenteredStringFormat);
        }
    }
    #endregion
}
