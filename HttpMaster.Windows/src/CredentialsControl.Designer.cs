namespace HttpMaster.Windows
{
	partial class CredentialsControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.authenticationDomainTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.authenticationUsernameTextBox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.authenticationPasswordTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// authenticationDomainTextBox
			// 
			this.authenticationDomainTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.authenticationDomainTextBox.Location = new System.Drawing.Point(98, 50);
			this.authenticationDomainTextBox.Name = "authenticationDomainTextBox";
			this.authenticationDomainTextBox.Size = new System.Drawing.Size(280, 20);
			this.authenticationDomainTextBox.TabIndex = 2;
			this.authenticationDomainTextBox.TextChanged += new System.EventHandler(this.authenticationUsernameTextBox_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(0, 53);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(92, 13);
			this.label1.TabIndex = 15;
			this.label1.Text = "Domain (optional):";
			// 
			// authenticationUsernameTextBox
			// 
			this.authenticationUsernameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.authenticationUsernameTextBox.Location = new System.Drawing.Point(98, 0);
			this.authenticationUsernameTextBox.Name = "authenticationUsernameTextBox";
			this.authenticationUsernameTextBox.Size = new System.Drawing.Size(280, 20);
			this.authenticationUsernameTextBox.TabIndex = 0;
			this.authenticationUsernameTextBox.TextChanged += new System.EventHandler(this.authenticationUsernameTextBox_TextChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(0, 3);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(58, 13);
			this.label4.TabIndex = 13;
			this.label4.Text = "Username:";
			// 
			// authenticationPasswordTextBox
			// 
			this.authenticationPasswordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.authenticationPasswordTextBox.Location = new System.Drawing.Point(98, 25);
			this.authenticationPasswordTextBox.Name = "authenticationPasswordTextBox";
			this.authenticationPasswordTextBox.PasswordChar = '*';
			this.authenticationPasswordTextBox.Size = new System.Drawing.Size(280, 20);
			this.authenticationPasswordTextBox.TabIndex = 1;
			this.authenticationPasswordTextBox.TextChanged += new System.EventHandler(this.authenticationUsernameTextBox_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(0, 28);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 13);
			this.label3.TabIndex = 14;
			this.label3.Text = "Password:";
			// 
			// CredentialsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.authenticationDomainTextBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.authenticationUsernameTextBox);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.authenticationPasswordTextBox);
			this.Controls.Add(this.label3);
			this.Name = "CredentialsControl";
			this.Size = new System.Drawing.Size(378, 70);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TextBox authenticationDomainTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox authenticationUsernameTextBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox authenticationPasswordTextBox;
		private System.Windows.Forms.Label label3;
	}
}
