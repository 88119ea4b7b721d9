/*
 * Edits a list of strings as the lines of a multi-line text box in a modal dialog. The caller
 * fills ListValues and calls FillData to copy the entries into the box. An action button converts
 * text in the same box. On OK, OkClick rebuilds ListValues from the box's non-blank lines and
 * closes the dialog with an OK result.
 */
namespace HttpMaster.Windows
{
    using Components;
    using Other;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog for editing a list of values, one per line. Set ListValues and call FillData before
    /// showing it; after OK, ListValues holds the edited list.
    /// </summary>
    public class ManageListForm : BaseModalForm
    {
        private Container components = null;
        private TextBox listValuesTextBox;
        private AppActionButton listValuesActionButton;

        /// <summary>
        /// Null until the caller sets it; FillData only reads it, and OkClick overwrites it.
        /// </summary>
        public List<string> ListValues { get; set; }

        /// <summary>
        /// Write-only; the value goes straight to the action button and is not kept by the form.
        /// </summary>
        public string RequestEncoding
        {
            set { this.listValuesActionButton.RequestEncoding = value; }
        }

        public ManageListForm()
        {
            this.InitializeComponent();

            // Lines are converted one at a time, so a multi-line selection keeps one result per
            // line.
            this.listValuesActionButton.ActionTextBox = this.listValuesTextBox;
            this.listValuesActionButton.IgnoreLineBreaks = true;

            // Called after the target box and line mode are assigned.
            this.listValuesActionButton.CreateActions();
        }

        public void FillData()
        {
            // A null list leaves the text box as designed rather than clearing it.
            if (this.ListValues == null)
            {
                return;
            }

            // Each entry becomes one line, replacing whatever the box held.
            this.listValuesTextBox.Lines = this.ListValues.ToArray();
        }

        protected override void OkClick()
        {
            // Replaces the list rather than editing it. Blank lines are dropped and the rest are
            // trimmed, so "  a ", "", " b" gives ["a", "b"].
            this.ListValues = new List<string>();

            foreach (var element in this.listValuesTextBox.Lines)
            {
                if (!string.IsNullOrWhiteSpace(element))
                {
                    this.ListValues.Add(element.Trim());
                }
            }

            // Setting DialogResult on a modal form closes it and returns OK to the caller of
            // ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void listValuesTextBox_TextChanged(object sender, EventArgs e)
        {
            // Only typing enables OK; filling the box in code while it lacks focus does not.
            if (this.listValuesTextBox.Focused)
            {
                this.okButton.Enabled = true;
            }
        }

        private void ManageListForm_Load(object sender, EventArgs e)
        {
            this.listValuesTextBox.Focus();
            // Clears any selection left by focusing, so the first keystroke does not overwrite the
            // whole list.
            this.listValuesTextBox.SelectionLength = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resizes the inherited panels and buttons and places the text box and action button in
        /// controlGroupBox. Layout stays suspended until the end, so it is applied once. The
        /// TextChanged and Load handlers are also attached here.
        /// </summary>
        private void InitializeComponent()
        {
            var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ManageListForm));
            this.listValuesTextBox = new System.Windows.Forms.TextBox();
            this.listValuesActionButton = new HttpMaster.Windows.Components.AppActionButton();
            this.topPanel.SuspendLayout();
            this.bottomPanel2.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.controlGroupBox.SuspendLayout();
            this.SuspendLayout();

            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 1;

            this.cancelButton.Location = new System.Drawing.Point(699, 0);
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 2;

            this.headerLabel.Size = new System.Drawing.Size(784, 35);

            this.topPanel.Size = new System.Drawing.Size(784, 35);

            this.bottomPanel2.Location = new System.Drawing.Point(0, 326);
            this.bottomPanel2.Size = new System.Drawing.Size(784, 25);

            this.middlePanel.Size = new System.Drawing.Size(784, 281);

            this.controlGroupBox.Controls.Add(this.listValuesActionButton);
            this.controlGroupBox.Controls.Add(this.listValuesTextBox);
            this.controlGroupBox.Size = new System.Drawing.Size(784, 281);

            this.bottomPanel1.Location = new System.Drawing.Point(0, 316);
            this.bottomPanel1.Size = new System.Drawing.Size(784, 10);

            this.bottomPanel3.Location = new System.Drawing.Point(0, 351);
            this.bottomPanel3.Size = new System.Drawing.Size(784, 10);

            this.buttonPanel2.Location = new System.Drawing.Point(694, 0);
            this.buttonPanel1.Location = new System.Drawing.Point(774, 0);

            this.listValuesTextBox.AcceptsReturn = true;
            this.listValuesTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listValuesTextBox.Location = new System.Drawing.Point(8, 16);
            this.listValuesTextBox.Multiline = true;
            this.listValuesTextBox.Name = "listValuesTextBox";
            this.listValuesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.listValuesTextBox.Size = new System.Drawing.Size(743, 255);
            this.listValuesTextBox.TabIndex = 0;
            this.listValuesTextBox.WordWrap = false;
            this.listValuesTextBox.TextChanged += new System.EventHandler(this.listValuesTextBox_TextChanged);

            this.listValuesActionButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.listValuesActionButton.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("listValuesActionButton.Image")));
            this.listValuesActionButton.Location = new System.Drawing.Point(755, 16);
            this.listValuesActionButton.Name = "listValuesActionButton";
            this.listValuesActionButton.Size = new System.Drawing.Size(23, 22);
            this.listValuesActionButton.TabIndex = 1;
            this.listValuesActionButton.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 361);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ManageListForm";
            this.Text = "Manage List";
            this.Load += new System.EventHandler(this.ManageListForm_Load);

            this.topPanel.ResumeLayout(false);
            this.bottomPanel2.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.controlGroupBox.ResumeLayout(false);
            this.controlGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
