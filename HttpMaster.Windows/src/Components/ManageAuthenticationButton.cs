/*
 * Split button for authentication data: a click on the main part calls
 * AuthenticationDataManageAction, and an optional drop-down item calls
 * AuthenticationDataManageProjectAction. Both are public delegate fields invoked with ?., so an
 * unassigned one makes its click do nothing.
 */
using System;
using HttpMaster.Texts;

namespace HttpMaster.Windows.Components
{
    internal class ManageAuthenticationButton : AppToolStripSplitButton
    {
        public Action<object, EventArgs> AuthenticationDataManageAction;
        public Action<object, EventArgs> AuthenticationDataManageProjectAction;

        public ManageAuthenticationButton()
        {
            ToolTipText = FormStrings.manageAuthenticationData;
            ButtonClickEvent += (sender, e) => AuthenticationDataManageAction?.Invoke(sender, e);
        }

        /// <summary>
        /// Setter only: false changes nothing and never removes an item, while each true appends
        /// another item.
        /// </summary>
        public bool ShowDefineInProjectMenu
        {
            set
            {
                if (!value)
                {
                    return;
                }
                AppToolStripMenuItem defineInProject = new AppToolStripMenuItem{Text = FormStrings.defineAuthenticationDataInProject + @" ..."};
                defineInProject.MenuClickEvent += (sender, e) => AuthenticationDataManageProjectAction?.Invoke(sender, e);
                DropDownItems.Add(defineInProject);
            }
        }
    }
}
