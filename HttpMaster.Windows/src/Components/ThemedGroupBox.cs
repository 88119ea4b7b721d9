/*
 * A group box that, under a non-default theme, replaces the base drawing. It paints its own border
 * in the theme border colour and its title on the theme back colour.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedGroupBox : GroupBox
{
    #region Constructors
    public ThemedGroupBox()
    {
        if (ThemeProcedures.IsDefaultTheme())
        {
            _isDefaultTheme = true;
        }
        else
        {
            BackColor = ThemeProcedures.GetBackColor();
            ForeColor = ThemeProcedures.GetForeColor();

            _borderColor = ThemeProcedures.GetBorderColor();
        }
    }
    #endregion

    #region Protected Methods
    protected override void OnPaint(PaintEventArgs e)
    {
        if (_isDefaultTheme)
        {
            base.OnPaint(e);
        }
        else
        {
            // A blank title is measured as placeholder text, so the border starts at the same
            // height with or without a title.
            var title = string.IsNullOrWhiteSpace(Text) ? "GroupBox" : Text;
            SizeF size = e.Graphics.MeasureString(title, Font);

            var borderRect = new Rectangle(0, 0, Width, Height);

            // The top edge drops by half the text height: with 15-pixel text it moves down 7 and
            // the box shrinks by 7.
            borderRect.Y += (int)(size.Height / 2);
            borderRect.Height -= (int)(size.Height / 2);

            ControlPaint.DrawBorder(e.Graphics, borderRect, _borderColor, ButtonBorderStyle.Solid);

            if (string.IsNullOrWhiteSpace(Text))
                return;

            var textRect = new RectangleF();

            textRect.X += _titleLeftMargin;
            textRect.Width = size.Width;
            textRect.Height = size.Height;

            // The title box sits at the top, offset by the scaled left margin. Filling it first
            // hides the border line behind the text.
            e.Graphics.FillRectangle(AppData.BackBrush, textRect);
            e.Graphics.DrawString(Text, Font, AppData.ForeBrush, textRect);
        }
    }
    #endregion

    #region Private Properties
    private readonly Color _borderColor;
    private readonly bool _isDefaultTheme;
    private readonly int _titleLeftMargin = AppProcedures.CalculateScaledSize(10);
    #endregion
}
