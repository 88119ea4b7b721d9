/*
 * A small button outside the tab order that opens a new HelpForm on each click, with a title and
 * text looked up by HelpId plus a suffix. The form's height is fitted to the measured text. It is
 * centred on the button's screen position and kept inside the summed size of all screens. It
 * closes on a click or when it loses focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Texts;

namespace HttpMaster.Windows
{
    internal class AppHelpButton : Button
    {
        private HelpForm _helpForm;
        private const string HelpTitleToken = "Title";
        private const string HelpHelpToken = "Help";
        private const int BottomFormEdge = 8;
        private const int BottomHelpLabel = 10;

        public AppHelpButton()
        {
            this.Width = 23;
            this.Height = 22;
            this.TabStop = false;
            ToolTip t = new ToolTip();
            t.SetToolTip(this, FormStrings.showInfo);
        }

        [Browsable(true)]
        public string HelpId { get; set; }

        protected override void OnClick(EventArgs e)
        {
            this.ShowHelpForm();
            base.OnClick(e);
        }

        internal void ShowHelpForm()
        {
            this._helpForm = new HelpForm();
            this._helpForm.LostFocus += this.helpForm_LostFocus;
            this._helpForm.Click += this.HelpFormOnClick;

            string helpMessage = TextManager.GetHelpMessage(this.HelpId + HelpHelpToken);
            // Measures the text wrapped at the label width, rounds up and adds BottomHelpLabel;
            // the client height then becomes label top plus this height plus BottomFormEdge.
            int labelHeight = (int)Math.Ceiling(this._helpForm.CreateGraphics().MeasureString(helpMessage, this._helpForm.Font, this._helpForm.HelpLabelWidth).Height) + BottomHelpLabel;
            this._helpForm.HelpLabelHeight = labelHeight;
            this._helpForm.ClientSize = new Size(this._helpForm.ClientSize.Width, this._helpForm.HelpLabelTop + labelHeight + BottomFormEdge);
            // The limits used below are the sums of all screens' widths and heights, not the area
            // of any one screen.
            int allScreensWidth = Screen.AllScreens.Sum(x => x.Bounds.Width);
            int allScreensHeight = Screen.AllScreens.Sum(x => x.Bounds.Height);

            // PointToScreen takes Location as client coordinates, which adds Left a second time,
            // so Left is subtracted to get the button's own screen corner; half the form's size
            // then centres the form on it.
            int inScreenLeft = this.PointToScreen(this.Location).X - this.Left - this._helpForm.Width / 2;
            int inScreenTop = this.PointToScreen(this.Location).Y - this.Top - this._helpForm.Height / 2;
            // Moves one pixel per pass toward the allowed range; e.g. with a summed width of 1920
            // and a form 300 wide, a left of 1700 steps down to 1620, and a left of -40 steps up
            // to 0.
            while (inScreenLeft < 0 || inScreenLeft + this._helpForm.Width > allScreensWidth)
            {
                inScreenLeft = inScreenLeft < 0 ? inScreenLeft + 1 : inScreenLeft - 1;
            }
            while (inScreenTop < 0 || inScreenTop + this._helpForm.Height > allScreensHeight)
            {
                inScreenTop = inScreenTop < 0 ? inScreenTop + 1 : inScreenTop - 1;
            }
            this._helpForm.Top = inScreenTop;
            this._helpForm.Left = inScreenLeft;
            this._helpForm.StartPosition = FormStartPosition.Manual;

            this._helpForm.Title = TextManager.GetHelpMessage(this.HelpId + HelpTitleToken);
            this._helpForm.Help = helpMessage;
            this._helpForm.Show();
        }

        /// <summary>
        /// Each click makes a new form, so both handlers close whichever form _helpForm holds when
        /// they run.
        /// </summary>
        private void HelpFormOnClick(object sender, EventArgs eventArgs)
        {
            this._helpForm.Close();
        }

        private void helpForm_LostFocus(object sender, EventArgs e)
        {
            this._helpForm.Close();
        }
    }
}
