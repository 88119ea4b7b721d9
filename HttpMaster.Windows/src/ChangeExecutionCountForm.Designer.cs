using HttpMaster.Windows.Components;

namespace HttpMaster.Windows;

partial class ChangeExecutionCountForm
{
	private System.ComponentModel.IContainer components;

	private ThemedTextBox executionCountTextBox;

	private ThemedRadioButton manualRadioButton;

	private ThemedRadioButton automaticRadioButton;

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
		executionCountTextBox = new ThemedTextBox();
		automaticRadioButton = new ThemedRadioButton();
		manualRadioButton = new ThemedRadioButton();
		topPanel.SuspendLayout();
		bottomPanel2.SuspendLayout();
		middlePanel.SuspendLayout();
		controlGroupBox.SuspendLayout();
		SuspendLayout();
		okButton.Location = new System.Drawing.Point(312, 0);
		okButton.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
		okButton.Size = new System.Drawing.Size(88, 29);
		cancelButton.Location = new System.Drawing.Point(406, 0);
		cancelButton.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
		cancelButton.Size = new System.Drawing.Size(88, 29);
		topPanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
		topPanel.Size = new System.Drawing.Size(506, 40);
		bottomPanel2.Location = new System.Drawing.Point(0, 145);
		bottomPanel2.Size = new System.Drawing.Size(506, 29);
		middlePanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
		middlePanel.Size = new System.Drawing.Size(506, 93);
		controlGroupBox.Controls.Add(manualRadioButton);
		controlGroupBox.Controls.Add(automaticRadioButton);
		controlGroupBox.Controls.Add(executionCountTextBox);
		controlGroupBox.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
		controlGroupBox.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
		controlGroupBox.Size = new System.Drawing.Size(506, 93);
		bottomPanel1.Location = new System.Drawing.Point(0, 133);
		bottomPanel1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
		bottomPanel1.Size = new System.Drawing.Size(506, 12);
		bottomPanel3.Location = new System.Drawing.Point(0, 174);
		bottomPanel3.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
		bottomPanel3.Size = new System.Drawing.Size(506, 12);
		buttonPanel2.Location = new System.Drawing.Point(400, 0);
		buttonPanel2.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
		buttonPanel1.Location = new System.Drawing.Point(494, 0);
		buttonPanel1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
		helpButton.Visible = true;
		headerLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
		headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
		headerLabel.Size = new System.Drawing.Size(506, 40);
		headerLabel.TabIndex = 3;
		executionCountTextBox.Enabled = false;
		executionCountTextBox.Location = new System.Drawing.Point(349, 51);
		executionCountTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		executionCountTextBox.MaxLength = 9;
		executionCountTextBox.Name = "executionCountTextBox";
		executionCountTextBox.Size = new System.Drawing.Size(145, 23);
		executionCountTextBox.TabIndex = 2;
		executionCountTextBox.TextChanged += new System.EventHandler(executionCountTextBox_TextChanged);
		automaticRadioButton.AutoSize = true;
		automaticRadioButton.Location = new System.Drawing.Point(12, 23);
		automaticRadioButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		automaticRadioButton.Name = "automaticRadioButton";
		automaticRadioButton.Size = new System.Drawing.Size(446, 19);
		automaticRadioButton.TabIndex = 0;
		automaticRadioButton.TabStop = true;
		automaticRadioButton.Text = "Automatically determine execution count based on the used project parameters";
		automaticRadioButton.UseVisualStyleBackColor = true;
		automaticRadioButton.CheckedChanged += new System.EventHandler(automaticRadioButton_CheckedChanged);
		manualRadioButton.AutoSize = true;
		manualRadioButton.Location = new System.Drawing.Point(12, 52);
		manualRadioButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
		manualRadioButton.Name = "manualRadioButton";
		manualRadioButton.Size = new System.Drawing.Size(302, 19);
		manualRadioButton.TabIndex = 1;
		manualRadioButton.TabStop = true;
		manualRadioButton.Text = "Manually set execution count to the following value:";
		manualRadioButton.UseVisualStyleBackColor = true;
		manualRadioButton.CheckedChanged += new System.EventHandler(manualRadioButton_CheckedChanged);
		AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
		ClientSize = new System.Drawing.Size(506, 186);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
		Name = "ChangeExecutionCountForm";
		Text = "Change Execution Count";
		Shown += new System.EventHandler(ChangeExecutionCountForm_Shown);
		topPanel.ResumeLayout(false);
		bottomPanel2.ResumeLayout(false);
		middlePanel.ResumeLayout(false);
		controlGroupBox.ResumeLayout(false);
		controlGroupBox.PerformLayout();
		ResumeLayout(false);
	}
}
