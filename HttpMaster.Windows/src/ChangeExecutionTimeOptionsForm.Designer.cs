using Components = HttpMaster.Windows.Components;

namespace HttpMaster.Windows;

partial class ChangeExecutionTimeOptionsForm
{
	private System.ComponentModel.IContainer components;

	private Components.ThemedTextBox executionTimeoutTextBox;

	private Components.ThemedLabel label1;

	private Components.ThemedTextBox executionDelayTextBox;

	private Components.ThemedLabel label2;

	private Components.ThemedTextBox firstDelayTextBox;

	private Components.ThemedLabel label26;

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
		label1 = new Components.ThemedLabel();
		executionTimeoutTextBox = new Components.ThemedTextBox();
		executionDelayTextBox = new Components.ThemedTextBox();
		label2 = new Components.ThemedLabel();
		label26 = new Components.ThemedLabel();
		firstDelayTextBox = new Components.ThemedTextBox();
		topPanel.SuspendLayout();
		bottomPanel2.SuspendLayout();
		middlePanel.SuspendLayout();
		controlGroupBox.SuspendLayout();
		SuspendLayout();
		okButton.Location = new System.Drawing.Point(292, 0);
		okButton.Size = new System.Drawing.Size(87, 29);
		cancelButton.Location = new System.Drawing.Point(385, 0);
		cancelButton.Size = new System.Drawing.Size(87, 29);
		topPanel.Size = new System.Drawing.Size(484, 40);
		bottomPanel2.Location = new System.Drawing.Point(0, 170);
		bottomPanel2.Size = new System.Drawing.Size(484, 29);
		middlePanel.Size = new System.Drawing.Size(484, 118);
		controlGroupBox.Controls.Add(firstDelayTextBox);
		controlGroupBox.Controls.Add(label26);
		controlGroupBox.Controls.Add(executionDelayTextBox);
		controlGroupBox.Controls.Add(label2);
		controlGroupBox.Controls.Add(executionTimeoutTextBox);
		controlGroupBox.Controls.Add(label1);
		controlGroupBox.Size = new System.Drawing.Size(484, 118);
		bottomPanel1.Location = new System.Drawing.Point(0, 158);
		bottomPanel1.Size = new System.Drawing.Size(484, 12);
		bottomPanel3.Location = new System.Drawing.Point(0, 199);
		bottomPanel3.Size = new System.Drawing.Size(484, 12);
		buttonPanel2.Location = new System.Drawing.Point(379, 0);
		buttonPanel1.Location = new System.Drawing.Point(472, 0);
		headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
		headerLabel.Size = new System.Drawing.Size(484, 40);
		headerLabel.TabIndex = 3;
		label1.AutoSize = true;
		label1.Location = new System.Drawing.Point(12, 26);
		label1.Name = "label1";
		label1.Size = new System.Drawing.Size(204, 15);
		label1.TabIndex = 0;
		label1.Text = "Execution timeout value (in seconds):";
		executionTimeoutTextBox.Location = new System.Drawing.Point(372, 23);
		executionTimeoutTextBox.MaxLength = 7;
		executionTimeoutTextBox.Name = "executionTimeoutTextBox";
		executionTimeoutTextBox.Size = new System.Drawing.Size(100, 23);
		executionTimeoutTextBox.TabIndex = 0;
		executionTimeoutTextBox.TextChanged += new System.EventHandler(executionTimeoutTextBox_TextChanged);
		executionDelayTextBox.Location = new System.Drawing.Point(372, 52);
		executionDelayTextBox.MaxLength = 7;
		executionDelayTextBox.Name = "executionDelayTextBox";
		executionDelayTextBox.Size = new System.Drawing.Size(100, 23);
		executionDelayTextBox.TabIndex = 1;
		executionDelayTextBox.TextChanged += new System.EventHandler(executionTimeoutTextBox_TextChanged);
		label2.AutoSize = true;
		label2.Location = new System.Drawing.Point(12, 55);
		label2.Name = "label2";
		label2.Size = new System.Drawing.Size(319, 15);
		label2.TabIndex = 2;
		label2.Text = "Time delay between two consecutive requests (in seconds):";
		label26.AutoSize = true;
		label26.Location = new System.Drawing.Point(12, 84);
		label26.Name = "label26";
		label26.Size = new System.Drawing.Size(238, 15);
		label26.TabIndex = 38;
		label26.Text = "Time delay for the first request (in seconds):";
		firstDelayTextBox.Location = new System.Drawing.Point(372, 81);
		firstDelayTextBox.MaxLength = 7;
		firstDelayTextBox.Name = "firstDelayTextBox";
		firstDelayTextBox.Size = new System.Drawing.Size(100, 23);
		firstDelayTextBox.TabIndex = 2;
		firstDelayTextBox.TextChanged += new System.EventHandler(executionTimeoutTextBox_TextChanged);
		AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
		ClientSize = new System.Drawing.Size(484, 211);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		Name = "ChangeExecutionTimeOptionsForm";
		Text = "Change Execution Timeout and Delay";
		topPanel.ResumeLayout(false);
		bottomPanel2.ResumeLayout(false);
		middlePanel.ResumeLayout(false);
		controlGroupBox.ResumeLayout(false);
		controlGroupBox.PerformLayout();
		ResumeLayout(false);
	}
}
