/*
 * Lays out one labelled field per fixed row, with two check boxes on a row below them. Each field
 * is exposed as a property that reads and writes the control itself, so the caller loads a
 * project's values by setting the properties and saves them by reading them back. Text fields and
 * check boxes report edits through Field_Changed, which tests focus. The combo box also reports
 * edits through SelectionChangeCommitted, which raises Change directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;

namespace HttpMaster.Windows.Controls
{
    /// <summary>
    /// Editor for the OAuth authorization data of a project: the addresses, the client, and how the
    /// client credentials are sent. Change is raised for edits the user makes.
    /// </summary>
    public class AuthorizationDataControl : ThemedUserControl
    {
        /// <summary>
        /// Fields start 160 px from the left, beside their labels, and each row is 25 px tall. For
        /// example, row 4 (Client secret) puts its label at y 103 and its field at y 100.
        /// </summary>
        private const int LabelWidth = 160;
        private const int RowHeight = 25;

        private readonly ThemedTextBox authorizationUrlTextBox = new();
        private readonly ThemedTextBox authorizationScopeTextBox = new();
        private readonly ThemedTextBox authorizationRedirectUrlTextBox = new();
        private readonly ThemedTextBox authorizationClientIdTextBox = new();
        /// <summary>
        /// The secret is masked on screen only, and the property still returns the plain text.
        /// </summary>
        private readonly ThemedTextBox authorizationClientSecretTextBox = new() { UseSystemPasswordChar = true };
        private readonly ThemedTextBox authorizationExchangeUrlTextBox = new();
        private readonly ThemedComboBox clientAuthenticationMethodComboBox = new() { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ThemedCheckBox validateStateCheckBox = new() { AutoSize = true, Text = "Validate state" };
        private readonly ThemedCheckBox usePkceCheckBox = new() { AutoSize = true, Text = "Use PKCE" };

        public event EventHandler Change;

        public AuthorizationDataControl()
        {
            // Must come before the AddField calls, because each field's width is taken from Width:
            // 997 - 160 = 837 px.
            Size = new Size(997, 235);
            AddField(FormStrings.authorizationUrl, authorizationUrlTextBox, 0);
            AddField("Scope", authorizationScopeTextBox, 1);
            AddField(FormStrings.redirectUrl, authorizationRedirectUrlTextBox, 2);
            AddField("Client ID", authorizationClientIdTextBox, 3);
            AddField("Client secret", authorizationClientSecretTextBox, 4);
            AddField(FormStrings.exchangeCodeAccessTokenUrl, authorizationExchangeUrlTextBox, 5);
            AddField("Client authentication", clientAuthenticationMethodComboBox, 6);

            // The check boxes share row 7, below rows 0 to 6 used by the fields: y = 7 * 25 + 3 =
            // 178. PKCE sits 200 px further right, at x 360.
            validateStateCheckBox.Location = new Point(LabelWidth, 7 * RowHeight + 3);
            validateStateCheckBox.CheckedChanged += Field_Changed;
            Controls.Add(validateStateCheckBox);
            usePkceCheckBox.Location = new Point(LabelWidth + 200, 7 * RowHeight + 3);
            usePkceCheckBox.CheckedChanged += Field_Changed;
            Controls.Add(usePkceCheckBox);

            // Id 0 sends the client credentials in a header and Id 1 sends them in the body.
            // AuthorizationClientAuthenticationMethod reads and writes these Ids.
            clientAuthenticationMethodComboBox.DataSource = new List<ClientAuthenticationMethod>
            {
                new() { Id = 0, Name = FormStrings.clientCredentialsHeader },
                new() { Id = 1, Name = FormStrings.clientCredentialsBody }
            };
            // nameof keeps the member names in step with ClientAuthenticationMethod if its
            // properties are renamed.
            clientAuthenticationMethodComboBox.ValueMember = nameof(ClientAuthenticationMethod.Id);
            clientAuthenticationMethodComboBox.DisplayMember = nameof(ClientAuthenticationMethod.Name);
            // Mono raises no TextChanged as a drop-down list's choice changes: the user's choice is a change.
            clientAuthenticationMethodComboBox.SelectionChangeCommitted += (_, e) => Change?.Invoke(this, e);
        }

        /// <summary>
        /// These properties keep no copy of their own. The value lives only in the text box, so
        /// reading one returns whatever the user has typed.
        /// </summary>
        public string AuthorizationUrl
        {
            get => authorizationUrlTextBox.Text;
            set => authorizationUrlTextBox.Text = value;
        }

        public string AuthorizationScope
        {
            get => authorizationScopeTextBox.Text;
            set => authorizationScopeTextBox.Text = value;
        }

        public string AuthorizationRedirectUrl
        {
            get => authorizationRedirectUrlTextBox.Text;
            set => authorizationRedirectUrlTextBox.Text = value;
        }

        public string AuthorizationClientId
        {
            get => authorizationClientIdTextBox.Text;
            set => authorizationClientIdTextBox.Text = value;
        }

        public string AuthorizationClientSecret
        {
            get => authorizationClientSecretTextBox.Text;
            set => authorizationClientSecretTextBox.Text = value;
        }

        public string AuthorizationExchangeUrl
        {
            get => authorizationExchangeUrlTextBox.Text;
            set => authorizationExchangeUrlTextBox.Text = value;
        }

        /// <summary>
        /// Stores the selected entry's Id rather than its list position.
        /// </summary>
        public int AuthorizationClientAuthenticationMethod
        {
            // With nothing selected, SelectedValue is null and the getter falls back to 0, the
            // header method.
            get => (int?)clientAuthenticationMethodComboBox.SelectedValue ?? 0;
            set => clientAuthenticationMethodComboBox.SelectedValue = value;
        }

        public bool AuthorizationValidateState
        {
            get => validateStateCheckBox.Checked;
            set => validateStateCheckBox.Checked = value;
        }

        public bool AuthorizationUsePkce
        {
            get => usePkceCheckBox.Checked;
            set => usePkceCheckBox.Checked = value;
        }

        /// <summary>
        /// The label sits 3 px below its field's top so that the two texts line up. The field is
        /// anchored left and right, so it widens with the control. For example, row 2 puts its
        /// label at y 53 and its field at (160, 50), 837 px wide.
        /// </summary>
        private void AddField(string labelText, Control field, int row)
        {
            Controls.Add(new ThemedLabel { AutoSize = true, Location = new Point(0, row * RowHeight + 3), Text = labelText + ":" });
            field.Location = new Point(LabelWidth, row * RowHeight);
            field.Width = Width - LabelWidth;
            field.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // The combo box is also added through this method, so its TextChanged is hooked here
            // as well.
            field.TextChanged += Field_Changed;
            Controls.Add(field);
        }

        /// <summary>
        /// Values set from code leave the fields unfocused and raise nothing.
        /// </summary>
        private void Field_Changed(object sender, EventArgs e)
        {
            // The cast holds because only controls are wired to this handler.
            if (((Control)sender).Focused)
                Change?.Invoke(this, e);
        }
    }
}
