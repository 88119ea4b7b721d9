/*
 * A combo box that, under a non-default theme, strips the window's visual theme. After each system
 * paint it draws its own drop-down area, arrow and one-pixel border in theme colours. The theme
 * check is made once in the constructor, and both the handle step and WndProc read the stored
 * result. The arrow uses the fore colour on a dark theme and the border colour otherwise.
 */
using HttpMaster.Global;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedComboBox : ComboBox
{
    #region Constructors
    public ThemedComboBox()
    {
        if (ThemeProcedures.IsDefaultTheme())
        {
            _isDefaultTheme = true;
        }
        else
        {
            _borderColor = ThemeProcedures.GetBorderColor();
            _arrowColor = ThemeProcedures.IsDarkTheme() ? ThemeProcedures.GetForeColor() : ThemeProcedures.GetBorderColor();

            BackColor = ThemeProcedures.GetBackColor();
            ForeColor = ThemeProcedures.GetForeColor();
            FlatStyle = FlatStyle.Flat;
            ResizeRedraw = true;
        }
    }
    #endregion

    #region Protected Methods
    protected override void OnHandleCreated(EventArgs e)
    {
        // Runs after the base so the handle exists; it runs again each time a handle is created.
        base.OnHandleCreated(e);

        if (_isDefaultTheme)
            return;

        GlobalValues.SetWindowTheme(Handle, string.Empty, string.Empty);
    }

    protected override void WndProc(ref Message m)
    {
        if (_isDefaultTheme)
        {
            base.WndProc(ref m);
        }
        else
        {
            // The system paints first, and the drawing below then covers its arrow area and edge.
            base.WndProc(ref m);

            if (m.Msg == WM_PAINT)
            {
                using var g = Graphics.FromHwnd(Handle);

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

                int borderWidth = 1;
                int dropdownWidth = GetDropdownWidth();
                // The box on the right inside the border. With Width 120 and a 17-pixel drop-down
                // width it spans x 102 to 118, and y 1 to Height - 2.
                var arrowRect = new Rectangle(Width - dropdownWidth - borderWidth, borderWidth, dropdownWidth, Height - borderWidth * 2);

                // background
                using (var backBrush = new SolidBrush(BackColor))
                {
                    g.FillRectangle(backBrush, arrowRect);
                }

                // arrow
                TextRenderer.DrawText(g, "▼", Font, arrowRect, _arrowColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPadding);

                // border
                using var pen = new Pen(_borderColor, borderWidth);
                // Width and height are reduced by one because DrawRectangle covers its right and
                // bottom edge pixels, so a 120-wide box is outlined at x 0 and x 119.
                g.DrawRectangle(pen, 0, 0, Width - borderWidth, Height - borderWidth);
            }
        }
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// This scales the system scrollbar width by DPI over 96, so at 96 DPI the ratio is 1 (the
    /// screen's scale factor: Mono has no DeviceDpi).
    /// </summary>
    private int GetDropdownWidth() => (int)(SystemInformation.VerticalScrollBarWidth * AppData.ScreenScaleFactor);
    #endregion

    #region Private Properties
    private readonly bool _isDefaultTheme;
    private const int WM_PAINT = 0x000F;
    private readonly Color _borderColor, _arrowColor;
    #endregion
}
