using HttpMaster.Windows.Components;

namespace HttpMaster.Windows;

partial class UrlForm
{
	private  System.ComponentModel.IContainer components = null;
	private ThemedTextBox urlTextBox;
	private void InitializeComponent()
	{
		this.urlTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
		this.topPanel.SuspendLayout();
		this.bottomPanel2.SuspendLayout();
		this.middlePanel.SuspendLayout();
		this.controlGroupBox.SuspendLayout();
		this.SuspendLayout();
		// 
		// okButton
		// 
		this.okButton.Location = new System.Drawing.Point(392, 0);
		this.okButton.Size = new System.Drawing.Size(87, 29);
		// 
		// cancelButton
		// 
		this.cancelButton.Location = new System.Drawing.Point(485, 0);
		this.cancelButton.Size = new System.Drawing.Size(87, 29);
		// 
		// topPanel
		// 
		this.topPanel.Size = new System.Drawing.Size(584, 40);
		// 
		// bottomPanel2
		// 
		this.bottomPanel2.Location = new System.Drawing.Point(0, 110);
		this.bottomPanel2.Size = new System.Drawing.Size(584, 29); 
		// 
		// middlePanel
		// 
		this.middlePanel.Size = new System.Drawing.Size(584, 58);
		// 
		// controlGroupBox
		// 
		this.controlGroupBox.Controls.Add(this.urlTextBox);
		this.controlGroupBox.Size = new System.Drawing.Size(584, 58);
		// 
		// bottomPanel1
		// 
		this.bottomPanel1.Location = new System.Drawing.Point(0, 98);
		this.bottomPanel1.Size = new System.Drawing.Size(584, 12);
		// 
		// bottomPanel3
		// 
		this.bottomPanel3.Location = new System.Drawing.Point(0, 139); 
		this.bottomPanel3.Size = new System.Drawing.Size(584, 12); 
		// 
		// buttonPanel2
		// 
		this.buttonPanel2.Location = new System.Drawing.Point(479, 0);
		// 
		// buttonPanel1
		// 
		this.buttonPanel1.Location = new System.Drawing.Point(572, 0);
		// 
		// headerLabel
		// 
		this.headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
		this.headerLabel.TabIndex = 3;
		this.headerLabel.Size = new System.Drawing.Size(584, 40);
		// 
		// urlTextBox
		// 
		this.urlTextBox.Location = new System.Drawing.Point(12, 23);
		this.urlTextBox.Name = "urlTextBox";
		this.urlTextBox.Size = new System.Drawing.Size(560, 23);
		this.urlTextBox.TabIndex = 0;
		this.urlTextBox.TextChanged += new System.EventHandler(this.executionOrderTextBox_TextChanged);
		// 
		// UrlForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.ClientSize = new System.Drawing.Size(584, 151);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Name = "UrlForm";
		this.Text = "Global URL Data";
		this.topPanel.ResumeLayout(false);
		this.bottomPanel2.ResumeLayout(false);
		this.middlePanel.ResumeLayout(false);
		this.controlGroupBox.ResumeLayout(false);
		this.controlGroupBox.PerformLayout();
		this.ResumeLayout(false);

	}
}
