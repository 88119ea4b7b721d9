namespace HttpMaster.Windows
{
partial class ManageGroupsForm
{
/// <summary>
/// Required designer variable.
/// </summary>
private System.ComponentModel.IContainer components = null;

/// <summary>
/// Clean up any resources being used.
/// </summary>
/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
protected override void Dispose(bool disposing)
{
if (disposing && (components != null)) {
components.Dispose();
}
base.Dispose(disposing);
}

#region Windows Form Designer generated code

/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
           this.topPanel.SuspendLayout();
           this.bottomPanel2.SuspendLayout();
           this.middlePanel.SuspendLayout();
           this.SuspendLayout();
//
// okButton
//
           this.okButton.Location = new System.Drawing.Point(837, 0);
           this.okButton.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.okButton.Size = new System.Drawing.Size(88, 29);
//
// cancelButton
//
           this.cancelButton.Location = new System.Drawing.Point(931, 0);
           this.cancelButton.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.cancelButton.Size = new System.Drawing.Size(88, 29);
//
// topPanel
//
           this.topPanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.topPanel.Size = new System.Drawing.Size(1031, 40);
//
// bottomPanel2
//
           this.bottomPanel2.Location = new System.Drawing.Point(0, 607);
           this.bottomPanel2.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.bottomPanel2.Size = new System.Drawing.Size(1031, 29);
//
// middlePanel
//
           this.middlePanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.middlePanel.Size = new System.Drawing.Size(1031, 555);
//
// controlGroupBox
//
           this.controlGroupBox.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.controlGroupBox.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.controlGroupBox.Size = new System.Drawing.Size(1031, 555);
//
// bottomPanel1
//
           this.bottomPanel1.Location = new System.Drawing.Point(0, 595);
           this.bottomPanel1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.bottomPanel1.Size = new System.Drawing.Size(1031, 12);
//
// bottomPanel3
//
           this.bottomPanel3.Location = new System.Drawing.Point(0, 636);
           this.bottomPanel3.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.bottomPanel3.Size = new System.Drawing.Size(1031, 12);
//
// buttonPanel2
//
           this.buttonPanel2.Location = new System.Drawing.Point(925, 0);
           this.buttonPanel2.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
//
// buttonPanel1
//
           this.buttonPanel1.Location = new System.Drawing.Point(1019, 0);
           this.buttonPanel1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
//
// helpButton
//
           this.helpButton.Visible = true;
//
// headerLabel
//
           this.headerLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
           this.headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
           this.headerLabel.Size = new System.Drawing.Size(1031, 40);
//
// ManageGroupsForm
//
           this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
           this.ClientSize = new System.Drawing.Size(1031, 648);
           this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
           this.MaximizeBox = true;
           this.Name = "ManageGroupsForm";
           this.topPanel.ResumeLayout(false);
           this.bottomPanel2.ResumeLayout(false);
           this.middlePanel.ResumeLayout(false);
           this.ResumeLayout(false);

}

#endregion
}
}
