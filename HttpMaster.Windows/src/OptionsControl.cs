/*
 * Presents two validation options, match case and checking each text line separately, as
 * checkboxes in a group box and exposes them as bool properties. The host reads and sets the
 * properties and subscribes to OnChange, which fires for changes made while a checkbox has focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Windows.Components;

namespace HttpMaster.Windows {
  public class OptionsControl : UserControl {
    #region Properties
    /// <summary>
    /// Shows or hides the multi-value checkbox together with its help button. The getter reads
    /// Visible, so it reports false while the control is not shown, whatever was set.
    /// </summary>
    public bool MultiValueAvailable {
      get { return multiValueCheckbox.Visible; }
      set {
        multiValueCheckbox.Visible = value;
        multiValueHelp.Visible = value;
      }
    }
    public bool MatchCase {
      get { return matchCaseCheckbox.Checked; }
      set { matchCaseCheckbox.Checked = value; }
    }
    public bool MultiValue {
      get { return multiValueCheckbox.Checked; }
      set { multiValueCheckbox.Checked = value; }
    }
    #endregion

    #region Win forms construct
    private System.ComponentModel.IContainer components;
    private GroupBox validationOptionsGroupBox;
    private CheckBox matchCaseCheckbox;
    private CheckBox multiValueCheckbox;
    private AppHelpButton multiValueHelp;
    #endregion

    #region Events
    /// <summary>
    /// Raised with the changed checkbox as sender, not this control, so handlers that need the
    /// OptionsControl must keep their own reference.
    /// </summary>
    public event EventHandler OnChange;
    #endregion

    public OptionsControl() {
      InitializeComponent();
    }
    #region Events...
    /// <summary>
    /// Both checkboxes share this handler, and sender is the one that changed. The focus check
    /// means user clicks and keys raise OnChange, while the MatchCase and MultiValue setters stay
    /// silent.
    /// </summary>
    private void matchCaseCheckbox_CheckedChanged(object sender, EventArgs e) {
      // Focused tests the checkbox itself, so a setter call made while that checkbox holds focus
      // also raises OnChange.
      if (((Control)sender).Focused) {
        if (OnChange != null) {
          OnChange(sender, new System.EventArgs());
        }
      }
    }
    #endregion

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Both checkboxes are wired to the same CheckedChanged handler, so any new option checkbox
    /// needs that wiring too before it can raise OnChange.
    /// </summary>
    private void InitializeComponent() {
      this.validationOptionsGroupBox = new GroupBox();
      this.multiValueHelp = new AppHelpButton();
      this.multiValueCheckbox = new CheckBox();
      this.matchCaseCheckbox = new CheckBox();
      this.validationOptionsGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // validationOptionsGroupBox
      // 
      this.validationOptionsGroupBox.Controls.Add(this.multiValueHelp);
      this.validationOptionsGroupBox.Controls.Add(this.multiValueCheckbox);
      this.validationOptionsGroupBox.Controls.Add(this.matchCaseCheckbox);
      this.validationOptionsGroupBox.Dock = DockStyle.Fill;
      this.validationOptionsGroupBox.Location = new Point(0, 0);
      this.validationOptionsGroupBox.Name = "validationOptionsGroupBox";
      this.validationOptionsGroupBox.Size = new Size(500, 39);
      this.validationOptionsGroupBox.TabIndex = 0;
      this.validationOptionsGroupBox.TabStop = false;
      this.validationOptionsGroupBox.Text = "Additional options";
      // 
      // multiValueHelp
      // 
      this.multiValueHelp.HelpId = "multiValueValidation";
      this.multiValueHelp.Image = HttpMaster.Windows.Properties.Resources.info;
      this.multiValueHelp.Location = new Point(307, 12);
      this.multiValueHelp.Name = "multiValueHelp";
      this.multiValueHelp.Size = new Size(23, 22);
      this.multiValueHelp.TabIndex = 27;
      this.multiValueHelp.TabStop = false;
      this.multiValueHelp.UseVisualStyleBackColor = true;
      // 
      // multiValueCheckbox
      // 
      this.multiValueCheckbox.AutoSize = true;
      this.multiValueCheckbox.Location = new Point(120, 16);
      this.multiValueCheckbox.Name = "multiValueCheckbox";
      this.multiValueCheckbox.Size = new Size(181, 17);
      this.multiValueCheckbox.TabIndex = 1;
      this.multiValueCheckbox.Text = "Validate each text line separately";
      this.multiValueCheckbox.UseVisualStyleBackColor = true;
      this.multiValueCheckbox.CheckedChanged += new EventHandler(this.matchCaseCheckbox_CheckedChanged);
      // 
      // matchCaseCheckbox
      // 
      this.matchCaseCheckbox.AutoSize = true;
      this.matchCaseCheckbox.Location = new Point(6, 16);
      this.matchCaseCheckbox.Name = "matchCaseCheckbox";
      this.matchCaseCheckbox.Size = new Size(82, 17);
      this.matchCaseCheckbox.TabIndex = 0;
      this.matchCaseCheckbox.Text = "Match case";
      this.matchCaseCheckbox.UseVisualStyleBackColor = true;
      this.matchCaseCheckbox.CheckedChanged += new EventHandler(this.matchCaseCheckbox_CheckedChanged);
      // 
      // OptionsControl
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.validationOptionsGroupBox);
      this.Name = "OptionsControl";
      this.Size = new Size(500, 39);
      this.validationOptionsGroupBox.ResumeLayout(false);
      this.validationOptionsGroupBox.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
