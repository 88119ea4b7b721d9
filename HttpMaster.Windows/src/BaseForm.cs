namespace HttpMaster.Windows
{
    /// <summary>
    /// Base of the program's windows: a plain form in the selected theme.
    /// </summary>
    public class BaseForm : Form
    {
        protected BaseForm()
        {
            if (!ThemeProcedures.IsDefaultTheme())
            {
                this.BackColor = ThemeProcedures.GetBackColor();
                this.ForeColor = ThemeProcedures.GetForeColor();
            }
        }

        protected override void OnCreateControl()
        {
            if (!ThemeProcedures.IsDefaultTheme())
            {
                ThemeProcedures.SetWindowTitleBar(this);
            }
            base.OnCreateControl();
        }
    }
}
