/*
 * Shows the running version and, once the form is shown, checks for an update and reports the
 * result. IsUpdateAvailable builds an UpdateManager with the optional proxy and turns any failure
 * into null, which the Shown handler displays as a message. The download link appears only for a
 * true result. The check runs on the UI thread under a wait cursor, so the dialog does not respond
 * until the server answers.
 */
using System;
using System.Windows.Forms;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Asks the update server for the newest version and tells whether it is newer than this one;
    /// the request goes through the proxy of the settings when it is on.
    /// </summary>
    public class UpdatesForm : BasePassiveModalForm
    {
        private ThemedLabel currentVersionLabel;
        private ThemedLabel resultLabel;
        private AppLinkLabel downloadLinkLabel;

        public UpdatesForm()
        {
            InitializeComponent();

            currentVersionLabel.Text = string.Format(FormStrings.version, AboutForm.GetProductData().Version);
        }

        /// <summary>
        /// True when the server offers a newer version, false when not, null when the server cannot
        /// be asked or its answer is no version.
        /// </summary>
        internal static bool? IsUpdateAvailable()
        {
            try
            {
                var productData = AboutForm.GetProductData();
                var updateManager = new UpdateManager
                {
                    Proxy = AppData.ApplicationSettings.ProxyEnabled ? AppProcedures.CreateProxyObject() : null
                };

                // An empty or blank version answer returns null before any comparison, so the
                // comparison runs only on a version the server actually gave.
                if (string.IsNullOrWhiteSpace(updateManager.GetAvailableVersion()))
                {
                    return null;
                }

                return updateManager.IsNewVersionAvailable(productData.Major, productData.Minor, productData.Revision);
            }
            catch (Exception)
            {
                // Any exception, whether from the network or from reading the version, becomes
                // null, so callers never see an exception from this check.
                return null;
            }
        }

        private void UpdatesForm_Shown(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // This call blocks until the request ends. The finally block restores the cursor
                // even if setting the labels throws.
                var updateAvailable = IsUpdateAvailable();
                resultLabel.Text = updateAvailable == null ? Messages.locationCannotBeOpened
                    : updateAvailable.Value ? FormStrings.updateAvailable : FormStrings.updateNotAvailable;
                downloadLinkLabel.Visible = updateAvailable == true;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void downloadLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link opens its own text, so changing that text in InitializeComponent also
            // changes the target.
            AppProcedures.OpenLink(downloadLinkLabel.Text);
        }

        private void InitializeComponent()
        {
            currentVersionLabel = new ThemedLabel();
            resultLabel = new ThemedLabel();
            downloadLinkLabel = new AppLinkLabel();
            controlGroupBox.SuspendLayout();
            SuspendLayout();
            okButton.Size = new System.Drawing.Size(87, 29);
            cancelButton.Size = new System.Drawing.Size(87, 29);
            // 
            // currentVersionLabel
            // 
            currentVersionLabel.AutoSize = true;
            currentVersionLabel.Location = new System.Drawing.Point(20, 15);
            currentVersionLabel.Name = "currentVersionLabel";
            // 
            // resultLabel
            // 
            resultLabel.AutoSize = true;
            resultLabel.Location = new System.Drawing.Point(20, 45);
            resultLabel.Name = "resultLabel";
            // 
            // downloadLinkLabel
            // 
            downloadLinkLabel.AutoSize = true;
            downloadLinkLabel.Location = new System.Drawing.Point(20, 75);
            downloadLinkLabel.Name = "downloadLinkLabel";
            downloadLinkLabel.Text = "https://www.requesttool.example/history";
            downloadLinkLabel.Visible = false;
            downloadLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(downloadLinkLabel_LinkClicked);
            // 
            // controlGroupBox
            // 
            controlGroupBox.Controls.Add(currentVersionLabel);
            controlGroupBox.Controls.Add(resultLabel);
            controlGroupBox.Controls.Add(downloadLinkLabel);
            // 
            // UpdatesForm
            // 
            ClientSize = new System.Drawing.Size(460, 240);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UpdatesForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Updates";
            Shown += new EventHandler(UpdatesForm_Shown);
            controlGroupBox.ResumeLayout(false);
            controlGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
