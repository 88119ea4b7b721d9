/*
 * A button that, after base control creation, sets its word-wrap tooltip and its button image.
 */
using HttpMaster.Texts;
using System.Windows.Forms;

namespace HttpMaster.Windows.Components
{
    class WordWrapButton : BaseButton
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            SetToolTip(FormStrings.switchWordWrap);
            SetButtonImage("switchWordWrap");
        }
    }
}
