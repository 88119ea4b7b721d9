/*
 * Dialog that asks for a single global value and, on OK, exposes it trimmed through
 * GlobalUrlValue. The OK button follows the text box content, and no further validation is done
 * before the form reports OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Add new global url form
    /// </summary>
    public class AddGlobalUrlDataForm : BaseModalForm
    {
        private IContainer components;

        private Components.ThemedTextBox globalValueTextBox;
        private Components.ThemedLabel label1;

        public AddGlobalUrlDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Value
        /// </summary>
        public string GlobalUrlValue { get; set; }

        /// <summary>
        /// Ok button click
        /// </summary>
        protected override void OkClick()
        {
            // Leading and trailing whitespace is dropped, and the value is stored without any
            // other check.
            GlobalUrlValue = this.globalValueTextBox.Text.Trim();

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Text changed event
        /// </summary>
        private void globalValueTextBox_TextChanged(object sender, EventArgs e)
        {
            // Only edits made while the box has focus update the OK button, so text set from code
            // while it is unfocused leaves OK as it was; for example, typing three spaces trims to
            // an empty string and disables OK.
            if (this.globalValueTextBox.Focused)
            {
                this.okButton.Enabled = !string.IsNullOrEmpty(this.globalValueTextBox.Text.Trim());
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Initialize form
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Components.ThemedLabel();
            this.globalValueTextBox = new Components.ThemedTextBox();
            this.topPanel.SuspendLayout();
            this.bottomPanel2.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.controlGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(492, 0);
            this.okButton.Size = new System.Drawing.Size(87, 29);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(585, 0);
            this.cancelButton.Size = new System.Drawing.Size(87, 29);
            // 
            // headerLabel
            // 
            this.headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.headerLabel.Size = new System.Drawing.Size(684, 40);
            this.headerLabel.TabIndex = 3;
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(684, 40);
            // 
            // bottomPanel2
            // 
            this.bottomPanel2.Location = new System.Drawing.Point(0, 110);
            this.bottomPanel2.Size = new System.Drawing.Size(684, 29);
            // 
            // middlePanel
            // 
            this.middlePanel.Size = new System.Drawing.Size(684, 58);
            // 
            // controlGroupBox
            // 
            this.controlGroupBox.Controls.Add(this.globalValueTextBox);
            this.controlGroupBox.Controls.Add(this.label1);
            this.controlGroupBox.Size = new System.Drawing.Size(684, 58);
            // 
            // bottomPanel1
            // 
            this.bottomPanel1.Location = new System.Drawing.Point(0, 98);
            this.bottomPanel1.Size = new System.Drawing.Size(684, 12);
            // 
            // bottomPanel3
            // 
            this.bottomPanel3.Location = new System.Drawing.Point(0, 139);
            this.bottomPanel3.Size = new System.Drawing.Size(684, 12);
            // 
            // buttonPanel2
            // 
            this.buttonPanel2.Location = new System.Drawing.Point(579, 0);
            // 
            // buttonPanel1
            // 
            this.buttonPanel1.Location = new System.Drawing.Point(672, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Value:";
            // 
            // globalValueTextBox
            // 
            this.globalValueTextBox.Location = new System.Drawing.Point(69, 23);
            this.globalValueTextBox.Name = "globalValueTextBox";
            this.globalValueTextBox.Size = new System.Drawing.Size(603, 23);
            this.globalValueTextBox.TabIndex = 0;
            this.globalValueTextBox.TextChanged += new System.EventHandler(this.globalValueTextBox_TextChanged);
            // 
            // AddGlobalUrlDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(684, 151);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "AddGlobalUrlDataForm";
            this.Text = "Add New Global Value";
            this.topPanel.ResumeLayout(false);
            this.bottomPanel2.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.controlGroupBox.ResumeLayout(false);
            this.controlGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
