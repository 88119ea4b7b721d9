/*
 * Shows a timeout value in a text box and accepts it on OK only if it parses as a whole number
 * from 1 to 1000000. A valid value is stored back in CurrentTimeout. OK stays enabled only while
 * the box has focus and holds non-blank text.
 */
using System;
using System.Windows.Forms;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
#pragma warning disable CS8632

namespace HttpMaster.Windows;

public class ChangeExecutionTimeoutForm : BaseModalForm
{
    private ThemedLabel label1;
    private ThemedTextBox executionTimeoutTextBox;
    private int _currentTimeout;
    private System.ComponentModel.IContainer components = null;

    public ChangeExecutionTimeoutForm()
    {
        InitializeComponent();
    }

    public int CurrentTimeout
    {
        get => _currentTimeout;
        set
        {
            _currentTimeout = value;
            // Setting the value also fills the text box, so set it before showing the dialog.
            executionTimeoutTextBox.Text = _currentTimeout.ToString();
        }
    }

    protected override void OkClick()
    {
        // For example, "0", "abc" and "1000001" are rejected. MaxLength 7 allows 9999999, so the
        // upper bound still needs checking.
        if (!int.TryParse(executionTimeoutTextBox.Text, out int timeout) || timeout < 1 || timeout > 1000000)
        {
            MessageBox.Show(Messages.invalidSpecifiedValue, "HttpMaster", MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            return;
        }

        // Only valid input reaches here. On error the stored value and the dialog result stay
        // unchanged.
        _currentTimeout = timeout;
        DialogResult = DialogResult.OK;
    }

    private void executionTimeoutTextBox_TextChanged(object sender, EventArgs e)
    {
        okButton.Enabled = executionTimeoutTextBox.Focused && !string.IsNullOrEmpty(executionTimeoutTextBox.Text.Trim());
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.label1 = new ThemedLabel();
        this.executionTimeoutTextBox = new ThemedTextBox();
        this.topPanel.SuspendLayout();
        this.bottomPanel2.SuspendLayout();
        this.middlePanel.SuspendLayout();
        this.controlGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(192, 0);
        this.okButton.Size = new System.Drawing.Size(87, 29);
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(285, 0);
        this.cancelButton.Size = new System.Drawing.Size(87, 29);
        // 
        // headerLabel
        // 
        this.headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
        this.headerLabel.Size = new System.Drawing.Size(384, 40);
        this.headerLabel.TabIndex = 3;
        // 
        // topPanel
        // 
        this.topPanel.Size = new System.Drawing.Size(384, 40);
        // 
        // bottomPanel2
        // 
        this.bottomPanel2.Location = new System.Drawing.Point(0, 110);
        this.bottomPanel2.Size = new System.Drawing.Size(384, 29);
        // 
        // middlePanel
        // 
        this.middlePanel.Size = new System.Drawing.Size(384, 58);
        // 
        // controlGroupBox
        // 
        this.controlGroupBox.Controls.Add(this.executionTimeoutTextBox);
        this.controlGroupBox.Controls.Add(this.label1);
        this.controlGroupBox.Size = new System.Drawing.Size(384, 58);
        // 
        // bottomPanel1
        // 
        this.bottomPanel1.Location = new System.Drawing.Point(0, 98);
        this.bottomPanel1.Size = new System.Drawing.Size(384, 12);
        // 
        // bottomPanel3
        // 
        this.bottomPanel3.Location = new System.Drawing.Point(0, 139);
        this.bottomPanel3.Size = new System.Drawing.Size(384, 12);
        // 
        // buttonPanel2
        // 
        this.buttonPanel2.Location = new System.Drawing.Point(279, 0);
        // 
        // buttonPanel1
        // 
        this.buttonPanel1.Location = new System.Drawing.Point(372, 0);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 26);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(205, 15);
        this.label1.TabIndex = 0;
        this.label1.Text = "Execution timeout value (in seconds):";
        // 
        // executionTimeoutTextBox
        // 
        this.executionTimeoutTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.executionTimeoutTextBox.Location = new System.Drawing.Point(246, 23);
        this.executionTimeoutTextBox.MaxLength = 7;
        this.executionTimeoutTextBox.Name = "executionTimeoutTextBox";
        this.executionTimeoutTextBox.Size = new System.Drawing.Size(125, 23);
        this.executionTimeoutTextBox.TabIndex = 0;
        this.executionTimeoutTextBox.TextChanged += new System.EventHandler(this.executionTimeoutTextBox_TextChanged);
        // 
        // ChangeExecutionTimeoutForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.ClientSize = new System.Drawing.Size(384, 151);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Name = "ChangeExecutionTimeoutForm";
        this.Text = "Change Execution Timeout";
        this.topPanel.ResumeLayout(false);
        this.bottomPanel2.ResumeLayout(false);
        this.middlePanel.ResumeLayout(false);
        this.controlGroupBox.ResumeLayout(false);
        this.controlGroupBox.PerformLayout();
        this.ResumeLayout(false);
    }
}
