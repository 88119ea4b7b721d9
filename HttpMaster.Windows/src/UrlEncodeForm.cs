/*
 * Converts text to or from URL encoding in a modal dialog, using the character encoding picked in
 * the combo box. On load the dialog selects the saved default encoding and restores the last input
 * from AppData.ApplicationSettings. Both buttons go through ExecuteAction, which calls UrlUtils,
 * writes the result into the read-only lower box and saves the input back to the settings.
 */
#region using...
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using HttpMaster.Global;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
#endregion

namespace HttpMaster.Windows {
  public class UrlEncodeForm : BasePassiveModalForm {
    /// <summary>
    /// Picks which UrlUtils call ExecuteAction makes, and each button passes one value.
    /// </summary>
    private enum ActionEnum {
      Encode,
      Decode
    }

    #region Win forms construct
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private TextBox startTextBox;
    private TextBox endTextBox;
    private Button encodeButton;
    private Button decodeButton;
    private AppEncodingComboBox encodingComboBox;
    private Label label1;
    #endregion

    public UrlEncodeForm() {
      InitializeComponent();
    }

    /// <summary>
    /// Runs when the dialog loads. It restores the default encoding and the text from the last
    /// conversion.
    /// </summary>
    private void UrlEncodeForm_Load(object sender, EventArgs e) {
      ActiveControl = startTextBox;
      // Fill the list before setting SelectedValue, otherwise there is no item for the default
      // encoding to select.
      encodingComboBox.FillComboBox();
      encodingComboBox.SelectedValue = AppData.ApplicationSettings.DefaultEncoding;
      startTextBox.Text = AppData.ApplicationSettings.UrlEncodeText;
    }

    private void encodeButton_Click(object sender, EventArgs e) {
      ExecuteAction(ActionEnum.Encode);
    }

    private void decodeButton_Click(object sender, EventArgs e) {
      ExecuteAction(ActionEnum.Decode);
    }

    private void ExecuteAction(ActionEnum action) {
      // The finally block restores the cursor even when the conversion throws.
      Cursor.Current = Cursors.WaitCursor;
      try {
        string endText = string.Empty;
        switch(action) {
          case ActionEnum.Encode:
            // SelectedValue is passed as an encoding name. If nothing is selected it is null and
            // ToString throws, which leaves the output and the saved text unchanged.
            endText = UrlUtils.UrlEncodeValue(startTextBox.Text, encodingComboBox.SelectedValue.ToString());
            break;
          case ActionEnum.Decode:
            endText = UrlUtils.UrlDecodeValue(startTextBox.Text, encodingComboBox.SelectedValue.ToString());
            break;
        }
        endTextBox.Text = endText;
        // Remember the input only after a conversion succeeds. If it throws, neither the output
        // nor the saved text changes.
        AppData.ApplicationSettings.UrlEncodeText = startTextBox.Text;
      } finally {
        Cursor.Current = Cursors.Default;
      }
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// The OK and cancel buttons, controlGroupBox and headerLabel are inherited from
    /// BasePassiveModalForm and are only resized here. The table gives the button row 28 pixels and
    /// splits the rest evenly between the two text boxes, which span all four columns.
    /// </summary>
    private void InitializeComponent() {
      this.tableLayoutPanel1 = new TableLayoutPanel();
      this.encodingComboBox = new AppEncodingComboBox();
      this.endTextBox = new TextBox();
      this.startTextBox = new TextBox();
      this.encodeButton = new Button();
      this.decodeButton = new Button();
      this.label1 = new Label();
      this.controlGroupBox.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // okButton
      // 
      this.okButton.Location = new Point(531, 430);
      this.okButton.Size = new Size(75, 25);
      // 
      // cancelButton
      // 
      this.cancelButton.Location = new Point(611, 430);
      this.cancelButton.Size = new Size(75, 25);
      // 
      // controlGroupBox
      // 
      this.controlGroupBox.Controls.Add(this.tableLayoutPanel1);
      this.controlGroupBox.Size = new Size(678, 382);
      this.controlGroupBox.TabIndex = 0;
      // 
      // headerLabel
      // 
      this.headerLabel.Size = new Size(678, 33);
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 4;
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190F));
      this.tableLayoutPanel1.Controls.Add(this.encodingComboBox, 3, 1);
      this.tableLayoutPanel1.Controls.Add(this.endTextBox, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.startTextBox, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.encodeButton, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.decodeButton, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.label1, 2, 1);
      this.tableLayoutPanel1.Dock = DockStyle.Fill;
      this.tableLayoutPanel1.Location = new Point(3, 17);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 3;
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
      this.tableLayoutPanel1.Size = new Size(672, 362);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // encodingComboBox
      // 
      this.encodingComboBox.Anchor = AnchorStyles.Right;
      this.encodingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.encodingComboBox.FormattingEnabled = true;
      this.encodingComboBox.Location = new Point(485, 170);
      this.encodingComboBox.Name = "encodingComboBox";
      this.encodingComboBox.Size = new Size(184, 21);
      this.encodingComboBox.TabIndex = 3;
      // 
      // endTextBox
      // 
      this.endTextBox.AcceptsReturn = true;
      this.endTextBox.AcceptsTab = true;
      this.tableLayoutPanel1.SetColumnSpan(this.endTextBox, 4);
      this.endTextBox.Dock = DockStyle.Fill;
      this.endTextBox.HideSelection = false;
      this.endTextBox.Location = new Point(3, 198);
      this.endTextBox.Multiline = true;
      this.endTextBox.Name = "endTextBox";
      this.endTextBox.ReadOnly = true;
      this.endTextBox.ScrollBars = ScrollBars.Vertical;
      this.endTextBox.Size = new Size(666, 161);
      this.endTextBox.TabIndex = 4;
      // 
      // startTextBox
      // 
      this.startTextBox.AcceptsReturn = true;
      this.startTextBox.AcceptsTab = true;
      this.tableLayoutPanel1.SetColumnSpan(this.startTextBox, 4);
      this.startTextBox.Dock = DockStyle.Fill;
      this.startTextBox.HideSelection = false;
      this.startTextBox.Location = new Point(3, 3);
      this.startTextBox.Multiline = true;
      this.startTextBox.Name = "startTextBox";
      this.startTextBox.ScrollBars = ScrollBars.Vertical;
      this.startTextBox.Size = new Size(666, 161);
      this.startTextBox.TabIndex = 0;
      // 
      // encodeButton
      // 
      this.encodeButton.Location = new Point(3, 170);
      this.encodeButton.Name = "encodeButton";
      this.encodeButton.Size = new Size(75, 22);
      this.encodeButton.TabIndex = 1;
      this.encodeButton.Text = "Encode";
      this.encodeButton.UseVisualStyleBackColor = true;
      this.encodeButton.Click += new EventHandler(this.encodeButton_Click);
      // 
      // decodeButton
      // 
      this.decodeButton.Location = new Point(84, 170);
      this.decodeButton.Name = "decodeButton";
      this.decodeButton.Size = new Size(75, 22);
      this.decodeButton.TabIndex = 2;
      this.decodeButton.Text = "Decode";
      this.decodeButton.UseVisualStyleBackColor = true;
      this.decodeButton.Click += new EventHandler(this.decodeButton_Click);
      // 
      // label1
      // 
      this.label1.Anchor = AnchorStyles.Right;
      this.label1.AutoSize = true;
      this.label1.Location = new Point(392, 174);
      this.label1.Name = "label1";
      this.label1.Size = new Size(87, 13);
      this.label1.TabIndex = 5;
      this.label1.Text = "Encoding to use:";
      this.label1.TextAlign = ContentAlignment.MiddleRight;
      // 
      // UrlEncodeForm
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.ClientSize = new Size(694, 462);
      this.MaximizeBox = true;
      this.Name = "UrlEncodeForm";
      this.Text = "URL Encode/Decode";
      this.Load += new EventHandler(this.UrlEncodeForm_Load);
      this.controlGroupBox.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
