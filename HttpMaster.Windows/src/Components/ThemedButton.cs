/*
 * A button that takes its colours and a flat border from the current theme unless the default
 * theme is active, and that paints its own greyed text when disabled. The theme check runs once in
 * the constructor and is kept in a field for the later overrides.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedButton : Button
{
    #region Constructors
    public ThemedButton()
    {
        if (ThemeProcedures.IsDefaultTheme())
        {
            _isDefaultTheme = true;
        }
        else
        {
            BackColor = ThemeProcedures.GetBackColor();
            ForeColor = ThemeProcedures.GetForeColor();
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderColor = ThemeProcedures.GetBorderColor();
        }
    }
    #endregion

    #region Protected Methods
    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        // Mono draws no text line that does not fit whole inside the border, and a form scaled
        // to its smaller font turns 23-pixel buttons into 21-pixel ones.
        if (Environment.OSVersion.Platform != PlatformID.Win32NT && !string.IsNullOrEmpty(Text))
            Height = Math.Max(Height, Font.Height + 9);

        if (!_isDefaultTheme)
        {
            // Turned off after creation so that the theme BackColor set in the constructor is the
            // one painted.
            UseVisualStyleBackColor = false;
        }
    }

    protected override void OnPaint(PaintEventArgs pevent)
    {
        base.OnPaint(pevent);

        if (_isDefaultTheme)
            return;

        if (Enabled)
            return;

        // Draws the text again over what the base painted, using the theme's disabled brush,
        // centred in the clip rectangle.
        pevent.Graphics.DrawString(Text, Font, AppData.DisabledBrush, pevent.ClipRectangle, AppData.CenteredStringFormat);
    }
    #endregion

    #region Private Properties
    private readonly bool _isDefaultTheme;
    #endregion
}
