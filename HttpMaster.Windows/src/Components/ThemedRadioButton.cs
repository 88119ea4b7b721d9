/*
 * A radio button that, under a non-default theme, imitates the disabled state so its text can show
 * the theme's disabled colour. Disabling it greys the text, stops clicks from checking it and
 * removes it from the Tab order.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedRadioButton : RadioButton
{
    #region Constructors
    public ThemedRadioButton()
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
    /// Declared with new, so this logic applies only to calls made through this type; a Control
    /// reference reaches the base Enabled.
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
                // Guards against re-entry: the assignment of true below calls this setter again,
                // and that nested call returns at once.
                if (_isProcessing)
                    return;

                _isProcessing = true;
                _enabled = value;
                Enabled = true;
                ForeColor = _enabled ? _foreColor : _disabledColor;
                AutoCheck = _enabled;
                // Only the stored flag, colour, AutoCheck and TabStop change; the base Enabled
                // keeps its value.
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
