/*
 * Split button for OAuth authorization data whose main click calls AuthorizationDataObtainAction
 * and whose drop-down always starts with a set-data item. Each Show… setter appends an optional
 * item wired to its own public delegate field. Every delegate is invoked with ?., so an unassigned
 * one leaves its item inert. Because the setters only append, the menu order follows the order in
 * which true values are assigned, and assigning true twice adds a duplicate item.
 */
using System;
using System.Windows.Forms;
using HttpMaster.Texts;

namespace HttpMaster.Windows.Components
{
    internal class ManageOauthButton : AppToolStripSplitButton
    {
        public Action<object, EventArgs> AuthorizationDataObtainAction;
        public Action<object, EventArgs> AuthorizationDataSetAction;
        public Action<object, EventArgs> AuthorizationDataManageProjectAction;
        public Action<object, EventArgs> AuthorizationDataInsertCodeAction;
        public Action<object, EventArgs> AuthorizationDataInsertAccessTokenAction;
        public Action<object, EventArgs> AuthorizationDataInsertRefreshTokenAction;

        public ManageOauthButton()
        {
            ToolTipText = FormStrings.authorizationDataMenu;
            ButtonClickEvent += (sender, e) => AuthorizationDataObtainAction?.Invoke(sender, e);

            // Added in the constructor, so this item is always first in the drop-down.
            AppToolStripMenuItem authorizationDataSetMenu = new AppToolStripMenuItem{Text = FormStrings.authorizationDataSetMenu + @" ..."};
            authorizationDataSetMenu.MenuClickEvent += (sender, e) => AuthorizationDataSetAction?.Invoke(sender, e);
            DropDownItems.Add(authorizationDataSetMenu);
        }

        /// <summary>
        /// Assigning false is a no-op; it does not hide an item added earlier.
        /// </summary>
        public bool ShowDefineInProjectMenu
        {
            set
            {
                if (!value)
                {
                    return;
                }
                AppToolStripMenuItem defineInProject = new AppToolStripMenuItem { Text = FormStrings.defineOAuthDataInProject + @" ..." };
                defineInProject.MenuClickEvent += (sender, e) => AuthorizationDataManageProjectAction?.Invoke(sender, e);
                DropDownItems.Add(defineInProject);
            }
        }

        public bool ShowInsertAuthorizationCodeMenu
        {
            set
            {
                if (!value)
                {
                    return;
                }
                // This setter places a separator before its item, so setting it before the access
                // and refresh token setters puts the three insert items together below one
                // divider.
                AppToolStripMenuItem insertAuthorizationCode = new AppToolStripMenuItem { Text = FormStrings.insertAuthorizationCode };
                insertAuthorizationCode.MenuClickEvent += (sender, e) => AuthorizationDataInsertCodeAction?.Invoke(sender, e);
                DropDownItems.Add(new ToolStripSeparator());
                DropDownItems.Add(insertAuthorizationCode);
            }
        }

        public bool ShowInsertAccessTokenMenu
        {
            set
            {
                if (!value)
                {
                    return;
                }
                // No separator here, so this item joins whatever group comes before it.
                AppToolStripMenuItem insertAccessToken = new AppToolStripMenuItem { Text = FormStrings.insertAccessToken };
                insertAccessToken.MenuClickEvent += (sender, e) => AuthorizationDataInsertAccessTokenAction?.Invoke(sender, e);
                DropDownItems.Add(insertAccessToken);
            }
        }

        public bool ShowInsertRefreshTokenMenu
        {
            set
            {
                if (!value)
                {
                    return;
                }
                AppToolStripMenuItem insertRefreshToken = new AppToolStripMenuItem { Text = FormStrings.insertRefreshToken };
                insertRefreshToken.MenuClickEvent += (sender, e) => AuthorizationDataInsertRefreshTokenAction?.Invoke(sender, e);
                DropDownItems.Add(insertRefreshToken);
            }
        }
    }
}
