/*
 * Lets the user pick no authentication, the current user's default credentials, or explicit
 * network credentials, and hands the choice back as properties. The mode travels as "Default",
 * "Network" or an empty string, and user name, password and domain pass straight through to the
 * embedded credentials control. The OK button is recomputed whenever a radio button or the
 * credentials change while the sending control has focus.
 */
using System;
using System.Windows.Forms;
using HttpMaster.Windows.Controls;

namespace HttpMaster.Windows;

public partial class AuthenticationForm : BaseModalForm {
    public AuthenticationForm() {
        InitializeComponent();

        // No radio button starts as network, so the credential fields start disabled.
        credentialsControl.DisableControls();
    }

    public bool UseAuthentication {
        get => defaultRadioButton.Checked || networkRadioButton.Checked;
    }

    public string AuthenticationCredentials {
        // Default wins over network; with neither checked the result is empty.
        get =>
            defaultRadioButton.Checked switch {
                true => AuthenticationCredentials = "Default",
                _    => networkRadioButton.Checked switch {
                       true  => AuthenticationCredentials = "Network",
                       false => string.Empty
                   }

            };

        set {
            // Case is ignored, so "network" selects the network button; any other value unchecks
            // both default and network.
            defaultRadioButton.Checked = string.Compare( value, "Default", StringComparison.OrdinalIgnoreCase ) == 0;
            networkRadioButton.Checked = string.Compare( value, "Network", StringComparison.OrdinalIgnoreCase ) == 0;
        }
    }

    /// <summary>
    /// The form has no field for the level: the value passed in is handed back unchanged.
    /// </summary>
    public string ImpersonationLevel { get; set; }

    public string AuthenticationUserName {
        get => credentialsControl.AuthenticationUserName;
        set => credentialsControl.AuthenticationUserName = value;
    }

    public string AuthenticationPassword {
        get => credentialsControl.AuthenticationPassword;

        set => credentialsControl.AuthenticationPassword = value;
    }

    public string AuthenticationDomain {
        get => credentialsControl.AuthenticationDomain;
        set => credentialsControl.AuthenticationDomain = value;
    }

    protected override void OkClick() => DialogResult = DialogResult.OK;

    private void networkRadioButton_CheckedChanged( object sender,
                                                    EventArgs e ) {
        // Fields must be enabled before SetFocus below, since a disabled control cannot take
        // focus.
        if ( networkRadioButton.Checked ) {
            credentialsControl.EnableControls();
        }
        else {
            credentialsControl.DisableControls();
        }

        noRadioButton_CheckedChanged( sender, e );

        if ( networkRadioButton.Checked ) {
            credentialsControl.SetFocus();
        }
    }

    private void noRadioButton_CheckedChanged( object sender,
                                               EventArgs e ) {
        // Wired to both the no and default buttons; the focus check leaves OK untouched when
        // Checked is set from code. Example: network checked without credentials disables OK.
        if ( ( ( Control ) sender ).Focused ) {
            okButton.Enabled = noRadioButton.Checked || defaultRadioButton.Checked || ( networkRadioButton.Checked && credentialsControl.CredentialsSpecified );
        }
    }

    private void credentialsControl_OnChange( object sender,
                                              EventArgs e ) {
        // Reruns the OK rule so typed credentials can enable it.
        if ( ( ( Control ) sender ).Focused ) {
            noRadioButton_CheckedChanged( sender, e );
        }
    }
}
