using HttpMaster.Windows.Components;

namespace HttpMaster.Windows;

partial class ChangeExecutionOrderForm
{
	private System.ComponentModel.IContainer components;

	private ThemedTextBox executionOrderTextBox;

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
		executionOrderTextBox = new ThemedTextBox();
		topPanel.SuspendLayout();
		bottomPanel2.SuspendLayout();
		middlePanel.SuspendLayout();
		controlGroupBox.SuspendLayout();
		SuspendLayout();
		okButton.Location = new System.Drawing.Point(198, 0);
		okButton.Size = new System.Drawing.Size(87, 29);
		cancelButton.Location = new System.Drawing.Point(291, 0);
		cancelButton.Size = new System.Drawing.Size(87, 29);
		headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
		headerLabel.Size = new System.Drawing.Size(390, 40);
		headerLabel.TabIndex = 3;
		topPanel.Size = new System.Drawing.Size(390, 40);
		bottomPanel2.Location = new System.Drawing.Point(0, 110);
		bottomPanel2.Size = new System.Drawing.Size(390, 29);
		middlePanel.Size = new System.Drawing.Size(390, 58);
		controlGroupBox.Controls.Add(executionOrderTextBox);
		controlGroupBox.Size = new System.Drawing.Size(390, 58);
		bottomPanel1.Location = new System.Drawing.Point(0, 98);
		bottomPanel1.Size = new System.Drawing.Size(390, 12);
		bottomPanel3.Location = new System.Drawing.Point(0, 139);
		bottomPanel3.Size = new System.Drawing.Size(390, 12);
		buttonPanel2.Location = new System.Drawing.Point(285, 0);
		buttonPanel1.Location = new System.Drawing.Point(378, 0);
		helpButton.Visible = true;
		executionOrderTextBox.Location = new System.Drawing.Point(12, 23);
		executionOrderTextBox.MaxLength = 7;
		executionOrderTextBox.Name = "executionOrderTextBox";
		executionOrderTextBox.Size = new System.Drawing.Size(365, 23);
		executionOrderTextBox.TabIndex = 0;
		executionOrderTextBox.TextChanged += new System.EventHandler(executionOrderTextBox_TextChanged);
		AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
		ClientSize = new System.Drawing.Size(390, 151);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		Name = "ChangeExecutionOrderForm";
		Text = "Change Execution Order";
		topPanel.ResumeLayout(false);
		bottomPanel2.ResumeLayout(false);
		middlePanel.ResumeLayout(false);
		controlGroupBox.ResumeLayout(false);
		controlGroupBox.PerformLayout();
		ResumeLayout(false);
	}
}
