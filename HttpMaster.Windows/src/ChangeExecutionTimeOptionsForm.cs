/*
 * Edits a timeout and two delays. Callers assign the Current properties, which also fill the text
 * boxes, then show the dialog and read the properties back after OK. OkClick validates all three
 * boxes together and stores them only if every value is in range.
 */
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
			// Formatted with the current culture, the same culture double.TryParse uses in
			// OkClick, so the value round-trips.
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
		// Only enables or disables the delay box; its text is still validated on OK.
		set => executionDelayTextBox.Enabled = value;
	}

	protected override void OkClick()
	{
		bool timeoutParsed = int.TryParse(executionTimeoutTextBox.Text, out int timeout);
		bool delayParsed = double.TryParse(executionDelayTextBox.Text, out double executionDelay);
		bool firstDelayParsed = double.TryParse(firstDelayTextBox.Text, out double firstDelay);
		// The timeout must be an integer from 1 to 1000000, and both delays must be from 0 to
		// 1000000 inclusive, so "0" is rejected as a timeout but accepted as a delay.
		if (!timeoutParsed || timeout < 1 || timeout > 1000000 || !delayParsed || executionDelay < 0.0 || executionDelay > 1000000.0 || !firstDelayParsed || firstDelay < 0.0 || firstDelay > 1000000.0)
		{
			MessageBox.Show(Messages.invalidSpecifiedValue, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		_currentExecutionTimeout = timeout;
		_currentExecutionDelay = executionDelay;
		_currentFirstDelay = firstDelay;
		DialogResult = DialogResult.OK;
	}

	private void executionTimeoutTextBox_TextChanged(object sender, EventArgs e)
	{
		// All three boxes share this handler; OK is enabled only when the change comes from the
		// focused box and no box is blank.
		okButton.Enabled = ((Control)sender).Focused && IsDataSpecified;
	}

	private bool IsDataSpecified => !string.IsNullOrEmpty(executionTimeoutTextBox.Text.Trim()) && !string.IsNullOrEmpty(executionDelayTextBox.Text.Trim()) && !string.IsNullOrEmpty(firstDelayTextBox.Text.Trim());
}
