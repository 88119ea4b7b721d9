/*
 * Icon-only drop-down with its arrow hidden. It holds a proxy settings item that calls
 * OpenOptions(4) and a use-proxy item that toggles ApplicationSettings.ProxyEnabled. The use-proxy
 * item's state is not stored in the menu but recomputed from the settings each time the drop-down
 * opens.
 */
using System.Windows.Forms;
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Windows.Other;
using static HttpMaster.Windows.Other.AppData;

namespace HttpMaster.Windows.Components
{
    internal class ManageProxyDropDownButton : ToolStripDropDownButton
    {
        public ManageProxyDropDownButton()
        {
            if (AppProcedures.IsDesignerMode())
            {
                return;
            }
            Image = Icons.GetImageFromResourceIcon(@"proxy");
            ToolTipText = FormStrings.manageProxy;
            ShowDropDownArrow = false;

            AppToolStripMenuItem proxySettingsMenu = new AppToolStripMenuItem{Text = FormStrings.proxySettings + @" ..."};
            proxySettingsMenu.MenuClickEvent += (s, e) => AppProcedures.OpenOptions(4);
            DropDownItems.Add(proxySettingsMenu);

            AppToolStripMenuItem useProxyMenuItem = new AppToolStripMenuItem { Text = FormStrings.useProxy };
            useProxyMenuItem.MenuClickEvent += (s, e) => ApplicationSettings.ProxyEnabled = !ApplicationSettings.ProxyEnabled;
            DropDownItems.Add(useProxyMenuItem);

            // With no address (empty or whitespace) the toggle is disabled and shown unchecked,
            // even if ProxyEnabled is true; with an address, the check mark mirrors ProxyEnabled.
            DropDownOpening += (s, e) =>
                                   {
                                       bool proxyAddressDefined = !string.IsNullOrWhiteSpace(ApplicationSettings.ProxyAddress);
                                       useProxyMenuItem.Enabled = proxyAddressDefined;
                                       useProxyMenuItem.Checked = proxyAddressDefined && ApplicationSettings.ProxyEnabled;
                                   };
        }
    }
}
