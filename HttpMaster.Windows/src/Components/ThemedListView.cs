/*
 * A list view that, under a non-default theme, turns on owner drawing only to paint its column
 * headers; items and sub-items still get the system drawing. Each header is filled with the theme
 * back colour and given a sort arrow when it has an image and a sort order. It also gets a title
 * trimmed to fit and a line on its right. Every header must be an AppColumnHeader, because the
 * drawing casts to it.
 */
using HttpMaster.Images;
using HttpMaster.Windows.Other;
using System.Drawing.Drawing2D;

namespace HttpMaster.Windows.Components;

public class ThemedListView : ListView
{
    #region Constructors
    public ThemedListView()
    {
        DoubleBuffered = true;

        if (ThemeProcedures.IsDefaultTheme())
            return;

        BackColor = ThemeProcedures.GetBackColor();
        ForeColor = ThemeProcedures.GetForeColor();
        BorderStyle = BorderStyle.FixedSingle;
        _iconSize = Icons.ExactIconHeight;
        OwnerDraw = true;
    }
    #endregion

    #region Protected Methods
    protected override void OnDrawItem(DrawListViewItemEventArgs e)
    {
        base.OnDrawItem(e);

        // Owner drawing is on for the headers; this hands item drawing back to the system.
        e.DrawDefault = true;
    }

    protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
    {
        base.OnDrawSubItem(e);

        // The same hand-back for each sub-item in details view.
        e.DrawDefault = true;
    }

    protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
    {
        base.OnDrawColumnHeader(e);

        // The header is filled first, so the title in the theme's fore colour stands on the theme's
        // back colour whatever the system drew.
        e.Graphics.FillRectangle(AppData.BackBrush, e.Bounds);

        var column = (AppColumnHeader)e.Header;
        bool hasIcon = column.ImageIndex != -1;

        // column width
        int width = e.Bounds.Width - (_paddingHorizontal * 2);

        // Space is reserved whenever the column has an image index, even if no sort order is set
        // and no arrow is drawn. A left-aligned title then starts at X + 5 + 16 + 5, which is 26
        // pixels in rather than 5, with 5-pixel padding and a 16-pixel icon.
        if (hasIcon)
        {
            if (column.SortOrder == SortOrder.Ascending)
                e.Graphics.DrawImage(AppData.SortImageAscending, _paddingHorizontal + e.Bounds.X, _paddingVertical + e.Bounds.Y);

            if (column.SortOrder == SortOrder.Descending)
                e.Graphics.DrawImage(AppData.SortImageDescending, _paddingHorizontal + e.Bounds.X, _paddingVertical + e.Bounds.Y);

            // An image column loses padding plus icon size: a 100-pixel column with 5-pixel
            // padding has 90 pixels, and then 69 with a 16-pixel icon.
            width -= _paddingHorizontal + _iconSize;
        }

        // column title
        string title = e.Header.Text;
        float titleWidth = e.Graphics.MeasureString(title, e.Font).Width;

        // Drops one character at a time until the title fits. The blank check ends the loop once
        // nothing visible is left, even if the title is still too wide.
        while (titleWidth > width && !string.IsNullOrWhiteSpace(title))
        {
            title = title.Remove(title.Length - 1, 1);
            titleWidth = e.Graphics.MeasureString(title, e.Font).Width;
        }

        // string position
        float drawTitlePos = e.Header.TextAlign == HorizontalAlignment.Right ? e.Bounds.Right - titleWidth - _paddingHorizontal : (hasIcon ? _paddingHorizontal + _iconSize : 0) + _paddingHorizontal + e.Bounds.X;

        // draw title
        e.Graphics.DrawString(title, e.Font, AppData.ForeBrush, drawTitlePos, _paddingVertical + e.Bounds.Y);

        // right line
        int rightPos = e.Bounds.Right - 1;
        // A one-pixel line on the last column of the header bounds, drawn with the border pen.
        e.Graphics.DrawLine(AppData.BorderPen, new Point(rightPos, e.Bounds.Y), new Point(rightPos, e.Bounds.Bottom));
    }
    #endregion

    #region Private Properties
    private readonly int _iconSize;
    private readonly int _paddingHorizontal = AppProcedures.CalculateScaledSize(5);
    private readonly int _paddingVertical = AppProcedures.CalculateScaledSize(2);
    #endregion
}
