/*
 * Dialog that collects a username, password and optional domain for authorized requests. The three
 * properties read and write the text boxes directly, so callers fill them before showing the form
 * and read them back after it closes with OK. The OK and Cancel buttons, the group box and the
 * header label come from the base form; this form only places and sizes them.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Form with credentials parameters, which could be used with authorized requests
    /// </summary>
    public class CredentialsForm : BaseActiveModalForm
    {
        /// <summary>
        /// Form of credentials
        /// </summary>
        public CredentialsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Value of username
        /// </summary>
        public string AuthenticationUserName
        {
            get
            {
                return authenticationUsernameTextBox.Text;
            }
            set
            {
                authenticationUsernameTextBox.Text = value;
            }
        }

        /// <summary>
        /// Value of password
        /// </summary>
        public string AuthenticationPassword
        {
            get
            {
                return authenticationPasswordTextBox.Text;
            }
            set
            {
                authenticationPasswordTextBox.Text = value;
            }
        }

        /// <summary>
        /// Value of domain
        /// </summary>
        public string AuthenticationDomain
        {
            get
            {
                return authenticationDomainTextBox.Text;
            }
            set
            {
                authenticationDomainTextBox.Text = value;
            }
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
        /// caller.
        /// </summary>
        protected override void OkClick()
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// OK is enabled only while the username has non-whitespace text, so "   " disables it and
        /// " a " enables it.
        /// </summary>
        private void authenticationUsernameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            okButton.Enabled = !string.IsNullOrEmpty(authenticationUsernameTextBox.Text.Trim());
        }

        #region " Designer Code "

        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private Label label3;
        private TextBox authenticationPasswordTextBox;
        private TextBox authenticationUsernameTextBox;
        private Label label4;
        private TextBox authenticationDomainTextBox;
        private Label label1;

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.authenticationPasswordTextBox = new System.Windows.Forms.TextBox();
            this.authenticationUsernameTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.authenticationDomainTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.controlGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(261, 151);
            this.okButton.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(341, 151);
            this.cancelButton.TabIndex = 2;
            // 
            // controlGroupBox
            // 
            this.controlGroupBox.Controls.Add(this.authenticationDomainTextBox);
            this.controlGroupBox.Controls.Add(this.label1);
            this.controlGroupBox.Controls.Add(this.authenticationUsernameTextBox);
            this.controlGroupBox.Controls.Add(this.label4);
            this.controlGroupBox.Controls.Add(this.authenticationPasswordTextBox);
            this.controlGroupBox.Controls.Add(this.label3);
            this.controlGroupBox.Size = new System.Drawing.Size(408, 102);
            this.controlGroupBox.TabIndex = 0;
            // 
            // headerLabel
            // 
            this.headerLabel.Size = new System.Drawing.Size(408, 30);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Password:";
            // 
            // authenticationPasswordTextBox
            // 
            this.authenticationPasswordTextBox.Location = new System.Drawing.Point(109, 45);
            this.authenticationPasswordTextBox.Name = "authenticationPasswordTextBox";
            this.authenticationPasswordTextBox.PasswordChar = '*';
            this.authenticationPasswordTextBox.Size = new System.Drawing.Size(285, 21);
            this.authenticationPasswordTextBox.TabIndex = 1;
            // 
            // authenticationUsernameTextBox
            // 
            this.authenticationUsernameTextBox.Location = new System.Drawing.Point(109, 20);
            this.authenticationUsernameTextBox.Name = "authenticationUsernameTextBox";
            this.authenticationUsernameTextBox.Size = new System.Drawing.Size(285, 21);
            this.authenticationUsernameTextBox.TabIndex = 0;
            this.authenticationUsernameTextBox.TextChanged += new System.EventHandler(this.authenticationUsernameTextBox_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Username:";
            // 
            // authenticationDomainTextBox
            // 
            this.authenticationDomainTextBox.Location = new System.Drawing.Point(109, 70);
            this.authenticationDomainTextBox.Name = "authenticationDomainTextBox";
            this.authenticationDomainTextBox.Size = new System.Drawing.Size(285, 21);
            this.authenticationDomainTextBox.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Domain (optional):";
            // 
            // CredentialsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(424, 182);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "CredentialsForm";
            this.Text = "Credentials";
            this.controlGroupBox.ResumeLayout(false);
            this.controlGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
