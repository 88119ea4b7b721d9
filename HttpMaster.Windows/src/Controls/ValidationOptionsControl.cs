/*
 * Edits a validation value and its options: a multi-line text box with an action button beside it,
 * plus check boxes for match case, per-line validation and regex. Every change handler funnels
 * into matchCaseCheckBox_CheckedChanged, which raises OnChange only when the changed control has
 * focus, so values set through the properties stay silent. The regex option is shown only while
 * per-line validation is checked.
 */
using HttpMaster.Windows.Components;
using System;
using System.Windows.Forms;

namespace HttpMaster.Windows.Controls
{
    public class ValidationOptionsControl : ThemedUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private ThemedCheckBox matchCaseCheckbox;
        private ThemedPanel matchCasePanel;

        private ActionTextBox validationValueTextBox;

        private ThemedLabel textValueLabel;

        private ActionButton validationActionButton;

        private ThemedPanel textBoxPanel;
        private ThemedPanel buttonPanel;
        private ThemedPanel labelPanel;
        private ThemedPanel multiValuePanel;
        private ThemedPanel regexPanel;
        private CheckBoxHelpControl multiValueCheckBox;
        private CheckBoxHelpControl regexCheckBox;

        public event EventHandler OnChange;

        public ValidationOptionsControl()
        {
            InitializeComponent();

            // The button is configured and bound to the text box before CreateActions, so the
            // actions are built against this field.
            validationActionButton.IgnoreLineBreaks = true;
            validationActionButton.ActionTextBox = validationValueTextBox;
            validationActionButton.CreateActions();
        }

        public bool MultiValueAvailable
        {
            get { return multiValuePanel.Visible;}
            set { multiValuePanel.Visible = value;}
        }

        public bool ValidateAsRegexAvailable
        {
            get { return regexPanel.Visible;}
            set
            {
                regexPanel.Visible = value;
            }
        }

        public bool MatchCase
        {
            get { return matchCaseCheckbox.Checked;}
            set { matchCaseCheckbox.Checked = value;}
        }

        public bool MultiValue
        {
            get { return multiValueCheckBox.Checked;}
            set { multiValueCheckBox.Checked = value;}
        }

        public bool ValidateAsRegex
        {
            // Regex validation counts only together with per-line validation, so a checked regex
            // box reads as false while per-line validation is off.
            get { return multiValueCheckBox.Checked && regexCheckBox.Checked;}
            set { regexCheckBox.Checked = value;}
        }

        public string TextValue
        {
            get { return validationValueTextBox.Text;}
            set { validationValueTextBox.Text = value;}
        }

        public string TextValueCaption
        {
            set { textValueLabel.Text = value;}
        }

        public string RequestEncoding
        {
            set { validationActionButton.RequestEncoding = value; }
        }

        private void matchCaseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (((Control) sender).Focused)
                OnChange?.Invoke(sender, new EventArgs());
        }

        private void multiValueCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            regexCheckBox.Visible = multiValueCheckBox.Checked;
            // Hands over the help control's ActionControl instead of the event sender, so the
            // focus test runs on that inner control.
            matchCaseCheckBox_CheckedChanged(multiValueCheckBox.ActionControl, e);
        }

        private void regexCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            matchCaseCheckBox_CheckedChanged(regexCheckBox.ActionControl, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Besides the check boxes, the text box's TextChanged is also wired to
        /// matchCaseCheckBox_CheckedChanged, so typing in the focused box raises OnChange.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidationOptionsControl));
            this.matchCaseCheckbox = new HttpMaster.Windows.Components.ThemedCheckBox();
            this.matchCasePanel = new HttpMaster.Windows.Components.ThemedPanel();
            this.validationValueTextBox = new HttpMaster.Windows.Components.ActionTextBox();
            this.textValueLabel = new HttpMaster.Windows.Components.ThemedLabel();
            this.textBoxPanel = new HttpMaster.Windows.Components.ThemedPanel();
            this.buttonPanel = new HttpMaster.Windows.Components.ThemedPanel();
            this.validationActionButton = new HttpMaster.Windows.Components.ActionButton();
            this.labelPanel = new HttpMaster.Windows.Components.ThemedPanel();
            this.multiValuePanel = new HttpMaster.Windows.Components.ThemedPanel();
            this.multiValueCheckBox = new HttpMaster.Windows.Controls.CheckBoxHelpControl();
            this.regexPanel = new HttpMaster.Windows.Components.ThemedPanel();
            this.regexCheckBox = new HttpMaster.Windows.Controls.CheckBoxHelpControl();
            this.matchCasePanel.SuspendLayout();
            this.textBoxPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.labelPanel.SuspendLayout();
            this.multiValuePanel.SuspendLayout();
            this.regexPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // matchCaseCheckbox
            // 
            this.matchCaseCheckbox.AutoSize = true;
            this.matchCaseCheckbox.Location = new System.Drawing.Point(69, 7);
            this.matchCaseCheckbox.Name = "matchCaseCheckbox";
            this.matchCaseCheckbox.Size = new System.Drawing.Size(82, 17);
            this.matchCaseCheckbox.TabIndex = 0;
            this.matchCaseCheckbox.Text = "Match case";
            this.matchCaseCheckbox.UseVisualStyleBackColor = true;
            this.matchCaseCheckbox.CheckedChanged += new System.EventHandler(this.matchCaseCheckBox_CheckedChanged);
            // 
            // matchCasePanel
            // 
            this.matchCasePanel.Controls.Add(this.matchCaseCheckbox);
            this.matchCasePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.matchCasePanel.Location = new System.Drawing.Point(0, 213);
            this.matchCasePanel.Name = "matchCasePanel";
            this.matchCasePanel.Size = new System.Drawing.Size(569, 30);
            this.matchCasePanel.TabIndex = 2;
            // 
            // validationValueTextBox
            // 
            this.validationValueTextBox.AcceptsReturn = true;
            this.validationValueTextBox.AcceptsTab = true;
            this.validationValueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.validationValueTextBox.Location = new System.Drawing.Point(0, 0);
            this.validationValueTextBox.Multiline = true;
            this.validationValueTextBox.Name = "validationValueTextBox";
            this.validationValueTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.validationValueTextBox.Size = new System.Drawing.Size(474, 213);
            this.validationValueTextBox.TabIndex = 0;
            this.validationValueTextBox.WordWrap = false;
            this.validationValueTextBox.TextChanged += new System.EventHandler(this.matchCaseCheckBox_CheckedChanged);
            // 
            // textValueLabel
            // 
            this.textValueLabel.AutoSize = true;
            this.textValueLabel.Location = new System.Drawing.Point(0, 3);
            this.textValueLabel.Name = "textValueLabel";
            this.textValueLabel.Size = new System.Drawing.Size(28, 13);
            this.textValueLabel.TabIndex = 30;
            this.textValueLabel.Text = "XXX";
            // 
            // textBoxPanel
            // 
            this.textBoxPanel.Controls.Add(this.validationValueTextBox);
            this.textBoxPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPanel.Location = new System.Drawing.Point(69, 0);
            this.textBoxPanel.Name = "textBoxPanel";
            this.textBoxPanel.Size = new System.Drawing.Size(474, 213);
            this.textBoxPanel.TabIndex = 0;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.validationActionButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonPanel.Location = new System.Drawing.Point(543, 0);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(26, 213);
            this.buttonPanel.TabIndex = 1;
            // 
            // validationActionButton
            // 
            this.validationActionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.validationActionButton.Image = ((System.Drawing.Image)(resources.GetObject("validationActionButton.Image")));
            this.validationActionButton.Location = new System.Drawing.Point(3, 0);
            this.validationActionButton.Name = "validationActionButton";
            this.validationActionButton.Size = new System.Drawing.Size(23, 22);
            this.validationActionButton.TabIndex = 0;
            this.validationActionButton.UseVisualStyleBackColor = false;
            // 
            // labelPanel
            // 
            this.labelPanel.Controls.Add(this.textValueLabel);
            this.labelPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPanel.Location = new System.Drawing.Point(0, 0);
            this.labelPanel.Name = "labelPanel";
            this.labelPanel.Size = new System.Drawing.Size(69, 213);
            this.labelPanel.TabIndex = 31;
            // 
            // multiValuePanel
            // 
            this.multiValuePanel.Controls.Add(this.multiValueCheckBox);
            this.multiValuePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.multiValuePanel.Location = new System.Drawing.Point(0, 243);
            this.multiValuePanel.Name = "multiValuePanel";
            this.multiValuePanel.Size = new System.Drawing.Size(569, 30);
            this.multiValuePanel.TabIndex = 3;
            // 
            // multiValueCheckBox
            // 
            this.multiValueCheckBox.ActionText = "Validate each value line separately";
            this.multiValueCheckBox.AutoSize = true;
            this.multiValueCheckBox.HelpId = "multiValueValidation";
            this.multiValueCheckBox.Location = new System.Drawing.Point(65, 1);
            this.multiValueCheckBox.Name = "multiValueCheckBox";
            this.multiValueCheckBox.Size = new System.Drawing.Size(227, 28);
            this.multiValueCheckBox.TabIndex = 0;
            this.multiValueCheckBox.CheckedChanged += new System.EventHandler(this.multiValueCheckBox_CheckedChanged);
            // 
            // regexPanel
            // 
            this.regexPanel.Controls.Add(this.regexCheckBox);
            this.regexPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.regexPanel.Location = new System.Drawing.Point(0, 273);
            this.regexPanel.Name = "regexPanel";
            this.regexPanel.Size = new System.Drawing.Size(569, 30);
            this.regexPanel.TabIndex = 4;
            // 
            // regexCheckBox
            // 
            this.regexCheckBox.ActionText = "Validate each value line with regex";
            this.regexCheckBox.AutoSize = true;
            this.regexCheckBox.HelpId = "validateLineWithRegex";
            this.regexCheckBox.Location = new System.Drawing.Point(86, 1);
            this.regexCheckBox.Name = "regexCheckBox";
            this.regexCheckBox.Size = new System.Drawing.Size(225, 28);
            this.regexCheckBox.TabIndex = 0;
            this.regexCheckBox.Visible = false;
            this.regexCheckBox.CheckedChanged += new System.EventHandler(this.regexCheckBox_CheckedChanged);
            // 
            // ValidationOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxPanel);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.labelPanel);
            this.Controls.Add(this.matchCasePanel);
            this.Controls.Add(this.multiValuePanel);
            this.Controls.Add(this.regexPanel);
            this.Name = "ValidationOptionsControl";
            this.Size = new System.Drawing.Size(569, 303);
            this.matchCasePanel.ResumeLayout(false);
            this.matchCasePanel.PerformLayout();
            this.textBoxPanel.ResumeLayout(false);
            this.textBoxPanel.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.labelPanel.ResumeLayout(false);
            this.labelPanel.PerformLayout();
            this.multiValuePanel.ResumeLayout(false);
            this.multiValuePanel.PerformLayout();
            this.regexPanel.ResumeLayout(false);
            this.regexPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
