/*
 * A user control with a multi-line text box for free-form request headers, an action tool strip
 * beside it and a hidden help button. The constructor sets most of the strip's actions to hidden
 * and attaches it to the text box before calling CreateActions. HeadersArray exposes the text as
 * one entry per line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
  public class HeadersControl : UserControl
  {
    private IContainer components;
    private AppActionToolStrip headersActionButton;
    private TextBox headersTextBox;
    private AppHelpButton freeHeadersHelp;
    private Panel containerPanel;

    public HeadersControl()
    {
      // The designer code sets each of these flags to false and AssociatedTextBox to null, so they
      // are set after InitializeComponent.
      InitializeComponent();
      headersActionButton.HideParameters = true;
      headersActionButton.HideParseForm = true;
      headersActionButton.HideHelp = false;
      headersActionButton.HideDefaultValue = true;
      headersActionButton.HideBrowseFiles = true;
      headersActionButton.IgnoreLineBreaks = true;
      headersActionButton.HideChainings = true;
      headersActionButton.AssociatedTextBox = headersTextBox;
      headersActionButton.CreateActions();
    }

    public string RequestEncoding
    {
      // Write-only; the value goes straight to the tool strip.
      set { headersActionButton.RequestEncoding = value; }
    }

    /// <summary>
    /// The help button stays invisible; the tool strip's ShowHelp event opens its help form.
    /// </summary>
    private void headersActionButton_ShowHelp(object sender, EventArgs e)
    {
      freeHeadersHelp.ShowHelpForm();
    }

    public string HeadersText
    {
      get { return headersTextBox.Text; }
      set { headersTextBox.Text = value; }
    }

    public IEnumerable<string> HeadersArray
    {
      get { return headersTextBox.Lines; }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.headersTextBox = new System.Windows.Forms.TextBox();
      this.freeHeadersHelp = new AppHelpButton();
      this.headersActionButton = new AppActionToolStrip();
      this.containerPanel = new System.Windows.Forms.Panel();
      this.containerPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // headersTextBox
      // 
      this.headersTextBox.AcceptsReturn = true;
      this.headersTextBox.AcceptsTab = true;
      this.headersTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.headersTextBox.Location = new System.Drawing.Point(0, 0);
      this.headersTextBox.MaxLength = 0;
      this.headersTextBox.Multiline = true;
      this.headersTextBox.Name = "headersTextBox";
      this.headersTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.headersTextBox.Size = new System.Drawing.Size(601, 65);
      this.headersTextBox.TabIndex = 0;
      // 
      // freeHeadersHelp
      // 
      this.freeHeadersHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.freeHeadersHelp.HelpId = "freeRequestHeaders";
      this.freeHeadersHelp.Location = new System.Drawing.Point(603, 40);
      this.freeHeadersHelp.Name = "freeHeadersHelp";
      this.freeHeadersHelp.Size = new System.Drawing.Size(23, 22);
      this.freeHeadersHelp.TabIndex = 33;
      this.freeHeadersHelp.TabStop = false;
      this.freeHeadersHelp.UseVisualStyleBackColor = true;
      this.freeHeadersHelp.Visible = false;
      // 
      // headersActionButton
      // 
      this.headersActionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.headersActionButton.AssociatedTextBox = null;
      this.headersActionButton.AutoSize = false;
      this.headersActionButton.BackColor = System.Drawing.Color.Transparent;
      this.headersActionButton.CurrentProject = null;
      this.headersActionButton.Dock = System.Windows.Forms.DockStyle.None;
      this.headersActionButton.DynamicParameterHtmlParseSupported = false;
      this.headersActionButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.headersActionButton.GripMargin = new System.Windows.Forms.Padding(0);
      this.headersActionButton.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.headersActionButton.HideBrowseFiles = false;
      this.headersActionButton.HideChainings = false;
      this.headersActionButton.HideDefaultValue = false;
      this.headersActionButton.HideHelp = false;
      this.headersActionButton.HideParameters = false;
      this.headersActionButton.HideParseForm = false;
      this.headersActionButton.IgnoreLineBreaks = false;
      this.headersActionButton.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
      this.headersActionButton.Location = new System.Drawing.Point(603, 0);
      this.headersActionButton.MultiPartUploadType = false;
      this.headersActionButton.Name = "headersActionButton";
      this.headersActionButton.Padding = new System.Windows.Forms.Padding(0);
      this.headersActionButton.ProjectChanged = false;
      this.headersActionButton.RequestBody = null;
      this.headersActionButton.RequestBuildLocation = null;
      this.headersActionButton.RequestEncoding = null;
      this.headersActionButton.Size = new System.Drawing.Size(26, 26);
      this.headersActionButton.TabIndex = 1;
      this.headersActionButton.TabStop = true;
      this.headersActionButton.Text = "appActionToolStrip1";
      this.headersActionButton.ShowHelp += new System.EventHandler(this.headersActionButton_ShowHelp);
      // 
      // containerPanel
      // 
      this.containerPanel.Controls.Add(this.freeHeadersHelp);
      this.containerPanel.Controls.Add(this.headersActionButton);
      this.containerPanel.Controls.Add(this.headersTextBox);
      this.containerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.containerPanel.Location = new System.Drawing.Point(0, 0);
      this.containerPanel.Name = "containerPanel";
      this.containerPanel.Size = new System.Drawing.Size(631, 65);
      this.containerPanel.TabIndex = 34;
      // 
      // HeadersControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.containerPanel);
      this.Name = "HeadersControl";
      this.Size = new System.Drawing.Size(631, 65);
      this.containerPanel.ResumeLayout(false);
      this.containerPanel.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
