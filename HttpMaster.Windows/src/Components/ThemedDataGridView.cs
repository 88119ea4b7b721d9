/*
 * A data grid view that sets its colours from the theme, or the system window colour under the
 * default theme, and skips all setup in designer mode. In the themed branch, header visual styles
 * are turned off, which lets the colours of the header cell style take effect.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedDataGridView : DataGridView
{
    #region Constructors
    public ThemedDataGridView()
    {
        if (AppProcedures.IsDesignerMode())
            return;

        if (ThemeProcedures.IsDefaultTheme())
        {
            BackgroundColor = SystemColors.Window;
        }
        else
        {
            DoubleBuffered = true;

            var backColor = ThemeProcedures.GetBackColor();
            var foreColor = ThemeProcedures.GetForeColor();
            var borderColor = ThemeProcedures.GetBorderColor();

            BackgroundColor = backColor;
            GridColor = borderColor;

            DefaultCellStyle.BackColor = backColor;
            DefaultCellStyle.ForeColor = foreColor;

            EnableHeadersVisualStyles = false;

            ColumnHeadersDefaultCellStyle.BackColor = ThemeProcedures.GetBackColor();
            ColumnHeadersDefaultCellStyle.ForeColor = ThemeProcedures.GetForeColor();

            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            // Columns present at this point get selection colours equal to their normal colours,
            // so a selected cell keeps the normal look.
            foreach (var item in Columns.OfType<DataGridViewColumn>())
            {
                item.DefaultCellStyle.BackColor = backColor;
                item.DefaultCellStyle.ForeColor = foreColor;
                item.DefaultCellStyle.SelectionBackColor = backColor;
                item.DefaultCellStyle.SelectionForeColor = foreColor;
            }
        }
    }
    #endregion
}
