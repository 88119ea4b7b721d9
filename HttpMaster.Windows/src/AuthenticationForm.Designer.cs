namespace HttpMaster.Windows {
    partial class AuthenticationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthenticationForm));
            this.credentialsControl = new HttpMaster.Windows.CredentialsControl();
            this.noRadioButton = new HttpMaster.Windows.Components.ThemedRadioButton();
            this.defaultRadioButton = new HttpMaster.Windows.Components.ThemedRadioButton();
            this.networkRadioButton = new HttpMaster.Windows.Components.ThemedRadioButton();
            this.credentialsPanel = new HttpMaster.Windows.Components.ThemedPanel();
            this.authorizationHeaderHelp = new HttpMaster.Windows.Components.AppHelpButton();
            this.topPanel.SuspendLayout();
            this.bottomPanel2.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.controlGroupBox.SuspendLayout();
            this.credentialsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(305, 0);
            this.okButton.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.okButton.Size = new System.Drawing.Size(88, 29);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(399, 0);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.cancelButton.Size = new System.Drawing.Size(88, 29);
            // 
            // topPanel
            // 
            this.topPanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.topPanel.Size = new System.Drawing.Size(499, 40);
            // 
            // bottomPanel2
            // 
            this.bottomPanel2.Controls.Add(this.authorizationHeaderHelp);
            this.bottomPanel2.Location = new System.Drawing.Point(0, 251);
            this.bottomPanel2.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.bottomPanel2.Size = new System.Drawing.Size(499, 29);
            this.bottomPanel2.Controls.SetChildIndex(this.helpButton, 0);
            this.bottomPanel2.Controls.SetChildIndex(this.buttonPanel1, 0);
            this.bottomPanel2.Controls.SetChildIndex(this.cancelButton, 0);
            this.bottomPanel2.Controls.SetChildIndex(this.buttonPanel2, 0);
            this.bottomPanel2.Controls.SetChildIndex(this.okButton, 0);
            this.bottomPanel2.Controls.SetChildIndex(this.authorizationHeaderHelp, 0);
            // 
            // middlePanel
            // 
            this.middlePanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.middlePanel.Size = new System.Drawing.Size(499, 199);
            // 
            // controlGroupBox
            // 
            this.controlGroupBox.Controls.Add(this.networkRadioButton);
            this.controlGroupBox.Controls.Add(this.defaultRadioButton);
            this.controlGroupBox.Controls.Add(this.noRadioButton);
            this.controlGroupBox.Controls.Add(this.credentialsPanel);
            this.controlGroupBox.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.controlGroupBox.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.controlGroupBox.Size = new System.Drawing.Size(499, 199);
            // 
            // bottomPanel1
            // 
            this.bottomPanel1.Location = new System.Drawing.Point(0, 239);
            this.bottomPanel1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.bottomPanel1.Size = new System.Drawing.Size(499, 12);
            // 
            // bottomPanel3
            // 
            this.bottomPanel3.Location = new System.Drawing.Point(0, 280);
            this.bottomPanel3.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.bottomPanel3.Size = new System.Drawing.Size(499, 12);
            // 
            // buttonPanel2
            // 
            this.buttonPanel2.Location = new System.Drawing.Point(393, 0);
            this.buttonPanel2.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            // 
            // buttonPanel1
            // 
            this.buttonPanel1.Location = new System.Drawing.Point(487, 0);
            this.buttonPanel1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            // 
            // headerLabel
            // 
            this.headerLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.headerLabel.Size = new System.Drawing.Size(499, 40);
            // 
            // credentialsControl
            // 
            this.credentialsControl.AuthenticationDomain = "";
            this.credentialsControl.AuthenticationPassword = "";
            this.credentialsControl.AuthenticationUserName = "";
            this.credentialsControl.CredentialsSpecified = false;
            this.credentialsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.credentialsControl.Location = new System.Drawing.Point(0, 0);
            this.credentialsControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.credentialsControl.Name = "credentialsControl";
            this.credentialsControl.Size = new System.Drawing.Size(460, 87);
            this.credentialsControl.TabIndex = 3;
            this.credentialsControl.OnChange += new System.EventHandler(this.credentialsControl_OnChange);
            // 
            // noRadioButton
            // 
            this.noRadioButton.AutoSize = true;
            this.noRadioButton.Location = new System.Drawing.Point(9, 23);
            this.noRadioButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.noRadioButton.Name = "noRadioButton";
            this.noRadioButton.Size = new System.Drawing.Size(209, 19);
            this.noRadioButton.TabIndex = 0;
            this.noRadioButton.TabStop = true;
            this.noRadioButton.Text = "Do not include authentication data";
            this.noRadioButton.UseVisualStyleBackColor = true;
            this.noRadioButton.CheckedChanged += new System.EventHandler(this.noRadioButton_CheckedChanged);
            // 
            // defaultRadioButton
            // 
            this.defaultRadioButton.AutoSize = true;
            this.defaultRadioButton.Location = new System.Drawing.Point(9, 52);
            this.defaultRadioButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.defaultRadioButton.Name = "defaultRadioButton";
            this.defaultRadioButton.Size = new System.Drawing.Size(364, 19);
            this.defaultRadioButton.TabIndex = 1;
            this.defaultRadioButton.TabStop = true;
            this.defaultRadioButton.Text = "Use default credentials (Windows credentials of the current user)";
            this.defaultRadioButton.UseVisualStyleBackColor = true;
            this.defaultRadioButton.CheckedChanged += new System.EventHandler(this.noRadioButton_CheckedChanged);
            // 
            // networkRadioButton
            // 
            this.networkRadioButton.AutoSize = true;
            this.networkRadioButton.Location = new System.Drawing.Point(9, 81);
            this.networkRadioButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.networkRadioButton.Name = "networkRadioButton";
            this.networkRadioButton.Size = new System.Drawing.Size(177, 19);
            this.networkRadioButton.TabIndex = 2;
            this.networkRadioButton.TabStop = true;
            this.networkRadioButton.Text = "Use the following credentials";
            this.networkRadioButton.UseVisualStyleBackColor = true;
            this.networkRadioButton.CheckedChanged += new System.EventHandler(this.networkRadioButton_CheckedChanged);
            // 
            // credentialsPanel
            // 
            this.credentialsPanel.Controls.Add(this.credentialsControl);
            this.credentialsPanel.Location = new System.Drawing.Point(28, 107);
            this.credentialsPanel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.credentialsPanel.Name = "credentialsPanel";
            this.credentialsPanel.Size = new System.Drawing.Size(460, 87);
            this.credentialsPanel.TabIndex = 4;
            // 
            // authorizationHeaderHelp
            // 
            this.authorizationHeaderHelp.BackColor = System.Drawing.Color.Transparent;
            this.authorizationHeaderHelp.FlatAppearance.BorderSize = 0;
            this.authorizationHeaderHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.authorizationHeaderHelp.HelpId = "authorizationWithHeader";
            this.authorizationHeaderHelp.Image = ((System.Drawing.Image)(resources.GetObject("authorizationHeaderHelp.Image")));
            this.authorizationHeaderHelp.Location = new System.Drawing.Point(12, 1);
            this.authorizationHeaderHelp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.authorizationHeaderHelp.Name = "authorizationHeaderHelp";
            this.authorizationHeaderHelp.Size = new System.Drawing.Size(27, 25);
            this.authorizationHeaderHelp.TabIndex = 34;
            this.authorizationHeaderHelp.TabStop = false;
            this.authorizationHeaderHelp.UseVisualStyleBackColor = false;
            // 
            // AuthenticationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(499, 292);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.Name = "AuthenticationForm";
            this.Text = "Authentication Data";
            this.topPanel.ResumeLayout(false);
            this.bottomPanel2.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.controlGroupBox.ResumeLayout(false);
            this.controlGroupBox.PerformLayout();
            this.credentialsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private HttpMaster.Windows.CredentialsControl credentialsControl;
        private HttpMaster.Windows.Components.ThemedRadioButton noRadioButton;
        private HttpMaster.Windows.Components.ThemedRadioButton networkRadioButton;
        private HttpMaster.Windows.Components.ThemedRadioButton defaultRadioButton;
        private HttpMaster.Windows.Components.ThemedPanel credentialsPanel;
        private HttpMaster.Windows.Components.AppHelpButton authorizationHeaderHelp;
	}
}
