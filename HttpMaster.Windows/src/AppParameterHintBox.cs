/*
 * A 16x16 picture box showing the dynamic-parameter info icon, with a tooltip that gives the
 * parameter help text under its own title. The tooltip appears after 1 ms and stays up to 30
 * seconds (AutoPopDelay 30000 ms).
 */
using System.Drawing;
using System.Windows.Forms;

using HttpMaster.Texts;
using HttpMaster.Windows.Properties;

namespace HttpMaster.Windows
{
    class AppParameterHintBox : PictureBox
    {
        public AppParameterHintBox()
        {
            Size = new Size(16, 16);
            Image = Resources.DynamicParameterInfo;
            var msg = FormStrings.dynamicParameterToolTipHelp;
            var title = FormStrings.dynamicParameterToolTipTitle;
            var m_ToolTip = new ToolTip
                                {
                                    ToolTipTitle = title,
                                    AutoPopDelay = 30000,
                                    InitialDelay = 1,
                                };
            m_ToolTip.SetToolTip(this, msg);
        }
    }
}
