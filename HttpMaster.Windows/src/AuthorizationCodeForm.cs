/*
 * Runs the browser part of the OAuth authorization code flow and then exchanges the code for
 * tokens. Project must be set before FillData is called. FillData makes a fresh state and PKCE
 * verifier when the OAuth data asks for them, and shows the authorization address built from them.
 * Both values are kept in fields until OK. OkClick parses the pasted code or redirect address,
 * checks the state, posts a form-encoded exchange request and writes the code and tokens to the
 * project. A failed check or a failed exchange shows a message and keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
using Newtonsoft.Json.Linq;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Obtains OAuth access data with the authorization code flow of the project's OAuth data: the
    /// user signs in at the authorization address in the browser and pastes back the code (or the
    /// whole address the browser was sent to); OK exchanges the code for the tokens.
    /// </summary>
    public class AuthorizationCodeForm : BaseModalForm
    {
        private ThemedTextBox authorizationAddressTextBox;
        private ThemedButton openBrowserButton;
        private ThemedTextBox codeTextBox;
        private ThemedLabel addressLabel;
        private ThemedLabel codeLabel;
        /// <summary>
        /// Null when state validation is off. Otherwise it holds 32 hex digits, and the pasted
        /// state must match them exactly, case included.
        /// </summary>
        private string _state;
        /// <summary>
        /// Null without PKCE. Otherwise it holds 64 hex digits from two GUIDs, hashed into the
        /// challenge of the address and sent unchanged as code_verifier in the exchange.
        /// </summary>
        private string _codeVerifier;

        public AuthorizationCodeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The project whose OAuth data is used and whose code and tokens are set on OK.
        /// </summary>
        public Project Project { get; set; }

        public void FillData()
        {
            var oauth = Project.ExecutionOauthData;
            _state = oauth.AuthorizationValidateState ? Guid.NewGuid().ToString("N") : null;
            _codeVerifier = oauth.AuthorizationUsePkce ? Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N") : null;
            // Calling FillData again makes a new state and verifier, so an address shown earlier
            // no longer matches what OK checks and sends.
            authorizationAddressTextBox.Text = ComposeAuthorizationAddress(oauth, _state, _codeVerifier);
        }

        /// <summary>
        /// The authorization address with the code request, client, redirect address, scope, state
        /// and PKCE challenge (S256) as query parameters.
        /// </summary>
        internal static string ComposeAuthorizationAddress(ExecutionOauth oauth, string state, string codeVerifier)
        {
            // Client id and redirect address are escaped, and null ones are sent as empty values.
            var parameters = new List<string>
            {
                "response_type=code",
                "client_id=" + Uri.EscapeDataString(oauth.AuthorizationClientId ?? string.Empty),
                "redirect_uri=" + Uri.EscapeDataString(oauth.AuthorizationRedirectUrl ?? string.Empty)
            };
            if (!string.IsNullOrWhiteSpace(oauth.AuthorizationScope))
            {
                parameters.Add("scope=" + Uri.EscapeDataString(oauth.AuthorizationScope));
            }
            // State and challenge contain only hex digits or base64url characters, so they are
            // added without escaping.
            if (state != null)
            {
                parameters.Add("state=" + state);
            }
            if (codeVerifier != null)
            {
                parameters.Add("code_challenge=" + CreateCodeChallenge(codeVerifier));
                parameters.Add("code_challenge_method=S256");
            }

            var address = oauth.AuthorizationUrl ?? string.Empty;
            // An authorization address that already has a query gets the parameters after '&'. For
            // example, 'auth?x=1' becomes 'auth?x=1&response_type=code&...'.
            return address + (address.Contains("?") ? "&" : "?") + string.Join("&", parameters);
        }

        private static string CreateCodeChallenge(string codeVerifier)
        {
            using (var sha256 = SHA256.Create())
            {
                var hash = sha256.ComputeHash(Encoding.ASCII.GetBytes(codeVerifier));
                // Gives base64url without padding. The 32-byte hash encodes to 44 Base64
                // characters ending in one '=', which is trimmed to leave 43, and '+' and '/'
                // become '-' and '_'.
                return Convert.ToBase64String(hash).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            }
        }

        private void openBrowserButton_Click(object sender, EventArgs e)
        {
            AppProcedures.OpenLink(authorizationAddressTextBox.Text);
        }

        private void codeTextBox_TextChanged(object sender, EventArgs e)
        {
            // OK is available only while the box holds some non-blank text.
            okButton.Enabled = !string.IsNullOrWhiteSpace(codeTextBox.Text);
        }

        /// <summary>
        /// Takes the code (and state) from the pasted text, exchanges it at the exchange address and
        /// keeps the tokens of the answer in the project.
        /// </summary>
        protected override void OkClick()
        {
            var oauth = Project.ExecutionOauthData;
            var (code, state) = ParseAuthorizationResponse(codeTextBox.Text.Trim());
            // With state validation on, text that yields no state, such as a bare code, also fails
            // this check.
            if (_state != null && string.CompareOrdinal(state, _state) != 0)
            {
                MessageBox.Show(Messages.authorizationInvalidStateMessage, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var body = new List<string>
            {
                "grant_type=authorization_code",
                "code=" + Uri.EscapeDataString(code),
                "redirect_uri=" + Uri.EscapeDataString(oauth.AuthorizationRedirectUrl ?? string.Empty)
            };
            var headers = new Dictionary<string, string>();
            // The project keeps the client secret encrypted.
            var clientSecret = string.IsNullOrEmpty(oauth.AuthorizationClientSecret) ? string.Empty : EncryptionUtils.Decrypt(oauth.AuthorizationClientSecret);
            // Method 0 sends the escaped client id and secret as HTTP Basic credentials. Every
            // other value puts them in the form body instead.
            if (oauth.AuthorizationClientAuthenticationMethod == 0)
            {
                var credentials = Uri.EscapeDataString(oauth.AuthorizationClientId ?? string.Empty) + ":" + Uri.EscapeDataString(clientSecret);
                headers.Add("Authorization", "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials)));
            }
            else
            {
                body.Add("client_id=" + Uri.EscapeDataString(oauth.AuthorizationClientId ?? string.Empty));
                body.Add("client_secret=" + Uri.EscapeDataString(clientSecret));
            }
            if (_codeVerifier != null)
            {
                body.Add("code_verifier=" + _codeVerifier);
            }

            // A null or malformed exchange address makes the Uri constructor throw. That case is
            // reported here in the same way as a failed call or an answer that is not JSON.
            try
            {
                var urlCaller = new UrlCaller
                {
                    InternetAddress = new Uri(oauth.AuthorizationExchangeUrl),
                    Method = "POST",
                    RequestContent = string.Join("&", body),
                    RequestContentType = "application/x-www-form-urlencoded",
                    RequestEncoding = "utf-8",
                    ResponseEncoding = "utf-8",
                    RequestHeaders = headers,
                    Proxy = AppData.ApplicationSettings.ProxyEnabled ? AppProcedures.CreateProxyObject() : null
                };
                urlCaller.CallUrl();

                // A token missing from the answer is stored as null.
                var tokens = JObject.Parse(urlCaller.ResponseContent);
                Project.AuthorizationCode = code;
                Project.AccessToken = (string)tokens["access_token"];
                Project.RefreshToken = (string)tokens["refresh_token"];
            }
            catch (Exception exception)
            {
                MessageBox.Show(Messages.cannotObtainAccessToken + Environment.NewLine + exception.Message, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The code and state of an address the browser was sent to ("...?code=a&amp;state=b"); text
        /// that is no such address is the code itself.
        /// </summary>
        internal static (string code, string state) ParseAuthorizationResponse(string text)
        {
            // For example, 'cb?code=a1&state=b2' is parsed after the '?' into code a1 and state
            // b2. 'code=a1' without a '?' is parsed whole, and plain 'a1' is returned as the code
            // with no state.
            var queryStart = text.IndexOf('?');
            if (queryStart < 0 && !text.Contains("code="))
            {
                return (text, null);
            }

            var query = HttpUtility.ParseQueryString(queryStart < 0 ? text : text.Substring(queryStart + 1));
            // ParseQueryString decodes percent escapes. A query without a code gives an empty code
            // rather than null.
            return (query["code"] ?? string.Empty, query["state"]);
        }

        private void InitializeComponent()
        {
            addressLabel = new ThemedLabel();
            authorizationAddressTextBox = new ThemedTextBox();
            openBrowserButton = new ThemedButton();
            codeLabel = new ThemedLabel();
            codeTextBox = new ThemedTextBox();
            controlGroupBox.SuspendLayout();
            SuspendLayout();
            okButton.Size = new System.Drawing.Size(87, 29);
            cancelButton.Size = new System.Drawing.Size(87, 29);
            // 
            // addressLabel
            // 
            addressLabel.AutoSize = true;
            addressLabel.Location = new System.Drawing.Point(15, 15);
            addressLabel.Name = "addressLabel";
            addressLabel.Text = "Authorization URL";
            // 
            // authorizationAddressTextBox
            // 
            authorizationAddressTextBox.Location = new System.Drawing.Point(15, 35);
            authorizationAddressTextBox.Name = "authorizationAddressTextBox";
            authorizationAddressTextBox.ReadOnly = true;
            authorizationAddressTextBox.Size = new System.Drawing.Size(560, 23);
            // 
            // openBrowserButton
            // 
            openBrowserButton.Location = new System.Drawing.Point(585, 34);
            openBrowserButton.Name = "openBrowserButton";
            openBrowserButton.Size = new System.Drawing.Size(100, 25);
            openBrowserButton.Text = "Open ...";
            openBrowserButton.Click += new EventHandler(openBrowserButton_Click);
            // 
            // codeLabel
            // 
            codeLabel.AutoSize = true;
            codeLabel.Location = new System.Drawing.Point(15, 75);
            codeLabel.Name = "codeLabel";
            codeLabel.Text = "Authorization code or redirect URL";
            // 
            // codeTextBox
            // 
            codeTextBox.Location = new System.Drawing.Point(15, 95);
            codeTextBox.Name = "codeTextBox";
            codeTextBox.Size = new System.Drawing.Size(670, 23);
            codeTextBox.TextChanged += new EventHandler(codeTextBox_TextChanged);
            // 
            // controlGroupBox
            // 
            controlGroupBox.Controls.Add(addressLabel);
            controlGroupBox.Controls.Add(authorizationAddressTextBox);
            controlGroupBox.Controls.Add(openBrowserButton);
            controlGroupBox.Controls.Add(codeLabel);
            controlGroupBox.Controls.Add(codeTextBox);
            // 
            // AuthorizationCodeForm
            // 
            ClientSize = new System.Drawing.Size(720, 280);
            Name = "AuthorizationCodeForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "OAuth";
            controlGroupBox.ResumeLayout(false);
            controlGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
