/*
 * Base dialog laid out as a header strip, a filling content panel and a bottom bar with Help, OK
 * and Cancel, separated by spacer panels. Derived forms override OkClick, which the OK button runs
 * under a wait cursor. Cancel closes the form through DialogResult.Cancel. The form's size is
 * restored on Load and saved on FormClosed, and theme colours are applied when the control is
 * created.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows
{
    public class BaseModalForm : BaseForm
    {
        private System.ComponentModel.IContainer components;
        public Components.ThemedButton okButton;
        public Components.ThemedButton cancelButton;

        public Components.ThemedPanel topPanel;
        public Components.ThemedPanel bottomPanel2;
        public Components.ThemedPanel middlePanel;
        public Components.ThemedPanel controlGroupBox;
        public Components.ThemedPanel bottomPanel1;
        public Components.ThemedPanel bottomPanel3;
        public Components.ThemedPanel buttonPanel2;
        public Components.ThemedPanel buttonPanel1;
        public Components.ThemedButton helpButton;
        public Components.ThemedLabel headerLabel;

        protected BaseModalForm()
        {
            InitializeComponent();
            this.Icon = Program.GetApplicationIcon(16);
        }

        public string HeaderTitle
        {
            set
            {
                this.headerLabel.Text = value;
            }
        }

        /// <summary>
        /// Empty by default. okButton starts disabled, so a derived form must enable it before a
        /// click can reach this.
        /// </summary>
        protected virtual void OkClick()
        {
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block restores the cursor even if OkClick throws.
                Cursor.Current = Cursors.WaitCursor;
                OkClick();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void BaseForm_Load(object sender, EventArgs e)
        {
            AppProcedures.SetFormSize(this);
        }

        private void BaseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            AppProcedures.SaveFormSize(this);
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            // Only a ProjectForm with a selected tab passes that tab; every other case uses tab 0.
            int activeTab = 0;
            if (this is ProjectForm)
            {
                activeTab = AppData.SelectedProjectTab == null ? 0 : AppData.SelectedProjectTab.Value;
            }
            AppProcedures.OpenHelpLink(GetType(), activeTab);
        }

        protected override void OnCreateControl()
        {
            if (!ThemeProcedures.IsDefaultTheme())
            {
                this.BackColor = ThemeProcedures.GetBackColor();
                this.ForeColor = ThemeProcedures.GetForeColor();
                ThemeProcedures.SetWindowTitleBar(this);
            }
            base.OnCreateControl();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Right-docked controls in the bottom bar stack from the last added: buttonPanel1 is a
        /// 10px margin at 674, Cancel sits at 649, buttonPanel2 is a 5px gap at 644, and OK is at
        /// 619.
        /// </summary>
        private void InitializeComponent()
        {
            okButton = new Components.ThemedButton();
            cancelButton = new Components.ThemedButton();
            headerLabel = new Components.ThemedLabel();
            topPanel = new Components.ThemedPanel();
            bottomPanel2 = new Components.ThemedPanel();
            helpButton = new Components.ThemedButton();
            buttonPanel2 = new Components.ThemedPanel();
            buttonPanel1 = new Components.ThemedPanel();
            middlePanel = new Components.ThemedPanel();
            controlGroupBox = new Components.ThemedPanel();
            bottomPanel1 = new Components.ThemedPanel();
            bottomPanel3 = new Components.ThemedPanel();
            topPanel.SuspendLayout();
            bottomPanel2.SuspendLayout();
            middlePanel.SuspendLayout();
            SuspendLayout();
            // 
            // okButton
            // 
            okButton.Dock = DockStyle.Right;
            okButton.Enabled = false;
            okButton.Location = new Point(619, 0);
            okButton.Name = "okButton";
            okButton.Size = new Size(25, 25);
            okButton.TabIndex = 0;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Dock = DockStyle.Right;
            cancelButton.Location = new Point(649, 0);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(25, 25);
            cancelButton.TabIndex = 1;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // headerLabel
            // 
            headerLabel.Dock = DockStyle.Fill;
            headerLabel.Location = new Point(0, 0);
            headerLabel.Name = "headerLabel";
            headerLabel.Padding = new Padding(5, 0, 5, 0);
            headerLabel.Size = new Size(684, 35);
            headerLabel.TabIndex = 0;
            headerLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // topPanel
            // 
            topPanel.Controls.Add(headerLabel);
            topPanel.Dock = DockStyle.Top;
            topPanel.Location = new Point(0, 0);
            topPanel.Name = "topPanel";
            topPanel.Size = new Size(684, 35);
            topPanel.TabIndex = 0;
            // 
            // bottomPanel2
            // 
            bottomPanel2.Controls.Add(helpButton);
            bottomPanel2.Controls.Add(okButton);
            bottomPanel2.Controls.Add(buttonPanel2);
            bottomPanel2.Controls.Add(cancelButton);
            bottomPanel2.Controls.Add(buttonPanel1);
            bottomPanel2.Dock = DockStyle.Bottom;
            bottomPanel2.Location = new Point(0, 426);
            bottomPanel2.Name = "bottomPanel2";
            bottomPanel2.Size = new Size(684, 25);
            bottomPanel2.TabIndex = 3;
            // 
            // helpButton
            // 
            helpButton.Location = new Point(8, 0);
            helpButton.Name = "helpButton";
            helpButton.Size = new Size(75, 25);
            helpButton.TabIndex = 2;
            helpButton.Text = "Help";
            helpButton.UseVisualStyleBackColor = true;
            helpButton.Visible = false;
            helpButton.Click += helpButton_Click;
            // 
            // buttonPanel2
            // 
            buttonPanel2.Dock = DockStyle.Right;
            buttonPanel2.Location = new Point(644, 0);
            buttonPanel2.Name = "buttonPanel2";
            buttonPanel2.Size = new Size(5, 25);
            buttonPanel2.TabIndex = 2;
            // 
            // buttonPanel1
            // 
            buttonPanel1.Dock = DockStyle.Right;
            buttonPanel1.Location = new Point(674, 0);
            buttonPanel1.Name = "buttonPanel1";
            buttonPanel1.Size = new Size(10, 25);
            buttonPanel1.TabIndex = 3;
            // 
            // middlePanel
            // 
            middlePanel.Controls.Add(controlGroupBox);
            middlePanel.Dock = DockStyle.Fill;
            middlePanel.Location = new Point(0, 35);
            middlePanel.Name = "middlePanel";
            middlePanel.Size = new Size(684, 381);
            middlePanel.TabIndex = 1;
            // 
            // controlGroupBox
            // 
            controlGroupBox.Dock = DockStyle.Fill;
            controlGroupBox.Location = new Point(0, 0);
            controlGroupBox.Name = "controlGroupBox";
            controlGroupBox.Padding = new Padding(3);
            controlGroupBox.Size = new Size(684, 381);
            controlGroupBox.TabIndex = 0;
            // 
            // bottomPanel1
            // 
            bottomPanel1.Dock = DockStyle.Bottom;
            bottomPanel1.Location = new Point(0, 416);
            bottomPanel1.Name = "bottomPanel1";
            bottomPanel1.Size = new Size(684, 10);
            bottomPanel1.TabIndex = 2;
            // 
            // bottomPanel3
            // 
            bottomPanel3.Dock = DockStyle.Bottom;
            bottomPanel3.Location = new Point(0, 451);
            bottomPanel3.Name = "bottomPanel3";
            bottomPanel3.Size = new Size(684, 10);
            bottomPanel3.TabIndex = 4;
            // 
            // BaseModalForm
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6, 13);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(684, 461);
            Controls.Add(middlePanel);
            Controls.Add(topPanel);
            Controls.Add(bottomPanel1);
            Controls.Add(bottomPanel2);
            Controls.Add(bottomPanel3);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BaseModalForm";
            ShowInTaskbar = false;
            FormClosed += BaseForm_FormClosed;
            Load += BaseForm_Load;
            topPanel.ResumeLayout(false);
            bottomPanel2.ResumeLayout(false);
            middlePanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
