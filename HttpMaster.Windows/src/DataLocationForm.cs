/*
 * Shows a modal dialog that collects one URL or file path. The text box is the only store for that
 * value. DataLocation reads and writes it, its TextChanged handler enables OK only while it holds
 * non-blank text, and OkClick closes the dialog with OK. The browse button opens a file picker in
 * a remembered folder chosen by PickLocation. It then puts the picked path in the text box and
 * saves that file's folder back to ApplicationSettings for the next browse, so PickLocation should
 * be set before the dialog is shown.
 */
using static HttpMaster.Windows.Other.AppData;
using System;
using System.Windows.Forms;
using HttpMaster.Global;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Collects location (url or file path)
    /// </summary>
    public class DataLocationForm : BaseModalForm
    {
        #region -- Properties --

        /// <summary>
        /// What to look for: 'RequestBuilder' data file or any 'Swagger' contract
        /// </summary>
        public GlobalValues.PickLocationEnum PickLocation { get; set; }

        /// <summary>
        /// Gets or sets the data location value
        /// </summary>
        public string DataLocation
        {
            // The text is returned untrimmed, so spaces the user typed around a location reach the
            // caller.
            get { return locationTextBox.Text; }
            set { locationTextBox.Text = value; }
        }
        #endregion

        #region -- Constructors --

        /// <summary>
        /// Constructor
        /// </summary>
        public DataLocationForm()
        {
            // InitializeComponent adds this form's controls to panels inherited from BaseModalForm
            // and hooks up the TextChanged and Click handlers.
            InitializeComponent();
        }
        #endregion

        #region -- Events --

        /// <summary>
        /// Handle a change in data location value
        /// </summary>
        private void locationTextBox_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty, so OK stays disabled until there is visible
            // text; setting DataLocation also runs this.
            okButton.Enabled = (!string.IsNullOrEmpty(locationTextBox.Text.Trim()));
        }
        #endregion

        #region -- Overrides --

        /// <summary>
        /// Button Action
        /// </summary>
        protected override void OkClick()
        {
            // Setting DialogResult closes the modal dialog; the caller then reads DataLocation.
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region -- Browse --

        /// <summary>
        /// Browse to find data file
        /// </summary>
        private void browseFilesButton_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                // The filter comes from GlobalValues and does not depend on PickLocation.
                ofd.Filter = GlobalValues.AllFilesDialogFilter;

                // Any PickLocation other than Swagger opens in the request-builder folder.
                string initialFolder = ApplicationSettings.RequestBuildFolder;
                if (PickLocation == GlobalValues.PickLocationEnum.Swagger)
                {
                    initialFolder = ApplicationSettings.SwaggerFolder;
                }

                ofd.InitialDirectory = InputOutputUtils.GetOpenDialogFolder(initialFolder);

                // Cancelling leaves the typed location and both remembered folders unchanged.
                if (ofd.ShowDialog() != DialogResult.OK)
                    return;

                // This raises TextChanged, which enables OK for the picked file.
                locationTextBox.Text = ofd.FileName;
                // For example, a picked path of C:\specs\api.json yields C:\specs, which becomes
                // the starting folder next time.
                string selectedFolder = System.IO.Path.GetDirectoryName(ofd.FileName);

                // The folder is remembered only for Swagger and RequestBuilder; other PickLocation
                // values change neither setting.
                if (PickLocation == GlobalValues.PickLocationEnum.Swagger)
                {
                    ApplicationSettings.SwaggerFolder = selectedFolder;
                }

                if (PickLocation == GlobalValues.PickLocationEnum.RequestBuilder)
                {
                    ApplicationSettings.RequestBuildFolder = selectedFolder;
                }
            }
        }
        #endregion

        #region InitializeComponent

        /// <summary>
        /// Disposes the designer container and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components stays null unless something assigns it, so it is checked before disposal.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The positions line up in the fixed 884-wide client area: the text box starts at x=11 and
        /// is 836 wide, so it ends at 847. The browse button starts at 851 and ends at 874, which
        /// leaves a 10-pixel margin.
        /// </summary>
        private void InitializeComponent()
        {
            this.locationTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.browseFilesButton = new HttpMaster.Windows.Components.BrowseButton();
            this.topPanel.SuspendLayout();
            this.bottomPanel2.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.controlGroupBox.SuspendLayout();
            this.SuspendLayout();
            this.okButton.Location = new System.Drawing.Point(719, 0);
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.Location = new System.Drawing.Point(799, 0);
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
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
            this.locationTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.locationTextBox.Location = new System.Drawing.Point(11, 38);
            this.locationTextBox.Name = "locationTextBox";
            this.locationTextBox.Size = new System.Drawing.Size(836, 21);
            this.locationTextBox.TabIndex = 0;
            this.locationTextBox.TextChanged += new System.EventHandler(this.locationTextBox_TextChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Location (URL or disk file) to obtain data from";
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
            this.Name = "DataLocationForm";
            this.Text = "Data Location";
            this.topPanel.ResumeLayout(false);
            this.bottomPanel2.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.controlGroupBox.ResumeLayout(false);
            this.controlGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Fields

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox locationTextBox;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// This is the project's own button type, and its Click event runs browseFilesButton_Click.
        /// </summary>
        private Components.BrowseButton browseFilesButton;
        #endregion
    }
}
