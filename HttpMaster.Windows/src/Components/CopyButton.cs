/*
 * BaseButton that only sets its icon to "clone" once created.
 */
namespace HttpMaster.Windows.Components;

internal class CopyButton : BaseButton
{
    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        SetButtonImage("clone");
    }
}
