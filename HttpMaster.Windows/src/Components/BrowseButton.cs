/*
 * BaseButton that, once created, shows the browse tooltip and the "browseFiles" icon.
 */
using HttpMaster.Texts;

namespace HttpMaster.Windows.Components;

internal class BrowseButton : BaseButton
{
    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        SetToolTip(FormStrings.browse);
        SetButtonImage("browseFiles");
    }
}
