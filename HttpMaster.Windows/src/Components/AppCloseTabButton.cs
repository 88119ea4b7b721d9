/*
 * A toolbar button that differs from its base only by its localized close-tab tooltip.
 */
namespace HttpMaster.Windows.Components
{
	using HttpMaster.Texts;
	using HttpMaster.Images;

	internal class AppCloseTabButton : AppToolStripButton
	{
		public AppCloseTabButton()
		{
			ToolTipText = FormStrings.closeTabButton;
		}
	}
}
