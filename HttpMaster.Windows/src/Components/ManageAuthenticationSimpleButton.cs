/*
 * Toolbar button with the authentication icon and tooltip whose click forwards to
 * AuthenticationDataManageAction; nothing happens if that field is null.
 */
using System;
using HttpMaster.Images;
using HttpMaster.Texts;

namespace HttpMaster.Windows.Components
{
    internal class ManageAuthenticationSimpleButton : AppToolStripButton
    {
        public Action<object, EventArgs> AuthenticationDataManageAction;

        public ManageAuthenticationSimpleButton()
        {
            ToolTipText = FormStrings.manageAuthenticationData;
            Image = Icons.GetImageFromResourceIcon(@"authentication");
            ButtonClickEvent += (sender, e) => AuthenticationDataManageAction?.Invoke(sender, e);
        }
    }
}
