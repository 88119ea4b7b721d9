/*
 * Collects a username, password and domain for request authentication and exposes each box's text
 * as a property. Any edit in the three boxes recomputes CredentialsSpecified and then raises
 * OnChange.
 */
using HttpMaster.Engine;
using System;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
	public partial class CredentialsControl : UserControl
	{
		public CredentialsControl()
		{
			InitializeComponent();
		}

		public string AuthenticationUserName { get { return authenticationUsernameTextBox.Text; } set { authenticationUsernameTextBox.Text = value; } }

		public string AuthenticationPassword { get { return authenticationPasswordTextBox.Text; } set { authenticationPasswordTextBox.Text = value; } }

		public string AuthenticationDomain { get { return authenticationDomainTextBox.Text; } set { authenticationDomainTextBox.Text = value; } }

		/// <summary>
		/// The public setter lets callers overwrite this flag, but it is recomputed on the next
		/// text change.
		/// </summary>
		public bool CredentialsSpecified { get; set; }

		/// <summary>
		/// All three boxes share this handler, so a password or domain edit also recomputes the
		/// flag, which depends on the username alone. A username of only spaces counts as
		/// unspecified.
		/// </summary>
		private void authenticationUsernameTextBox_TextChanged(object sender, EventArgs e)
		{
			CredentialsSpecified = !string.IsNullOrEmpty(authenticationUsernameTextBox.Text.Trim());

			if (OnChange != null)
			{
				OnChange(sender, new EventArgs());
			}
		}

		public event EventHandler OnChange;

		public void EnableControls()
		{
			SetControlsEnabled(true);
		}

		public void DisableControls()
		{
			SetControlsEnabled(false);
		}

		private void SetControlsEnabled(bool enabled)
		{
			authenticationUsernameTextBox.Enabled = enabled;
			authenticationPasswordTextBox.Enabled = enabled;
			authenticationDomainTextBox.Enabled = enabled;
		}

		public void SetFocus()
		{
			ActiveControl = authenticationUsernameTextBox;
		}
	}
}
