/*
 * Picture box showing an icon, with a tooltip that displays the FormStrings hint text when
 * hovered.
 */
using System.Windows.Forms;
using HttpMaster.Images;
using HttpMaster.Texts;

namespace HttpMaster.Windows.Components
{
    class DynamicDataHintBox: PictureBox
    {
        public DynamicDataHintBox() {
            string hintMessage = FormStrings.dynamicParameterToolTipHelp;
            // InitialDelay of 1 ms makes the hint appear almost at once on hover.
            ToolTip dynamicParameterHintToolTip = new ToolTip {
                AutoPopDelay = 30000, //30 sec
                InitialDelay = 1
            };
            dynamicParameterHintToolTip.SetToolTip(this, hintMessage);
        }

        protected override void OnCreateControl() {
            base.OnCreateControl();
            // Set here rather than in the constructor, so the icon loads only once the control is
            // created.
            Image = Icons.GetImageFromResourceIcon("dynamicDataInfo");
        }
    }
}
