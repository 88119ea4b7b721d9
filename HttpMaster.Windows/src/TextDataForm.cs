/*
 * Shows a block of text in a read-only, multiline, two-way scrolling box that fills the inherited
 * group box. Callers can only assign TextData, not read it back, and when the form loads the box
 * takes focus with the caret at the start.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using HttpMaster.Windows.Components;

namespace HttpMaster.Windows
{
    public class TextDataForm : BaseInfoForm
    {
        public TextDataForm()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            textDataTextBox.Font = new("Segoe UI", 10);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public string TextData
        {
            set => textDataTextBox.Text = value;
        }

        #region Events

        private void TextDataForm_Load(object? sender, EventArgs e)
        {
            textDataTextBox.Focus();
            // Sets the caret to the first character after focusing, so viewing begins at the top
            // of the text.
            textDataTextBox.SelectionStart = 0;
        }
        #endregion

        private IContainer components;

        private ThemedTextBox textDataTextBox;

        private void InitializeComponent()
        {
            textDataTextBox = new ThemedTextBox();
            controlGroupBox.SuspendLayout();
            SuspendLayout();
            textDataTextBox.Dock = DockStyle.Fill;
            textDataTextBox.Location = new System.Drawing.Point(5, 3);
            textDataTextBox.MaxLength = 0;
            textDataTextBox.Multiline = true;
            textDataTextBox.Name = "textDataTextBox";
            textDataTextBox.ReadOnly = true;
            textDataTextBox.ScrollBars = ScrollBars.Both;
            textDataTextBox.Size = new System.Drawing.Size(951, 431);
            textDataTextBox.TabIndex = 0;
            controlGroupBox.Controls.Add(textDataTextBox);
            controlGroupBox.Margin = new Padding(5, 3, 5, 3);
            controlGroupBox.Padding = new Padding(5, 3, 5, 3);
            controlGroupBox.Size = new System.Drawing.Size(961, 437);
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            ClientSize = new System.Drawing.Size(984, 461);
            Margin = new Padding(5, 3, 5, 3);
            Name = "TextDataForm";
            Load += new EventHandler(TextDataForm_Load);
            controlGroupBox.ResumeLayout(false);
            controlGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
