/*
 * Wraps one text box beside a help button; Function returns the text trimmed, and OnChange fires
 * only for edits made while the box has focus, so setting Function from code does not raise it.
 */
using System;

namespace HttpMaster.Windows.Controls
{
	public partial class FunctionControl : HttpMaster.Windows.Components.ThemedUserControl
	{
        public FunctionControl()
		{
			InitializeComponent();
		}

        public event EventHandler OnChange;

        public string Function
        {
            get { return functionTextBox.Text.Trim(); }
            set { functionTextBox.Text = value; }
        }

        private void functionTextBox_TextChanged(object sender, EventArgs e)
        {
            if (functionTextBox.Focused)
            {
                OnChange?.Invoke(sender, new EventArgs());
            }
        }
	}
}
