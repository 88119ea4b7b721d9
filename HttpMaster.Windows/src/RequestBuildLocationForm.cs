/*
 * Asks for one location string, either typed or picked with a file browser. OK is enabled only
 * while the text is non-blank, and OkClick just closes the dialog with an OK result. The browse
 * button starts in a remembered folder and then updates it in the shared application settings.
 */
namespace HttpMaster.Windows
{
    using Global;
    using Images;
    using Other;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog asking for a URL or a disk file path from which HTML data is loaded. ContentLocation
    /// returns the text untrimmed.
    /// </summary>
    public class RequestBuildLocationForm : BaseModalForm
    {
        private Container components = null;
        private TextBox locationTextBox;
        private Label label1;
        private Button browseFilesButton;

        /// <summary>
        /// Reads and writes the text box directly, so assigning a different value raises
        /// TextChanged and updates OK's state.
        /// </summary>
        public string ContentLocation
        {
            get { return this.locationTextBox.Text; }
            set { this.locationTextBox.Text = value; }
        }

        public RequestBuildLocationForm()
        {
            this.InitializeComponent();
            // The browse icon is set at run time from a resource icon, not in InitializeComponent.
            this.browseFilesButton.Image = Icons.GetImageFromResourceIcon("browseFiles");
        }

        private void locationTextBox_TextChanged(object sender, EventArgs e)
        {
            // A whitespace-only location keeps OK disabled; the text itself is never trimmed.
            this.okButton.Enabled = !string.IsNullOrEmpty(this.locationTextBox.Text.Trim());
        }

        /// <summary>
        /// Does no validation; the caller reads ContentLocation after an OK result.
        /// </summary>
        protected override void OkClick()
        {
            this.DialogResult = DialogResult.OK;
        }

        private void browseFilesButton_Click(object sender, EventArgs e)
        {
            using (var openDialog = new OpenFileDialog())
            {
                openDialog.Filter = GlobalValues.AllFilesDialogFilter;
                // Starts in the folder remembered from the last chosen file.
                openDialog.InitialDirectory = InputOutputUtils.GetOpenDialogFolder(AppData.ApplicationSettings.RequestBuildFolder);

                if (openDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // Runs only when a file was picked. The folder is remembered even if the user
                // later cancels this dialog.
                this.locationTextBox.Text = openDialog.FileName;
                // For "C:\data\page.html" the remembered folder becomes "C:\data".
                AppData.ApplicationSettings.RequestBuildFolder = Path.GetDirectoryName(openDialog.FileName);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the label, the location box and the browse button in controlGroupBox, and wires
        /// the TextChanged and Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.locationTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.browseFilesButton = new System.Windows.Forms.Button();
            this.topPanel.SuspendLayout();
            this.bottomPanel2.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.controlGroupBox.SuspendLayout();
            this.SuspendLayout();

            this.okButton.Location = new System.Drawing.Point(719, 0);
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 1;

            this.cancelButton.Location = new System.Drawing.Point(799, 0);
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 2;

            this.headerLabel.Size = new System.Drawing.Size(884, 35);

            this.topPanel.Size = new System.Drawing.Size(884, 35);

            this.bottomPanel2.Location = new System.Drawing.Point(0, 126);
            this.bottomPanel2.Size = new System.Drawing.Size(884, 25);

            this.middlePanel.Size = new System.Drawing.Size(884, 81);

            this.controlGroupBox.Controls.Add(this.browseFilesButton);
            this.controlGroupBox.Controls.Add(this.label1);
            this.controlGroupBox.Controls.Add(this.locationTextBox);
            this.controlGroupBox.Size = new System.Drawing.Size(884, 81);

            this.bottomPanel1.Location = new System.Drawing.Point(0, 116);
            this.bottomPanel1.Size = new System.Drawing.Size(884, 10);

            this.bottomPanel3.Location = new System.Drawing.Point(0, 151);
            this.bottomPanel3.Size = new System.Drawing.Size(884, 10);

            this.buttonPanel2.Location = new System.Drawing.Point(794, 0);
            this.buttonPanel1.Location = new System.Drawing.Point(874, 0);

            this.locationTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.locationTextBox.Location = new System.Drawing.Point(11, 38);
            this.locationTextBox.Name = "locationTextBox";
            this.locationTextBox.Size = new System.Drawing.Size(836, 21);
            this.locationTextBox.TabIndex = 0;
            this.locationTextBox.TextChanged += new System.EventHandler(this.locationTextBox_TextChanged);

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(228, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Location (URL or disk file) to obtain HTML data";

            this.browseFilesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseFilesButton.Location = new System.Drawing.Point(851, 38);
            this.browseFilesButton.Name = "browseFilesButton";
            this.browseFilesButton.Size = new System.Drawing.Size(23, 21);
            this.browseFilesButton.TabIndex = 1;
            this.browseFilesButton.UseVisualStyleBackColor = true;
            this.browseFilesButton.Click += new System.EventHandler(this.browseFilesButton_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(884, 161);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "RequestBuildLocationForm";
            this.Text = "HTML Data Location";

            this.topPanel.ResumeLayout(false);
            this.bottomPanel2.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.controlGroupBox.ResumeLayout(false);
            this.controlGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
