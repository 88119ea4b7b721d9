/*
 * Shows error text in a read-only, scrollable multiline text box inside a fixed-size modal dialog;
 * callers construct it, then assign ErrorText.
 */
using System.Drawing;

namespace HttpMaster.Windows
{
	public class ErrorForm : BasePassiveModalForm
	{
		private System.ComponentModel.IContainer components;
		private Components.ThemedTextBox errorTextBox;

		public ErrorForm()
		{
			InitializeComponent();

			// This must follow InitializeComponent, which creates errorTextBox.
			errorTextBox.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
		}

		/// <summary>
		/// Write-only: the text cannot be read back through this property.
		/// </summary>
		public string ErrorText
		{
			set
			{
				errorTextBox.Text = value;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.errorTextBox = new Components.ThemedTextBox();
			this.topPanel.SuspendLayout();
			this.bottomPanel2.SuspendLayout();
			this.middlePanel.SuspendLayout();
			this.controlGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(675, 0);
			this.okButton.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.okButton.Text = "";
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(710, 0);
			this.cancelButton.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.cancelButton.Size = new System.Drawing.Size(88, 29);
			// 
			// topPanel
			// 
			this.topPanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.topPanel.Size = new System.Drawing.Size(810, 40);
			// 
			// bottomPanel2
			// 
			this.bottomPanel2.Location = new System.Drawing.Point(0, 506);
			this.bottomPanel2.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
			this.bottomPanel2.Size = new System.Drawing.Size(810, 29);
			// 
			// middlePanel
			// 
			this.middlePanel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
			this.middlePanel.Size = new System.Drawing.Size(810, 454);
			// 
			// controlGroupBox
			// 
			this.controlGroupBox.Controls.Add(this.errorTextBox);
			this.controlGroupBox.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
			this.controlGroupBox.Padding = new System.Windows.Forms.Padding(6, 3, 6, 3);
			this.controlGroupBox.Size = new System.Drawing.Size(810, 454);
			// 
			// bottomPanel1
			// 
			this.bottomPanel1.Location = new System.Drawing.Point(0, 494);
			this.bottomPanel1.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
			this.bottomPanel1.Size = new System.Drawing.Size(810, 12);
			// 
			// bottomPanel3
			// 
			this.bottomPanel3.Location = new System.Drawing.Point(0, 535);
			this.bottomPanel3.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
			this.bottomPanel3.Size = new System.Drawing.Size(810, 12);
			// 
			// buttonPanel2
			// 
			this.buttonPanel2.Location = new System.Drawing.Point(704, 0);
			this.buttonPanel2.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			// 
			// buttonPanel1
			// 
			this.buttonPanel1.Location = new System.Drawing.Point(798, 0);
			this.buttonPanel1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			// 
			// headerLabel
			// 
			this.headerLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.headerLabel.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
			this.headerLabel.Size = new System.Drawing.Size(810, 40);
			// 
			// errorTextBox
			// 
			this.errorTextBox.Location = new System.Drawing.Point(12, 23);
			this.errorTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.errorTextBox.Multiline = true;
			this.errorTextBox.Name = "errorTextBox";
			this.errorTextBox.ReadOnly = true;
			this.errorTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.errorTextBox.Size = new System.Drawing.Size(786, 418);
			this.errorTextBox.TabIndex = 0;
			// 
			// ErrorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			this.ClientSize = new System.Drawing.Size(810, 547);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
			this.Name = "ErrorForm";
			this.Text = "Unexpected Error";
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
