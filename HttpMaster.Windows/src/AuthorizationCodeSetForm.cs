/*
 * Lets the user view and edit the project's authorization code, access token and refresh token in
 * three text boxes, and writes the trimmed values back on OK.
 */
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Windows.Components;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Sets the project's OAuth authorization code, access token and refresh token by hand.
    /// </summary>
    public class AuthorizationCodeSetForm : BaseModalForm
    {
        private ThemedTextBox authorizationCodeTextBox;
        private ThemedTextBox accessTokenTextBox;
        private ThemedTextBox refreshTokenTextBox;

        public AuthorizationCodeSetForm()
        {
            InitializeComponent();
        }

        public Project Project { get; set; }

        public void FillData()
        {
            authorizationCodeTextBox.Text = Project.AuthorizationCode;
            accessTokenTextBox.Text = Project.AccessToken;
            refreshTokenTextBox.Text = Project.RefreshToken;
            // OK is enabled even when all fields are empty, so the values can be cleared.
            okButton.Enabled = true;
        }

        protected override void OkClick()
        {
            Project.AuthorizationCode = authorizationCodeTextBox.Text.Trim();
            Project.AccessToken = accessTokenTextBox.Text.Trim();
            Project.RefreshToken = refreshTokenTextBox.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Each label sits 3 pixels lower than its text box, which starts at the given top at x
        /// 160.
        /// </summary>
        private ThemedTextBox AddField(string text, int top)
        {
            controlGroupBox.Controls.Add(new ThemedLabel { AutoSize = true, Location = new System.Drawing.Point(15, top + 3), Text = text });
            var textBox = new ThemedTextBox { Location = new System.Drawing.Point(160, top), Size = new System.Drawing.Size(520, 23) };
            controlGroupBox.Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// The three fields are placed 35 pixels apart, in the order code, access token, refresh
        /// token.
        /// </summary>
        private void InitializeComponent()
        {
            controlGroupBox.SuspendLayout();
            SuspendLayout();
            okButton.Size = new System.Drawing.Size(87, 29);
            cancelButton.Size = new System.Drawing.Size(87, 29);
            authorizationCodeTextBox = AddField("Authorization code", 15);
            accessTokenTextBox = AddField("Access token", 50);
            refreshTokenTextBox = AddField("Refresh token", 85);
            // 
            // AuthorizationCodeSetForm
            // 
            ClientSize = new System.Drawing.Size(720, 260);
            Name = "AuthorizationCodeSetForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "OAuth";
            controlGroupBox.ResumeLayout(false);
            controlGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
