using System;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Images;
using HttpMaster.Texts;

namespace HttpMaster.Windows.Components
{
    /// <summary>
    /// Drop-down button listing the display groups of a project by name; choosing one raises
    /// GroupSelected with the group id.
    /// </summary>
    internal class FindDisplayGroupDropDownButton : ToolStripDropDownButton
    {
        public event EventHandler<string> GroupSelected;

        public FindDisplayGroupDropDownButton()
        {
            Image = Icons.GetImageFromResourceIcon("searchDisplayGroups");
            ToolTipText = FormStrings.gotoDisplayGroup;
            ShowDropDownArrow = false;
        }

        public Project CurrentProject { private get; set; }

        /// <summary>
        /// Rebuilds the menu from CurrentProject; it is disabled when there is no group.
        /// </summary>
        public void FillData()
        {
            DropDownItems.Clear();
            if (CurrentProject != null)
            {
                foreach (var displayGroup in CurrentProject.DisplayGroups.OrderBy(x => x.Name, StringComparer.CurrentCultureIgnoreCase))
                {
                    var groupMenu = new AppToolStripMenuItem { Text = displayGroup.Name, Tag = displayGroup.Id };
                    groupMenu.MenuClickEvent += (sender, e) => GroupSelected?.Invoke(this, displayGroup.Id);
                    DropDownItems.Add(groupMenu);
                }
            }
            Enabled = DropDownItems.Count > 0;
        }
    }
}
