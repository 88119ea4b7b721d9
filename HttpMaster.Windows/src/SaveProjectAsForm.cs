/*
 * Lets the user set a project's name, file encoding, compact output and selected-items-only option
 * before saving it under a new name. The caller sets ProjectName, Encoding, SaveCompact and
 * AreItemsSelected, then calls FillData. It reads the properties back only after the form closes
 * with OK.
 */
using HttpMaster.Windows.Components;
using System.Text;

namespace HttpMaster.Windows;

public partial class SaveProjectAsForm : BaseModalForm
{
    private System.ComponentModel.IContainer components;
    private EncodingComboBox encodingComboBox;
    private ThemedLabel label1;
    private ThemedCheckBox saveCompactCheckBox;
    private ThemedLabel themedLabel2;
    private ThemedTextBox projectNameTextBox;
    private ThemedCheckBox saveSelectedItemsOnlyCheckBox;

    public SaveProjectAsForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Input for FillData. After OK it holds the trimmed text from the name box.
    /// </summary>
    public string ProjectName { get; set; }

    /// <summary>
    /// Holds the value that the encoding combo box uses for SelectedValue.
    /// </summary>
    public string Encoding { get; set; }

    /// <summary>
    /// Input for FillData. After OK it holds the state of the minified-form checkbox.
    /// </summary>
    public bool SaveCompact { get; set; }

    /// <summary>
    /// False until OK. The designer leaves the checkbox unchecked, so the value stays false unless
    /// the user ticks it while it is enabled.
    /// </summary>
    public bool SaveSelectedItemsOnly { get; private set; }

    /// <summary>
    /// Write-only. Passing false disables the selected-items-only checkbox, so the user cannot
    /// change it.
    /// </summary>
    public bool AreItemsSelected
    {
        set
        {
            saveSelectedItemsOnlyCheckBox.Enabled = value;
        }
    }

    public void FillData()
    {
        // The list must be filled before SelectedValue is set, or no entry can match.
        encodingComboBox.FillComboBox();
        projectNameTextBox.Text = ProjectName;
        encodingComboBox.SelectedValue = Encoding;
        saveCompactCheckBox.Checked = SaveCompact;
    }

    protected override void OkClick()
    {
        // Output properties change only when OK is pressed, so a cancel keeps the values passed
        // in.
        ProjectName = projectNameTextBox.Text.Trim();
        // The selected value is stored as a string, the form FillData assigns back to
        // SelectedValue.
        Encoding = encodingComboBox.SelectedValue.ToString();
        SaveCompact = saveCompactCheckBox.Checked;
        SaveSelectedItemsOnly = saveSelectedItemsOnlyCheckBox.Checked;
        DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    private void projectNameTextBox_TextChanged(object sender, System.EventArgs e)
    {
        // Names that are empty or all whitespace block OK, and OkClick trims the rest.
        this.okButton.Enabled = !string.IsNullOrWhiteSpace(projectNameTextBox.Text);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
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
        this.encodingComboBox = new EncodingComboBox();
        this.saveCompactCheckBox = new HttpMaster.Windows.Components.ThemedCheckBox();
        this.label1 = new HttpMaster.Windows.Components.ThemedLabel();
        this.themedLabel2 = new HttpMaster.Windows.Components.ThemedLabel();
        this.projectNameTextBox = new ThemedTextBox();
        this.saveSelectedItemsOnlyCheckBox = new HttpMaster.Windows.Components.ThemedCheckBox();
        this.topPanel.SuspendLayout();
        this.bottomPanel2.SuspendLayout();
        this.middlePanel.SuspendLayout();
        this.controlGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(372, 0);
        this.okButton.Size = new System.Drawing.Size(87, 29);
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(465, 0);
        this.cancelButton.Size = new System.Drawing.Size(87, 29);
        // 
        // topPanel
        // 
        this.topPanel.Size = new System.Drawing.Size(564, 40);
        // 
        // bottomPanel2
        // 
        this.bottomPanel2.Location = new System.Drawing.Point(0, 190);
        this.bottomPanel2.Size = new System.Drawing.Size(564, 29);
        // 
        // middlePanel
        // 
        this.middlePanel.Size = new System.Drawing.Size(564, 138);
        // 
        // controlGroupBox
        // 
        this.controlGroupBox.Controls.Add(this.saveSelectedItemsOnlyCheckBox);
        this.controlGroupBox.Controls.Add(this.projectNameTextBox);
        this.controlGroupBox.Controls.Add(this.themedLabel2);
        this.controlGroupBox.Controls.Add(this.label1);
        this.controlGroupBox.Controls.Add(this.saveCompactCheckBox);
        this.controlGroupBox.Controls.Add(this.encodingComboBox);
        this.controlGroupBox.Size = new System.Drawing.Size(564, 138);
        // 
        // bottomPanel1
        // 
        this.bottomPanel1.Location = new System.Drawing.Point(0, 178);
        this.bottomPanel1.Size = new System.Drawing.Size(564, 12);
        // 
        // bottomPanel3
        // 
        this.bottomPanel3.Location = new System.Drawing.Point(0, 219);
        this.bottomPanel3.Size = new System.Drawing.Size(564, 12);
        // 
        // buttonPanel2
        // 
        this.buttonPanel2.Location = new System.Drawing.Point(459, 0);
        // 
        // buttonPanel1
        // 
        this.buttonPanel1.Location = new System.Drawing.Point(552, 0);
        // 
        // headerLabel
        // 
        this.headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
        this.headerLabel.Size = new System.Drawing.Size(564, 40);
        this.headerLabel.TabIndex = 3;
        // 
        // encodingComboBox
        // 
        this.encodingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.encodingComboBox.FormattingEnabled = true;
        this.encodingComboBox.Location = new System.Drawing.Point(150, 52);
        this.encodingComboBox.Name = "encodingComboBox";
        this.encodingComboBox.Size = new System.Drawing.Size(400, 23);
        this.encodingComboBox.TabIndex = 1;
        // 
        // saveCompactCheckBox
        // 
        this.saveCompactCheckBox.AutoSize = true;
        this.saveCompactCheckBox.Location = new System.Drawing.Point(150, 107);
        this.saveCompactCheckBox.Name = "saveCompactCheckBox";
        this.saveCompactCheckBox.Size = new System.Drawing.Size(379, 19);
        this.saveCompactCheckBox.TabIndex = 3;
        this.saveCompactCheckBox.Text = "Save project file in minified form (remove unnecessary whitespace)";
        this.saveCompactCheckBox.UseVisualStyleBackColor = true;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 55);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(119, 15);
        this.label1.TabIndex = 2;
        this.label1.Text = "Project file encoding:";
        // 
        // themedLabel2
        // 
        this.themedLabel2.AutoSize = true;
        this.themedLabel2.Location = new System.Drawing.Point(12, 26);
        this.themedLabel2.Name = "themedLabel2";
        this.themedLabel2.Size = new System.Drawing.Size(80, 15);
        this.themedLabel2.TabIndex = 4;
        this.themedLabel2.Text = "Project name:";
        // 
        // projectNameTextBox
        // 
        this.projectNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.projectNameTextBox.Location = new System.Drawing.Point(150, 23);
        this.projectNameTextBox.Name = "projectNameTextBox";
        this.projectNameTextBox.Size = new System.Drawing.Size(400, 23);
        this.projectNameTextBox.TabIndex = 0;
        this.projectNameTextBox.TextChanged += new System.EventHandler(this.projectNameTextBox_TextChanged);
        // 
        // saveSelectedItemsOnlyCheckBox
        // 
        this.saveSelectedItemsOnlyCheckBox.AutoSize = true;
        this.saveSelectedItemsOnlyCheckBox.Location = new System.Drawing.Point(150, 83);
        this.saveSelectedItemsOnlyCheckBox.Name = "saveSelectedItemsOnlyCheckBox";
        this.saveSelectedItemsOnlyCheckBox.Size = new System.Drawing.Size(211, 19);
        this.saveSelectedItemsOnlyCheckBox.TabIndex = 2;
        this.saveSelectedItemsOnlyCheckBox.Text = "Include only selected request items";
        this.saveSelectedItemsOnlyCheckBox.UseVisualStyleBackColor = true;
        // 
        // SaveProjectAsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.ClientSize = new System.Drawing.Size(564, 231);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Name = "SaveProjectAsForm";
        this.Text = "Save Project As (Advanced)";
        this.topPanel.ResumeLayout(false);
        this.bottomPanel2.ResumeLayout(false);
        this.middlePanel.ResumeLayout(false);
        this.controlGroupBox.ResumeLayout(false);
        this.controlGroupBox.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion
}
