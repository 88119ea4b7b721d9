using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Controls
{
    partial class HeadersControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeadersControl));
            containerPanel = new ThemedPanel();
            requestBodyIncludeExcludeButton = new IncludeExcludeLinesButton();
            headersActionButton = new ActionButton();
            headersTextBox = new ActionTextBox();
            freeHeadersHelp = new AppHelpButton();
            insertStandardHeaderButton = new HeadersButton();
            containerPanel.SuspendLayout();
            SuspendLayout();
            // 
            // containerPanel
            // 
            containerPanel.Controls.Add(requestBodyIncludeExcludeButton);
            containerPanel.Controls.Add(headersActionButton);
            containerPanel.Controls.Add(headersTextBox);
            containerPanel.Controls.Add(freeHeadersHelp);
            containerPanel.Controls.Add(insertStandardHeaderButton);
            containerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            containerPanel.Location = new System.Drawing.Point(0, 0);
            containerPanel.Name = "containerPanel";
            containerPanel.Size = new System.Drawing.Size(631, 100);
            containerPanel.TabIndex = 34;
            // 
            // requestBodyIncludeExcludeButton
            // 
            requestBodyIncludeExcludeButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            requestBodyIncludeExcludeButton.Location = new System.Drawing.Point(605, 50);
            requestBodyIncludeExcludeButton.Name = "requestBodyIncludeExcludeButton";
            requestBodyIncludeExcludeButton.Size = new System.Drawing.Size(23, 22);
            requestBodyIncludeExcludeButton.TabIndex = 3;
            requestBodyIncludeExcludeButton.UseVisualStyleBackColor = false;
            // 
            // headersActionButton
            // 
            headersActionButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            headersActionButton.Image = (System.Drawing.Image)resources.GetObject("headersActionButton.Image");
            headersActionButton.Location = new System.Drawing.Point(605, 25);
            headersActionButton.Name = "headersActionButton";
            headersActionButton.Size = new System.Drawing.Size(23, 22);
            headersActionButton.TabIndex = 2;
            headersActionButton.UseVisualStyleBackColor = false;
            // 
            // headersTextBox
            // 
            headersTextBox.AcceptsReturn = true;
            headersTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            headersTextBox.Location = new System.Drawing.Point(0, 0);
            headersTextBox.MaxLength = 0;
            headersTextBox.Multiline = true;
            headersTextBox.Name = "headersTextBox";
            headersTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            headersTextBox.Size = new System.Drawing.Size(600, 100);
            headersTextBox.TabIndex = 0;
            headersTextBox.Enter += headersTextBox_Enter;
            headersTextBox.Leave += headersTextBox_Leave;
            // 
            // freeHeadersHelp
            // 
            freeHeadersHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            freeHeadersHelp.HelpId = "headers";
            freeHeadersHelp.Image = (System.Drawing.Image)resources.GetObject("freeHeadersHelp.Image");
            freeHeadersHelp.Location = new System.Drawing.Point(605, 75);
            freeHeadersHelp.Name = "freeHeadersHelp";
            freeHeadersHelp.Size = new System.Drawing.Size(23, 22);
            freeHeadersHelp.TabIndex = 4;
            freeHeadersHelp.TabStop = false;
            freeHeadersHelp.UseVisualStyleBackColor = false;
            // 
            // insertStandardHeaderButton
            // 
            insertStandardHeaderButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            insertStandardHeaderButton.Image = (System.Drawing.Image)resources.GetObject("insertStandardHeaderButton.Image");
            insertStandardHeaderButton.Location = new System.Drawing.Point(605, 0);
            insertStandardHeaderButton.Name = "insertStandardHeaderButton";
            insertStandardHeaderButton.Size = new System.Drawing.Size(23, 22);
            insertStandardHeaderButton.TabIndex = 1;
            insertStandardHeaderButton.UseVisualStyleBackColor = false;
            insertStandardHeaderButton.InsertHeader += insertStandardHeaderButton_InsertHeader;
            // 
            // HeadersControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(containerPanel);
            Name = "HeadersControl";
            Size = new System.Drawing.Size(631, 100);
            containerPanel.ResumeLayout(false);
            containerPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private ActionTextBox headersTextBox;
        private AppHelpButton freeHeadersHelp;
        private ThemedPanel containerPanel;
        private ActionButton headersActionButton;
        private HeadersButton insertStandardHeaderButton;
        private IncludeExcludeLinesButton requestBodyIncludeExcludeButton;
    }
}
