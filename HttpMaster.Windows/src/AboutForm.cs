/*
 * Fills a fixed-size About dialog from the program's assembly data, the portable or installer
 * edition and the processor type. Clicking the link label opens the label's own text as a link.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Shows the program's name, version, edition and copyright, with a link to the website.
    /// </summary>
    public class AboutForm : BasePassiveModalForm
    {
        private ThemedLabel productLabel;
        private ThemedLabel versionLabel;
        private ThemedLabel architectureLabel;
        private ThemedLabel copyrightLabel;
        private AppLinkLabel webSiteLinkLabel;

        public AboutForm()
        {
            InitializeComponent();

            var productData = GetProductData();
            productLabel.Text = GlobalValues.applicationName;
            versionLabel.Text = string.Format(FormStrings.version, productData.Version);
            var edition = OtherUtils.IsPortable() ? FormStrings.portableEdition : FormStrings.installerEdition;
            architectureLabel.Text = string.Format(FormStrings.architecture, edition, AppProcedures.GetProcessorType());
            copyrightLabel.Text = productData.Copyright;
        }

        /// <summary>
        /// The program's product name, version and copyright, read from its assembly.
        /// </summary>
        internal static ProductDataManager GetProductData()
        {
            // ParseData works on the two properties set here, so they must be assigned before it
            // is called.
            var productDataManager = new ProductDataManager
            {
                ProductVersion = Application.ProductVersion,
                ExecutingAssembly = Assembly.GetExecutingAssembly()
            };
            productDataManager.ParseData();
            return productDataManager;
        }

        private void webSiteLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppProcedures.OpenLink(webSiteLinkLabel.Text);
        }

        /// <summary>
        /// Stacks the five labels in the inherited control group box, 25 to 35 pixels apart, and
        /// resizes the inherited OK and Cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            productLabel = new ThemedLabel();
            versionLabel = new ThemedLabel();
            architectureLabel = new ThemedLabel();
            copyrightLabel = new ThemedLabel();
            webSiteLinkLabel = new AppLinkLabel();
            controlGroupBox.SuspendLayout();
            SuspendLayout();
            okButton.Size = new System.Drawing.Size(87, 29);
            cancelButton.Size = new System.Drawing.Size(87, 29);
            // 
            // productLabel
            // 
            productLabel.AutoSize = true;
            productLabel.Font = new System.Drawing.Font(Font.FontFamily, 12F, System.Drawing.FontStyle.Bold);
            productLabel.Location = new System.Drawing.Point(20, 15);
            productLabel.Name = "productLabel";
            // 
            // versionLabel
            // 
            versionLabel.AutoSize = true;
            versionLabel.Location = new System.Drawing.Point(20, 50);
            versionLabel.Name = "versionLabel";
            // 
            // architectureLabel
            // 
            architectureLabel.AutoSize = true;
            architectureLabel.Location = new System.Drawing.Point(20, 75);
            architectureLabel.Name = "architectureLabel";
            // 
            // copyrightLabel
            // 
            copyrightLabel.AutoSize = true;
            copyrightLabel.Location = new System.Drawing.Point(20, 100);
            copyrightLabel.Name = "copyrightLabel";
            // 
            // webSiteLinkLabel
            // 
            webSiteLinkLabel.AutoSize = true;
            webSiteLinkLabel.Location = new System.Drawing.Point(20, 130);
            webSiteLinkLabel.Name = "webSiteLinkLabel";
            webSiteLinkLabel.Text = "https://www.requesttool.example";
            webSiteLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(webSiteLinkLabel_LinkClicked);
            // 
            // controlGroupBox
            // 
            controlGroupBox.Controls.Add(productLabel);
            controlGroupBox.Controls.Add(versionLabel);
            controlGroupBox.Controls.Add(architectureLabel);
            controlGroupBox.Controls.Add(copyrightLabel);
            controlGroupBox.Controls.Add(webSiteLinkLabel);
            // 
            // AboutForm
            // 
            ClientSize = new System.Drawing.Size(460, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            controlGroupBox.ResumeLayout(false);
            controlGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
