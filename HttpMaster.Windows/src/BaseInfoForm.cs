/*
 * Base popup window with a fixed border, no taskbar entry and one anchored panel that derived
 * forms fill. It takes the theme colours and title bar when the theme is not the default, and
 * closes itself when it loses focus or Escape is pressed.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows
{
    public class BaseInfoForm : Form
    {
        private System.ComponentModel.IContainer components;

        protected Components.ThemedPanel controlGroupBox;

        protected BaseInfoForm()
        {
            InitializeComponent();

            if (!ThemeProcedures.IsDefaultTheme())
            {
                this.BackColor = ThemeProcedures.GetBackColor();
                this.ForeColor = ThemeProcedures.GetForeColor();
                ThemeProcedures.SetWindowTitleBar(this);
            }

            // Losing focus, for example by clicking another window, dismisses the form.
            this.LostFocus += (sender, e) =>
            {
                base.Close();
            };
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                base.Close();
            }

            // After the Escape close, the key still goes to the base handler.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.controlGroupBox = new HttpMaster.Windows.Components.ThemedPanel();
            this.SuspendLayout();
            // 
            // controlGroupBox
            // 
            this.controlGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.controlGroupBox.Location = new System.Drawing.Point(10, 10);
            this.controlGroupBox.Name = "controlGroupBox";
            this.controlGroupBox.Size = new System.Drawing.Size(265, 240);
            this.controlGroupBox.TabIndex = 0;
            this.controlGroupBox.TabStop = false;
            // 
            // BaseInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.controlGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseInfoForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
