/*
 * Modal dialog that collects one URL. The OK button is enabled only while the trimmed text is
 * non-empty. On OK, the text is trimmed, given a scheme and validated: invalid input shows an
 * error and keeps the dialog open, while valid input closes it with OK.
 */
using System;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Texts;

namespace HttpMaster.Windows;

public partial class UrlForm : BaseModalForm
{
	private string _url;

	public UrlForm()
	{
		InitializeComponent();
	}

	public string SpecifiedUrl
	{
		// Returns null until OK accepts a valid URL, because only OkClick assigns _url.
		get => _url;
		// Only pre-fills the text box, so reading the property right after setting it still
		// returns the old value.
		set => urlTextBox.Text = value;
	}

	#region Protected Methods

	protected override void OkClick()
	{
		_url = urlTextBox.Text.Trim();
		_url = UrlUtils.PrependUrlScheme(_url);

		if (!UrlUtils.IsValidUrl(_url))
		{
			MessageBox.Show(Messages.specifiedDataIsInvalid, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		else
		{
			DialogResult = DialogResult.OK;
		}
	}

	#endregion

	#region Private Methods

	private void executionOrderTextBox_TextChanged(object sender, EventArgs e)
	{
		okButton.Enabled = !string.IsNullOrEmpty(urlTextBox.Text.Trim());
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	#endregion
}
