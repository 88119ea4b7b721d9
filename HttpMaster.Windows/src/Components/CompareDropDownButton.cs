/*
 * Arrowless icon drop-down for comparing tabs. FillMenus replaces its entries with the given
 * menus.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

internal class CompareDropDownButton : ToolStripDropDownButton
{
    public CompareDropDownButton()
    {
        if (AppProcedures.IsDesignerMode())
        {
            return;
        }

        Image = Icons.GetImageFromResourceIcon("compare");
        ToolTipText = FormStrings.compareTabs;
        ShowDropDownArrow = false;
    }

    public void FillMenus(List<AppToolStripMenuItem> menus)
    {
        DropDownItems.Clear();

        // An empty list leaves the drop-down empty and shows a warning box instead; menus itself
        // must not be null.
        if (!menus.Any())
        {
            MessageBox.Show(Messages.executedTabsDoNotExist, "HttpMaster", MessageBoxButtons.OK,
                MessageBoxIcon.Warning);

            return;
        }

        DropDownItems.AddRange(menus.ToArray());
    }
}
