/*
 * A small tool window that shows a wrapped help text in info or theme warning colours and closes
 * on Escape. Help measures the text against the maximum label width, so MaximumLabelSize should be
 * set before Help; LabelSize exposes the resulting label size, and the window uses manual start
 * positioning.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
using static HttpMaster.Global.GlobalValues;

// ReSharper disable UseObjectOrCollectionInitializer

namespace HttpMaster.Windows
{
    public class HelpForm : Form
    {
        private System.ComponentModel.IContainer components;
        private ThemedLabel helpLabel;

        public HelpForm()
        {
            InitializeComponent();

            // The default theme uses the system tooltip colours; other themes use the warning
            // colour and a themed title bar.
            if (ThemeProcedures.IsDefaultTheme())
            {
                BackColor = SystemColors.Info;
                helpLabel.BackColor = SystemColors.Info;
            }
            else
            {
                Color warningColor = ThemeProcedures.GetWarningColor();
                BackColor = warningColor;
                ForeColor = ThemeProcedures.GetForeColor();
                helpLabel.BackColor = warningColor;

                ThemeProcedures.SetWindowTitleBar(this);
            }

            // Clicks on the label are raised as clicks on the form, so one Click handler covers
            // the whole window.
            helpLabel.Click += LabelOnClick;
        }

        private void LabelOnClick(object sender, EventArgs eventArgs)
        {
            OnClick(eventArgs);
        }

        public string Title
        {
            set { Text = value; }
        }

        public string Help
        {
            set
            {
                helpLabel.Text = value;
                // The label is at least as high as its text wrapped to the widest it may be (Mono's
                // auto-size measures one line and cut the text off).
                helpLabel.MinimumSize = new Size(0, TextRenderer.MeasureText(value, helpLabel.Font,
                    new Size(helpLabel.MaximumSize.Width, 0), TextFormatFlags.WordBreak).Height);
            }
        }

        public Size MaximumLabelSize
        {
            set { helpLabel.MaximumSize = value; }
        }

        public Size LabelSize => helpLabel.Size;

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the window, but the key is still passed on to the base form.
            if (keyData == Keys.Escape)
            {
                Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            helpLabel = new ThemedLabel();
            SuspendLayout();

            helpLabel.AutoSize = true;
            helpLabel.Location = new Point(15, 15);
            helpLabel.Name = "helpLabel";
            helpLabel.Size = new Size(27, 13);
            helpLabel.TabIndex = 1;
            helpLabel.Text = "help";
            helpLabel.TextAlign = ContentAlignment.MiddleLeft;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(294, 176);
            ControlBox = false;
            Controls.Add(helpLabel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "HelpForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Info";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
