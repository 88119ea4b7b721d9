using System.Windows.Forms;
using HttpMaster.Windows.Components;

namespace HttpMaster.Windows;

partial class ManageListDataForm
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed;
    /// otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageListDataForm));
            listValuesTextBox = new ActionTextBox();
            listValuesActionButton = new ActionButton();
            topPanel.SuspendLayout();
            bottomPanel2.SuspendLayout();
            middlePanel.SuspendLayout();
            controlGroupBox.SuspendLayout();
            SuspendLayout();
            //
            // okButton
            //
            okButton.Location = new System.Drawing.Point(721, 0);
            okButton.Margin = new Padding(5, 3, 5, 3);
            okButton.Size = new System.Drawing.Size(88, 29);
            //
            // cancelButton
            //
            cancelButton.Location = new System.Drawing.Point(815, 0);
            cancelButton.Margin = new Padding(5, 3, 5, 3);
            cancelButton.Size = new System.Drawing.Size(88, 29);
            //
            // topPanel
            //
            topPanel.Margin = new Padding(5, 3, 5, 3);
            topPanel.Size = new System.Drawing.Size(915, 40);
            //
            // bottomPanel2
            //
            bottomPanel2.Location = new System.Drawing.Point(0, 376);
            bottomPanel2.Margin = new Padding(5, 3, 5, 3);
            bottomPanel2.Size = new System.Drawing.Size(915, 29);
            //
            // middlePanel
            //
            middlePanel.Margin = new Padding(5, 3, 5, 3);
            middlePanel.Size = new System.Drawing.Size(915, 324);
            //
            // controlGroupBox
            //
            controlGroupBox.Controls.Add(listValuesActionButton);
            controlGroupBox.Controls.Add(listValuesTextBox);
            controlGroupBox.Margin = new Padding(5, 3, 5, 3);
            controlGroupBox.Padding = new Padding(5, 3, 5, 3);
            controlGroupBox.Size = new System.Drawing.Size(915, 324);
            //
            // bottomPanel1
            //
            bottomPanel1.Location = new System.Drawing.Point(0, 364);
            bottomPanel1.Margin = new Padding(5, 3, 5, 3);
            bottomPanel1.Size = new System.Drawing.Size(915, 12);
            //
            // bottomPanel3
            //
            bottomPanel3.Location = new System.Drawing.Point(0, 405);
            bottomPanel3.Margin = new Padding(5, 3, 5, 3);
            bottomPanel3.Size = new System.Drawing.Size(915, 12);
            //
            // buttonPanel2
            //
            buttonPanel2.Location = new System.Drawing.Point(809, 0);
            buttonPanel2.Margin = new Padding(5, 3, 5, 3);
            //
            // buttonPanel1
            //
            buttonPanel1.Location = new System.Drawing.Point(903, 0);
            buttonPanel1.Margin = new Padding(5, 3, 5, 3);
            //
            // headerLabel
            //
            headerLabel.Margin = new Padding(5, 0, 5, 0);
            headerLabel.Padding = new Padding(7, 0, 7, 0);
            headerLabel.Size = new System.Drawing.Size(915, 40);
            //
            // listValuesTextBox
            //
            listValuesTextBox.AcceptsReturn = true;
            listValuesTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            listValuesTextBox.Location = new System.Drawing.Point(10, 10);
            listValuesTextBox.Margin = new Padding(4, 3, 4, 3);
            listValuesTextBox.Multiline = true;
            listValuesTextBox.Name = "listValuesTextBox";
            listValuesTextBox.ScrollBars = ScrollBars.Both;
            listValuesTextBox.Size = new System.Drawing.Size(866, 305);
            listValuesTextBox.TabIndex = 0;
            listValuesTextBox.WordWrap = false;
            listValuesTextBox.TextChanged += listValuesTextBox_TextChanged;
            //
            // listValuesActionButton
            //
            listValuesActionButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            listValuesActionButton.BackColor = System.Drawing.Color.Transparent;
            listValuesActionButton.FlatAppearance.BorderSize = 0;
            listValuesActionButton.FlatStyle = FlatStyle.Flat;
            listValuesActionButton.Image = (System.Drawing.Image)resources.GetObject("listValuesActionButton.Image");
            listValuesActionButton.Location = new System.Drawing.Point(881, 10);
            listValuesActionButton.Margin = new Padding(4, 3, 4, 3);
            listValuesActionButton.Name = "listValuesActionButton";
            listValuesActionButton.Size = new System.Drawing.Size(27, 25);
            listValuesActionButton.TabIndex = 1;
            listValuesActionButton.UseVisualStyleBackColor = false;
            //
            // ManageListDataForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            ClientSize = new System.Drawing.Size(915, 417);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Margin = new Padding(5, 3, 5, 3);
            Name = "ManageListDataForm";
            Text = "Manage List";
            Load += ManageListForm_Load;
            topPanel.ResumeLayout(false);
            bottomPanel2.ResumeLayout(false);
            middlePanel.ResumeLayout(false);
            controlGroupBox.ResumeLayout(false);
            controlGroupBox.PerformLayout();
            ResumeLayout(false);

    }
    #region Controls

    private ActionTextBox listValuesTextBox;

    private ActionButton listValuesActionButton;

    #endregion

    #endregion
}
