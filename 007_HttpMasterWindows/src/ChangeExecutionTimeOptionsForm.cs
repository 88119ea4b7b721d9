using System;
using System.Windows.Forms;
using HttpMaster.Texts;

namespace HttpMaster.Windows;

public partial class ChangeExecutionTimeOptionsForm : BaseModalForm
{
	private int _currentExecutionTimeout;

	private double _currentExecutionDelay;

	private double _currentFirstDelay;

	public ChangeExecutionTimeOptionsForm()
	{
		InitializeComponent();
	}

	public int CurrentExecutionTimeout
	{
		get => _currentExecutionTimeout;
		set
		{
			_currentExecutionTimeout = value;
			executionTimeoutTextBox.Text = _currentExecutionTimeout.ToString();
		}
	}

	public double CurrentExecutionDelay
	{
		get => _currentExecutionDelay;
		set
		{
			_currentExecutionDelay = value;
			// Current culture here matches the culture-dependent double.TryParse in OkClick, so
			// "0,5" round-trips under a comma-decimal culture.
			executionDelayTextBox.Text = _currentExecutionDelay.ToString(System.Globalization.CultureInfo.CurrentCulture);
		}
	}

	public double CurrentFirstDelay
	{
		get => _currentFirstDelay;
		set
		{
			_currentFirstDelay = value;
			firstDelayTextBox.Text = _currentFirstDelay.ToString(System.Globalization.CultureInfo.CurrentCulture);
		}
	}

	public bool IsDelayRelevant
	{
		set => executionDelayTextBox.Enabled = value;
	}

	protected override void OkClick()
	{
		bool succeeded = int.TryParse(executionTimeoutTextBox.Text, out int num);
		bool flag = double.TryParse(executionDelayTextBox.Text, out double num2);
		bool flag2 = double.TryParse(firstDelayTextBox.Text, out double num3);
		// Timeout must be a whole number from 1 to 1000000, and both delays from 0 to 1000000. The
		// delay is checked even when its box is disabled.
		if (!succeeded || num < 1 || num > 1000000 || !flag || num2 < 0.0 || num2 > 1000000.0 || !flag2 || num3 < 0.0 || num3 > 1000000.0)
		{
			MessageBox.Show(Messages.invalidSpecifiedValue, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		// The fields are set only after all three values pass, so a rejected entry keeps the
		// previous values. Assigning the fields leaves the text boxes as typed.
		_currentExecutionTimeout = num;
		_currentExecutionDelay = num2;
		_currentFirstDelay = num3;
		DialogResult = DialogResult.OK;
	}

	private void executionTimeoutTextBox_TextChanged(object sender, EventArgs e)
	{
		// All three text boxes share this handler.
		okButton.Enabled = ((Control)sender).Focused && IsDataSpecified;
	}

	private bool IsDataSpecified => !string.IsNullOrEmpty(executionTimeoutTextBox.Text.Trim()) && !string.IsNullOrEmpty(executionDelayTextBox.Text.Trim()) && !string.IsNullOrEmpty(firstDelayTextBox.Text.Trim());
}
