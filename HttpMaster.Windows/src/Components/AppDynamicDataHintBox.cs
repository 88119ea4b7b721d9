/*
 * A picture box that shows an information icon with a help tooltip about dynamic parameters. The
 * tooltip appears after one millisecond and stays for thirty seconds.
 */
namespace HttpMaster.Windows.Components
{
	using System.Windows.Forms;
	using System.Drawing;
	using HttpMaster.Texts;
	using HttpMaster.Images;

	internal class AppDynamicDataHintBox : PictureBox
	{
		public AppDynamicDataHintBox()
		{
			var toolTip = FormStrings.dynamicParameterToolTipHelp;

			var controlToolTip = new ToolTip
			{
				AutoPopDelay = 30000,
				InitialDelay = 1
			};

			controlToolTip.SetToolTip(this, toolTip);
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			Image = Icons.GetImageFromResourceIcon("dynamicDataInfo");
		}
	}
}
