/*
 * Dialog that collects a client certificate's name, file path, optional password and an
 * enable-for-all choice, and hands them back through properties with private setters. The caller
 * sets CurrentProject, shows the form, and reads the properties once it reports OK. Typing in the
 * name or path box enables OK only while both hold non-blank text. The browse button fills the
 * path box and stores the chosen folder in application settings. On OK the values are trimmed and
 * checked against the project for invalid characters and a name clash, and the form reports OK
 * only if both checks pass.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Engine = HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using static HttpMaster.Windows.Other.AppData;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Add client certificate form
    /// </summary>
    public class AddCertificateForm : BaseModalForm
    {
        private IContainer components;

        private Components.ThemedTextBox certificatePasswordTextBox;
        private Components.ThemedLabel themedLabel5;
        private Components.BrowseButton certificatePathBrowseButton;
        private Components.ThemedTextBox certificatePathTextBox;
        private Components.ThemedLabel themedLabel6;
        private Components.ThemedTextBox certificateNameTextBox;
        private Components.ThemedLabel label1;
        private Components.ThemedCheckBox addToAllCheckBox;

        public AddCertificateForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Certificate name
        /// </summary>
        public string CertificateName { get; private set; }

        /// <summary>
        /// Certificate path
        /// </summary>
        public string CertificatePath { get; private set; }

        /// <summary>
        /// Certificate password
        /// </summary>
        public string CertificatePassword { get; private set; }

        /// <summary>
        /// Enable for all tabs
        /// </summary>
        public bool EnableForAll { get; private set; }

        /// <summary>
        /// Current project
        /// </summary>
        public HttpMaster.Data.Project CurrentProject { private get; set; }

        /// <summary>
        /// Ok button click
        /// </summary>
        protected override void OkClick()
        {
            // The properties are filled before validation, so they hold the trimmed entries even
            // when a check below rejects them.
            CertificateName = this.certificateNameTextBox.Text.Trim();
            CertificatePath = this.certificatePathTextBox.Text.Trim();
            CertificatePassword = this.certificatePasswordTextBox.Text.Trim();
            EnableForAll = this.addToAllCheckBox.Checked;

            // Both name checks below run against the project the caller supplied through
            // CurrentProject.
            Engine.ProjectManager projectManager = new() { CurrentProject = CurrentProject };

            // Validate no special characters in the name
            if (!projectManager.IsDynamicDataNameValid(CertificateName))
            {
                // The message names the item kind and the rejected name; returning here skips
                // setting DialogResult, so the form does not report OK.
                MessageBox.Show(string.Format(HttpMaster.Texts.Messages.invalidNameCharacters,
                    FormStrings.certificate, CertificateName), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Check for certificate with the same name
            if (projectManager.IsDataCertificateNameInUse(CertificateName))
            {
                MessageBox.Show(string.Format(HttpMaster.Texts.Messages.itemAlreadyExists,
                    FormStrings.certificate, FormStrings.name.ToLowerInvariant()), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reached only after the name has valid characters and no other certificate in the
            // project uses it.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Text changed event
        /// </summary>
        private void certificateNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Shared by the name and path boxes, so an edit in either one re-evaluates both; for
            // example, a name of "cert" with an empty path leaves OK disabled. The password is not
            // checked because it is optional.
            this.okButton.Enabled = !string.IsNullOrWhiteSpace(this.certificateNameTextBox.Text) && !string.IsNullOrWhiteSpace(this.certificatePathTextBox.Text);
        }

        private void certificatePathBrowseButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new())
            {
                dialog.Filter = GlobalValues.AllFilesDialogFilter;
                // Opens in the folder last stored in CertificateFolder, resolved through
                // GetOpenDialogFolder.
                dialog.InitialDirectory = InputOutputUtils.GetOpenDialogFolder(ApplicationSettings.CertificateFolder);

                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    // Cancelling leaves the path box and the stored folder unchanged.
                    return;
                }

                this.certificatePathTextBox.Focus();
                // Setting the text raises TextChanged, which refreshes the OK button state.
                this.certificatePathTextBox.Text = dialog.FileName;
                // Remember the chosen file's folder so the next browse opens there.
                ApplicationSettings.CertificateFolder = Path.GetDirectoryName(dialog.FileName);
            }
        }

        /// <summary>
        /// Focus name control on form show
        /// </summary>
        private void AddCertificateForm_Shown(object sender, EventArgs e)
        {
            this.certificateNameTextBox.Focus();
        }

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

        /// <summary>
        /// Initialize components
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddCertificateForm));
            this.certificatePasswordTextBox = new Components.ThemedTextBox();
            this.themedLabel5 = new Components.ThemedLabel();
            this.certificatePathBrowseButton = new Components.BrowseButton();
            this.certificatePathTextBox = new Components.ThemedTextBox();
            this.themedLabel6 = new Components.ThemedLabel();
            this.certificateNameTextBox = new Components.ThemedTextBox();
            this.label1 = new Components.ThemedLabel();
            this.addToAllCheckBox = new Components.ThemedCheckBox();
            this.topPanel.SuspendLayout();
            this.bottomPanel2.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.controlGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(592, 0);
            this.okButton.Size = new System.Drawing.Size(87, 29);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(685, 0);
            this.cancelButton.Size = new System.Drawing.Size(87, 29);
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(784, 40);
            // 
            // bottomPanel2
            // 
            this.bottomPanel2.Location = new System.Drawing.Point(0, 200);
            this.bottomPanel2.Size = new System.Drawing.Size(784, 29);
            // 
            // middlePanel
            // 
            this.middlePanel.Size = new System.Drawing.Size(784, 148);
            // 
            // controlGroupBox
            // 
            this.controlGroupBox.Controls.Add(this.addToAllCheckBox);
            this.controlGroupBox.Controls.Add(this.certificatePasswordTextBox);
            this.controlGroupBox.Controls.Add(this.themedLabel5);
            this.controlGroupBox.Controls.Add(this.certificatePathBrowseButton);
            this.controlGroupBox.Controls.Add(this.certificatePathTextBox);
            this.controlGroupBox.Controls.Add(this.themedLabel6);
            this.controlGroupBox.Controls.Add(this.certificateNameTextBox);
            this.controlGroupBox.Controls.Add(this.label1);
            this.controlGroupBox.Size = new System.Drawing.Size(784, 148);
            // 
            // bottomPanel1
            // 
            this.bottomPanel1.Location = new System.Drawing.Point(0, 188);
            this.bottomPanel1.Size = new System.Drawing.Size(784, 12);
            // 
            // bottomPanel3
            // 
            this.bottomPanel3.Location = new System.Drawing.Point(0, 229);
            this.bottomPanel3.Size = new System.Drawing.Size(784, 12);
            // 
            // buttonPanel2
            // 
            this.buttonPanel2.Location = new System.Drawing.Point(679, 0);
            // 
            // buttonPanel1
            // 
            this.buttonPanel1.Location = new System.Drawing.Point(772, 0);
            // 
            // headerLabel
            // 
            this.headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.headerLabel.Size = new System.Drawing.Size(784, 40);
            this.headerLabel.TabIndex = 3;
            // 
            // certificatePasswordTextBox
            // 
            this.certificatePasswordTextBox.AcceptsReturn = true;
            this.certificatePasswordTextBox.Location = new System.Drawing.Point(150, 81);
            this.certificatePasswordTextBox.Name = "certificatePasswordTextBox";
            this.certificatePasswordTextBox.PasswordChar = '*';
            this.certificatePasswordTextBox.Size = new System.Drawing.Size(160, 23);
            this.certificatePasswordTextBox.TabIndex = 3;
            this.certificatePasswordTextBox.WordWrap = false;
            // 
            // themedLabel5
            // 
            this.themedLabel5.AutoSize = true;
            this.themedLabel5.Location = new System.Drawing.Point(13, 84);
            this.themedLabel5.Name = "themedLabel5";
            this.themedLabel5.Size = new System.Drawing.Size(115, 15);
            this.themedLabel5.TabIndex = 33;
            this.themedLabel5.Text = "Password (optional):";
            // 
            // certificatePathBrowseButton
            // 
            this.certificatePathBrowseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.certificatePathBrowseButton.BackColor = System.Drawing.Color.Transparent;
            this.certificatePathBrowseButton.FlatAppearance.BorderSize = 0;
            this.certificatePathBrowseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.certificatePathBrowseButton.Image = ((System.Drawing.Image)(resources.GetObject("certificatePathBrowseButton.Image")));
            this.certificatePathBrowseButton.Location = new System.Drawing.Point(745, 52);
            this.certificatePathBrowseButton.Name = "certificatePathBrowseButton";
            this.certificatePathBrowseButton.Size = new System.Drawing.Size(27, 24);
            this.certificatePathBrowseButton.TabIndex = 2;
            this.certificatePathBrowseButton.UseVisualStyleBackColor = false;
            this.certificatePathBrowseButton.Click += new System.EventHandler(this.certificatePathBrowseButton_Click);
            // 
            // certificatePathTextBox
            // 
            this.certificatePathTextBox.AcceptsReturn = true;
            this.certificatePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.certificatePathTextBox.Location = new System.Drawing.Point(150, 52);
            this.certificatePathTextBox.Name = "certificatePathTextBox";
            this.certificatePathTextBox.Size = new System.Drawing.Size(589, 23);
            this.certificatePathTextBox.TabIndex = 1;
            this.certificatePathTextBox.WordWrap = false;
            this.certificatePathTextBox.TextChanged += new System.EventHandler(this.certificateNameTextBox_TextChanged);
            // 
            // themedLabel6
            // 
            this.themedLabel6.AutoSize = true;
            this.themedLabel6.Location = new System.Drawing.Point(13, 55);
            this.themedLabel6.Name = "themedLabel6";
            this.themedLabel6.Size = new System.Drawing.Size(55, 15);
            this.themedLabel6.TabIndex = 31;
            this.themedLabel6.Text = "File path:";
            // 
            // certificateNameTextBox
            // 
            this.certificateNameTextBox.Location = new System.Drawing.Point(150, 23);
            this.certificateNameTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.certificateNameTextBox.Name = "certificateNameTextBox";
            this.certificateNameTextBox.Size = new System.Drawing.Size(160, 23);
            this.certificateNameTextBox.TabIndex = 0;
            this.certificateNameTextBox.TextChanged += new System.EventHandler(this.certificateNameTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 26);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 15);
            this.label1.TabIndex = 28;
            this.label1.Text = "Name:";
            // 
            // addToAllCheckBox
            // 
            this.addToAllCheckBox.AutoSize = true;
            this.addToAllCheckBox.Location = new System.Drawing.Point(150, 113);
            this.addToAllCheckBox.Name = "addToAllCheckBox";
            this.addToAllCheckBox.Size = new System.Drawing.Size(226, 19);
            this.addToAllCheckBox.TabIndex = 4;
            this.addToAllCheckBox.Text = "Enable this certificate for all open tabs";
            this.addToAllCheckBox.UseVisualStyleBackColor = true;
            // 
            // AddCertificateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(784, 241);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "AddCertificateForm";
            this.Text = "Add Client Certificate";
            this.Shown += new System.EventHandler(this.AddCertificateForm_Shown);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel2.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.controlGroupBox.ResumeLayout(false);
            this.controlGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
