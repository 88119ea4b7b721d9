using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;

namespace HttpMaster.Windows;

/// <summary>
/// Asks for a new name of an item; an empty name or one of the invalid (already used) names is
/// refused and the dialog stays open.
/// </summary>
public class RenameForm : BaseModalForm
{
    private ThemedLabel nameLabel;
    private ThemedTextBox nameTextBox;

    public RenameForm()
    {
        InitializeComponent();
    }

    public string ItemName { get; set; }

    /// <summary>
    /// Names the new name may not take, compared without regard to case.
    /// </summary>
    public List<string> InvalidNames { get; set; }

    public void FillData()
    {
        nameTextBox.Text = ItemName;
        nameTextBox.SelectAll();
    }

    protected override void OkClick()
    {
        string newName = nameTextBox.Text.Trim();
        // The name is trimmed and compared without regard to case, so " Ab " is refused when "ab"
        // is listed; a null list refuses nothing.
        if (InvalidNames != null && InvalidNames.Contains(newName, StringComparer.CurrentCultureIgnoreCase))
        {
            MessageBox.Show(Messages.requestItemWithNameAlreadyExists, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        ItemName = newName;
        DialogResult = DialogResult.OK;
    }

    private void nameTextBox_TextChanged(object sender, EventArgs e)
    {
        // Blank or whitespace-only text disables OK, so an empty name never reaches OkClick
        // through the button.
        okButton.Enabled = !string.IsNullOrWhiteSpace(nameTextBox.Text);
    }

    private void InitializeComponent()
    {
        nameLabel = new ThemedLabel();
        nameTextBox = new ThemedTextBox();
        topPanel.SuspendLayout();
        bottomPanel2.SuspendLayout();
        middlePanel.SuspendLayout();
        controlGroupBox.SuspendLayout();
        SuspendLayout();
        okButton.Location = new System.Drawing.Point(312, 0);
        okButton.Size = new System.Drawing.Size(88, 29);
        cancelButton.Location = new System.Drawing.Point(406, 0);
        cancelButton.Size = new System.Drawing.Size(88, 29);
        topPanel.Size = new System.Drawing.Size(506, 40);
        bottomPanel2.Size = new System.Drawing.Size(506, 29);
        middlePanel.Size = new System.Drawing.Size(506, 60);
        headerLabel.Size = new System.Drawing.Size(506, 40);
        nameLabel.AutoSize = true;
        nameLabel.Location = new System.Drawing.Point(12, 22);
        nameLabel.Name = "nameLabel";
        nameLabel.Text = FormStrings.nameHeader + ":";
        nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        nameTextBox.Location = new System.Drawing.Point(90, 19);
        nameTextBox.Name = "nameTextBox";
        nameTextBox.Size = new System.Drawing.Size(404, 23);
        nameTextBox.TabIndex = 0;
        nameTextBox.TextChanged += nameTextBox_TextChanged;
        controlGroupBox.Controls.Add(nameLabel);
        controlGroupBox.Controls.Add(nameTextBox);
        controlGroupBox.Size = new System.Drawing.Size(506, 60);
        AcceptButton = okButton;
        AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        ClientSize = new System.Drawing.Size(506, 153);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Name = "RenameForm";
        Text = "Rename";
        topPanel.ResumeLayout(false);
        bottomPanel2.ResumeLayout(false);
        middlePanel.ResumeLayout(false);
        controlGroupBox.ResumeLayout(false);
        controlGroupBox.PerformLayout();
        ResumeLayout(false);
    }
}
