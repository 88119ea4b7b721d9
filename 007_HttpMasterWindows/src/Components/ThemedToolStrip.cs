using HttpMaster.Windows.Other;
using HttpMaster.Windows.Renderers;

namespace HttpMaster.Windows.Components;

public class ThemedToolStrip : ToolStrip
{
    #region Constructors
    public ThemedToolStrip()
    {
        if (AppProcedures.IsDesignerMode())
            return;

        // This applies in both themes, but not in the designer.
        AllowClickThrough = true;

        if (ThemeProcedures.IsDefaultTheme())
        {
            Renderer = new AppToolStripRenderer();
            BackColor = Color.Transparent;
        }
        else
        {
            Renderer = new ThemeToolStripRenderer(new ThemeToolStripColorTable());
            BackColor = ThemeProcedures.GetBackColor();
            ForeColor = ThemeProcedures.GetForeColor();
        }
    }
    #endregion
}

public class ThemedToolStripComboBox : ToolStripControlHost
{
    public ThemedToolStripComboBox() : base(new ThemedComboBox()) { }
    /// <summary>
    /// This gives the hosted control typed access. It is null only if Control is not a
    /// ThemedComboBox.
    /// </summary>
    public ThemedComboBox ComboBoxControl => Control as ThemedComboBox;
}
