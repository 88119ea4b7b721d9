/*
 * Puts a check box and a help button side by side in one control that grows and shrinks with them.
 * The check box sits at the left edge, centred vertically on the help button, and the button
 * starts at the check box's right edge. Text, checked state and help id go straight to the two
 * inner controls. The check box's CheckedChanged is raised again with this control as the sender.
 */
using System;
using System.Windows.Forms;
using HttpMaster.Windows.Components;

namespace HttpMaster.Windows.Controls
{
    /// <summary>
    /// A check box with a help button right after its text.
    /// </summary>
    public class CheckBoxHelpControl : ThemedUserControl
    {
        private readonly ThemedCheckBox _checkBox = new() { AutoSize = true };
        private readonly AppHelpButton _helpButton = new();

        /// <summary>
        /// Raised with this control as the sender; ActionControl is the check box itself.
        /// </summary>
        public event EventHandler CheckedChanged;

        public CheckBoxHelpControl()
        {
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _checkBox.CheckedChanged += (sender, e) => CheckedChanged?.Invoke(this, e);
            // The check box is AutoSize, so a new ActionText changes its width; re-arranging on
            // every size change keeps the help button right after the text.
            _checkBox.SizeChanged += (sender, e) => ArrangeControls();
            Controls.Add(_checkBox);
            Controls.Add(_helpButton);
            ArrangeControls();
        }

        public string ActionText
        {
            get => _checkBox.Text;
            set => _checkBox.Text = value;
        }

        public CheckBox ActionControl => _checkBox;

        public bool Checked
        {
            get => _checkBox.Checked;
            set => _checkBox.Checked = value;
        }

        public string HelpId
        {
            get => _helpButton.HelpId;
            set => _helpButton.HelpId = value;
        }

        private void ArrangeControls()
        {
            // With a 24-high button and a 17-high check box, y = (24 - 17) / 2 = 3 by integer
            // division.
            _checkBox.Location = new Point(0, (_helpButton.Height - _checkBox.Height) / 2);
            _helpButton.Location = new Point(_checkBox.Right, 0);
        }
    }
}
