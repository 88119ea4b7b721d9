/*
 * Sets the tooltip and image once the control is created, after base setup.
 */
using HttpMaster.Texts;

namespace HttpMaster.Windows.Components;

internal class UrlBuildButton : BaseButton
{
	/*==//Methods//==*/
	protected override void OnCreateControl()
	{
		base.OnCreateControl();

		SetToolTip(FormStrings.openUrlBuilder);
		SetButtonImage("urlTools");
	}
}
