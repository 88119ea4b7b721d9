/*
 * Modal dialog that collects a trial extension key: typing toggles OK on non-blank text, OK closes
 * with DialogResult.OK, and the caller then reads ExtensionKey. Another button opens a key request
 * page in the default browser.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    public class ExtendTrialForm : BaseModalForm
    {
        private IContainer components;

        public ExtendTrialForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returned untrimmed, exactly as typed.
        /// </summary>
        public string ExtensionKey
        {
            get { return extensionKeyTextBox.Text; }
        }

        /// <summary>
        /// No key check here; only the OK button's enabled state guards it.
        /// </summary>
        protected override void OkClick()
        {
            DialogResult = DialogResult.OK;
        }

        private void extensionKeyTextBox_TextChanged(object sender, EventArgs e)
        {
            // Only user typing toggles OK, and whitespace-only text such as "   " trims to empty
            // and disables it.
            if (extensionKeyTextBox.Focused)
                okButton.Enabled = !string.IsNullOrEmpty(extensionKeyTextBox.Text.Trim());
        }

        private void applyForKeyButton_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.trialkeys.example/contact");
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components before the base form's cleanup.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.extensionKeyTextBox = new System.Windows.Forms.TextBox();
            this.applyForKeyButton = new System.Windows.Forms.Button();
            this.topPanel.SuspendLayout();
            this.bottomPanel2.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.controlGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(319, 0);
            this.okButton.Size = new System.Drawing.Size(75, 25);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(399, 0);
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            // 
            // headerLabel
            // 
            this.headerLabel.Size = new System.Drawing.Size(484, 35);
            this.headerLabel.TabIndex = 3;
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(484, 35);
            // 
            // bottomPanel2
            // 
            this.bottomPanel2.Controls.Add(this.applyForKeyButton);
            this.bottomPanel2.Location = new System.Drawing.Point(0, 96);
            this.bottomPanel2.Size = new System.Drawing.Size(484, 25);
            this.bottomPanel2.Controls.SetChildIndex(this.helpButton, 0);
            this.bottomPanel2.Controls.SetChildIndex(this.buttonPanel1, 0);
            this.bottomPanel2.Controls.SetChildIndex(this.cancelButton, 0);
            this.bottomPanel2.Controls.SetChildIndex(this.buttonPanel2, 0);
            this.bottomPanel2.Controls.SetChildIndex(this.okButton, 0);
            this.bottomPanel2.Controls.SetChildIndex(this.applyForKeyButton, 0);
            // 
            // middlePanel
            // 
            this.middlePanel.Size = new System.Drawing.Size(484, 51);
            // 
            // controlGroupBox
            // 
            this.controlGroupBox.Controls.Add(this.extensionKeyTextBox);
            this.controlGroupBox.Controls.Add(this.label1);
            this.controlGroupBox.Size = new System.Drawing.Size(484, 51);
            // 
            // bottomPanel1
            // 
            this.bottomPanel1.Location = new System.Drawing.Point(0, 86);
            this.bottomPanel1.Size = new System.Drawing.Size(484, 10);
            // 
            // bottomPanel3
            // 
            this.bottomPanel3.Location = new System.Drawing.Point(0, 121);
            this.bottomPanel3.Size = new System.Drawing.Size(484, 10);
            // 
            // buttonPanel2
            // 
            this.buttonPanel2.Location = new System.Drawing.Point(394, 0);
            // 
            // buttonPanel1
            // 
            this.buttonPanel1.Location = new System.Drawing.Point(474, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Trial extension key:";
            // 
            // extensionKeyTextBox
            // 
            this.extensionKeyTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.extensionKeyTextBox.Location = new System.Drawing.Point(129, 20);
            this.extensionKeyTextBox.Name = "extensionKeyTextBox";
            this.extensionKeyTextBox.Size = new System.Drawing.Size(345, 21);
            this.extensionKeyTextBox.TabIndex = 0;
            this.extensionKeyTextBox.TextChanged += new System.EventHandler(this.extensionKeyTextBox_TextChanged);
            // 
            // applyForKeyButton
            // 
            this.applyForKeyButton.Location = new System.Drawing.Point(10, 0);
            this.applyForKeyButton.Name = "applyForKeyButton";
            this.applyForKeyButton.Size = new System.Drawing.Size(175, 25);
            this.applyForKeyButton.TabIndex = 2;
            this.applyForKeyButton.Text = "Apply for Free Extension Key";
            this.applyForKeyButton.UseVisualStyleBackColor = true;
            this.applyForKeyButton.Click += new System.EventHandler(this.applyForKeyButton_Click);
            // 
            // ExtendTrialForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(484, 131);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ExtendTrialForm";
            this.Text = "Extend Trial Period";
            this.topPanel.ResumeLayout(false);
            this.bottomPanel2.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.controlGroupBox.ResumeLayout(false);
            this.controlGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private Label label1;
        private TextBox extensionKeyTextBox;
        private Button applyForKeyButton;

        #endregion
    }
}
