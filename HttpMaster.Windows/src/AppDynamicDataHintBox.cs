/*
 * A 16x16 picture box that shows the dynamic parameter info image, with a tooltip of dynamic
 * parameter help that appears after 1 ms and stays up for thirty seconds.
 */
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Texts;
using HttpMaster.Windows.Properties;

namespace HttpMaster.Windows
{
  class AppDynamicDataHintBox : PictureBox
  {
    public AppDynamicDataHintBox()
    {
      Size = new Size(16, 16);
      Image = Resources.DynamicParameterInfo;
      var toolTipMessage = FormStrings.dynamicParameterToolTipHelp;
      var toolTip = new ToolTip { AutoPopDelay = 30000, InitialDelay = 1 };
      toolTip.SetToolTip(this, toolTipMessage);
    }
  }
}
