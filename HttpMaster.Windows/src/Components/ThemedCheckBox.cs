/*
 * A check box that, under a non-default theme, imitates the disabled state so its text can take
 * the theme's disabled colour. Setting Enabled to false greys the text, stops clicks from toggling
 * the box and takes it out of the Tab order.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedCheckBox : CheckBox
{
    #region Constructors
    public ThemedCheckBox()
    {
        if (ThemeProcedures.IsDefaultTheme())
            return;

        _foreColor = ThemeProcedures.GetForeColor();
        _disabledColor = ThemeProcedures.GetDisabledColor();

        ForeColor = _foreColor;
        BackColor = ThemeProcedures.GetBackColor();
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Hides Control.Enabled with new, so this logic runs only when the call goes through this
    /// type; a call through a Control reference reaches the base property.
    /// </summary>
    public new bool Enabled
    {
        get => ThemeProcedures.IsDefaultTheme() ? base.Enabled : _enabled;
        set
        {
            if (ThemeProcedures.IsDefaultTheme())
            {
                base.Enabled = value;
            }
            else
            {
                // Guards against re-entry: the assignment of true below calls this same setter,
                // which then returns at once.
                if (_isProcessing)
                    return;

                _isProcessing = true;
                _enabled = value;
                Enabled = true;
                ForeColor = _enabled ? _foreColor : _disabledColor;
                AutoCheck = _enabled;
                // Only the stored flag, colour, AutoCheck and TabStop change here; the base
                // Enabled is left as it was.
                TabStop = _enabled;
                _isProcessing = false;
            }
        }
    }
    #endregion

    #region Private Properties
    private bool _isProcessing, _enabled = true;
    private readonly Color _foreColor, _disabledColor;
    #endregion
}
