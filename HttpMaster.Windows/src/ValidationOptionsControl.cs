/*
 * Group box holding a single "Match case" checkbox for validation runs. MatchCase reads and sets
 * the checkbox. OptionChange is raised from CheckedChanged only while the checkbox has focus, so
 * user clicks notify listeners, and assigning MatchCase from code usually does not.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Run validations options control
    /// </summary>
    public class ValidationOptionsControl : UserControl
    {
        /// <summary>
        /// Occurs, when option was changed
        /// </summary>
        public event EventHandler OptionChange;

        /// <summary>
        /// Control determines options for run validation
        /// </summary>
        public ValidationOptionsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Should validation compare with case sensitive
        /// </summary>
        public bool MatchCase
        {
            get
            {
                return validationMatchCaseCheckbox.Checked;
            }
            set
            {
                validationMatchCaseCheckbox.Checked = value;
            }
        }

        /// <summary>
        /// The Focused test keeps code that loads settings into MatchCase from raising
        /// OptionChange. The event carries fresh empty EventArgs, with the checkbox as sender.
        /// </summary>
        private void validationMatchCaseCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (validationMatchCaseCheckbox.Focused && (OptionChange != null))
            {
                OptionChange(sender, new EventArgs());
            }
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

        private GroupBox validationOptionsGroupBox;
        private CheckBox validationMatchCaseCheckbox;

        private void InitializeComponent()
        {
            this.validationOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.validationMatchCaseCheckbox = new System.Windows.Forms.CheckBox();
            this.validationOptionsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // validationOptionsGroupBox
            // 
            this.validationOptionsGroupBox.Controls.Add(this.validationMatchCaseCheckbox);
            this.validationOptionsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.validationOptionsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.validationOptionsGroupBox.Name = "validationOptionsGroupBox";
            this.validationOptionsGroupBox.Size = new System.Drawing.Size(500, 39);
            this.validationOptionsGroupBox.TabIndex = 3;
            this.validationOptionsGroupBox.TabStop = false;
            this.validationOptionsGroupBox.Text = "Additional options";
            // 
            // validationMatchCaseCheckbox
            // 
            this.validationMatchCaseCheckbox.AutoSize = true;
            this.validationMatchCaseCheckbox.Location = new System.Drawing.Point(6, 16);
            this.validationMatchCaseCheckbox.Name = "validationMatchCaseCheckbox";
            this.validationMatchCaseCheckbox.Size = new System.Drawing.Size(82, 17);
            this.validationMatchCaseCheckbox.TabIndex = 0;
            this.validationMatchCaseCheckbox.Text = "Match case";
            this.validationMatchCaseCheckbox.UseVisualStyleBackColor = true;
            this.validationMatchCaseCheckbox.CheckedChanged += new System.EventHandler(this.validationMatchCaseCheckbox_CheckedChanged);
            // 
            // ValidationOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.validationOptionsGroupBox);
            this.Name = "ValidationOptionsControl";
            this.Size = new System.Drawing.Size(500, 39);
            this.validationOptionsGroupBox.ResumeLayout(false);
            this.validationOptionsGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
