/*
 * A button that, when its control is created, sets its tooltip to the manage-list text and its
 * image to "manageList" through the base helpers.
 */
using HttpMaster.Texts;

namespace HttpMaster.Windows.Components;

internal class AppListButton : BaseButton
{
    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        SetToolTip(FormStrings.manageListButton);
        SetButtonImage("manageList");
    }
}
