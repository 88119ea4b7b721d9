using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HttpMaster.Global;

namespace HttpMaster.Windows.Components
{
    /// <summary>
    /// Drop-down button listing a project's global URLs or global query strings; the selected
    /// entry is checked. Choosing another entry raises GlobalDataChange.
    /// </summary>
    internal class GlobalDataDropDownButton : ToolStripDropDownButton
    {
        public event EventHandler GlobalDataChange;

        public GlobalValues.GlobalDataDropDownType DropDownType { get; set; }

        public List<string> GlobalDataList { get; set; }

        public string SelectedGlobalData { get; set; }

        public bool HasItems => GlobalDataList != null && GlobalDataList.Count > 0;

        /// <summary>
        /// Builds the menu from GlobalDataList and SelectedGlobalData; set both first.
        /// </summary>
        public void FillData()
        {
            DropDownItems.Clear();
            if (!HasItems)
            {
                return;
            }

            foreach (var globalData in GlobalDataList)
            {
                var globalDataMenu = new AppToolStripMenuItem { Text = globalData, Checked = globalData == SelectedGlobalData };
                globalDataMenu.MenuClickEvent += (sender, e) =>
                {
                    foreach (ToolStripMenuItem menu in DropDownItems)
                    {
                        menu.Checked = menu == sender;
                    }
                    SelectedGlobalData = globalData;
                    GlobalDataChange?.Invoke(this, e);
                };
                DropDownItems.Add(globalDataMenu);
            }
        }
    }
}
