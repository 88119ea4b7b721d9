/*
 * Edits the body of an HTTP request: the user picks an upload type, a content type and the body
 * text, and this control relays their edits and the action toolstrip's events to the host through
 * its own events. Choosing an upload type relabels the body box, switches it between multi-line
 * and single-line, and chooses which toolstrip actions are on. The toolstrip's form-parse round
 * trip runs in two steps: ParseForm primes the toolstrip from host data and current settings, then
 * HtmlParsed copies the built body back and remembers where it was built. IsProjectItem must be
 * set before CreateActions, which reads it.
 */
using HttpMaster.Texts;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows
{
    public class UploadDataControl : UserControl
    {
        #region members

        string _lastRequestBuildLocation;

        bool _isProjectItem;

        #endregion

        #region events

        public event EventHandler DefineParameter;

        public event EventHandler DefineChaining;

        public event EventHandler UploadDataChanged;

        public event EventHandler<OpenItemListEventArgs> OpenItemList;

        public event EventHandler<ParseFormEventArgs> OpenParseForm;

        public event EventHandler ProjectChange;

        #endregion

        #region constructor

        public UploadDataControl()
        {
            InitializeComponent();

            // The content-type combo stays editable, so these names are only suggestions and any
            // typed text is kept.
            contentTypeComboBox.Items.AddRange(GlobalValues.ContentTypes.Select(x => x.Name).Cast<object>().ToArray());
            // DataSource is bound before ValueMember is set, so SelectedValueChanged can fire here
            // while ValueMember is still empty; the handler's guard skips that call.
            uploadTypeComboBox.DataSource = GlobalValues.UploadDataTypes;
            uploadTypeComboBox.ValueMember = "Id";
            uploadTypeComboBox.DisplayMember = "Name";

            // The other child events are wired in InitializeComponent; this one is wired here.
            uploadAsBase64CheckBox.CheckedChanged += UploadAsBase64Handler;

            // Passes the body box's item-list request up unchanged, keeping the original sender.
            requestBodyTextBox.OpenItemList += OpenDynamicDataList;

            // Mono gives a text box its last set height again when its handle is made (as the page
            // shows, or takes a border), which undoes its anchoring: the body box is stretched to
            // the bottom of the panel again then.
            requestBodyTextBox.HandleCreated += (s, e) =>
            {
                // A single-line box (file path) keeps its own height and is not stretched.
                if (requestBodyTextBox.Multiline)
                    requestBodyTextBox.Height = uploadDataPanel.Height - requestBodyTextBox.Top;
            };
        }

        #endregion

        #region properties

        /// <summary>
        /// Write-only; the encoding only reaches the toolstrip.
        /// </summary>
        public string RequestEncoding
        {
            set { requestBodyActionButton.RequestEncoding = value; }
        }

        void OpenDynamicDataList(object sender, OpenItemListEventArgs e)
        {
            OpenItemList?.Invoke(sender, e);
        }

        /// <summary>
        /// Write-only; the stored flag is later read by CreateActions and by the form-parse
        /// handler, so it should be set before them.
        /// </summary>
        public bool IsProjectItem
        {
            set
            {
                _isProjectItem = value;
                bodyHintBox.Visible = value;

                // With the hint icon hidden, the label moves left to line up with "Content type:"
                // (x = 8).
                if (!value)
                    requestBodyLabel.Left = contentTypeLabel.Left;
            }
        }

        /// <summary>
        /// Call after IsProjectItem is set: the Hide flags and the associated box must be in place
        /// before the toolstrip builds its actions.
        /// </summary>
        public void CreateActions()
        {
            requestBodyActionButton.HideHelp = true;
            requestBodyActionButton.HideDefaultValue = true;
            requestBodyActionButton.HideParameters = !_isProjectItem;
            requestBodyActionButton.HideChainings = !_isProjectItem;
            // Overrides the line above: chainings stay hidden whatever the item kind. The request
            // body builder stays on: it is the body's only entry to it.
            requestBodyActionButton.HideChainings = true;

            requestBodyActionButton.AssociatedTextBox = requestBodyTextBox;
            requestBodyActionButton.CreateActions();
        }

        /// <summary>
        /// 255 in the upload-type list stands for no upload and maps to null, in both directions.
        /// </summary>
        public byte? BodySource
        {
            get
            {
                // Unboxing cast: the bound Id values must be bytes, or this throws.
                byte dataType = (byte)uploadTypeComboBox.SelectedValue;

                return (dataType == 255) ? null : (byte?)dataType;
            }
            set { uploadTypeComboBox.SelectedValue = !value.HasValue ? (byte)255 : value; }
        }

        public string ContentType
        {
            // Trimmed, so " text/xml " is read as "text/xml".
            get { return contentTypeComboBox.Text.Trim(); }
            set { contentTypeComboBox.Text = value; }
        }

        public string RequestBody
        {
            get { return requestBodyTextBox.Text; }
            set { requestBodyTextBox.Text = value; }
        }

        /// <summary>
        /// Gets or sets whether uploading a file and the source filename clicked is ticked up and the file should be uploaded as Base64 encoded
        /// </summary>
        public bool UploadAsBase64
        {
            get { return uploadAsBase64CheckBox.Checked; }
            set { uploadAsBase64CheckBox.Checked = value; }
        }

        /// <summary>
        /// Hands the rename list to the body box and has it refresh its dynamic-data items.
        /// </summary>
        public void RefreshDynamicData(List<AppDynamicTextBox.RenamedItem> renamedItems)
        {
            requestBodyTextBox.RenamedItems = renamedItems;
            requestBodyTextBox.RefreshItems();
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Fires UploadDataChanged event
        /// </summary>
        void UploadAsBase64Handler(object sender, EventArgs e)
        {
            UploadDataChanged?.Invoke(sender, e);
        }

        void requestBodyTextBox_TextChanged(object sender, EventArgs e)
        {
            UploadDataChanged?.Invoke(sender, e);
        }

        void requestBodyActionButton_FileSelected(object sender, EventArgs e)
        {
            // Writing the box raises TextChanged, which also fires UploadDataChanged.
            requestBodyTextBox.Text = requestBodyActionButton.RequestBody;
        }

        void requestBodyActionButton_ParseForm(object sender, EventArgs e)
        {
            // Runs before the toolstrip builds a body: it gathers the start URL from the host,
            // then primes the toolstrip.
            ParseFormEventArgs args = new ParseFormEventArgs();
            // The host fills args synchronously; with no subscriber, InitialUrl stays empty.
            OpenParseForm?.Invoke(sender, args);

            // A location kept from an earlier parse wins over the host's initial URL.
            requestBodyActionButton.RequestBuildLocation = string.IsNullOrEmpty(_lastRequestBuildLocation) ? args.InitialUrl : _lastRequestBuildLocation;
            requestBodyActionButton.DynamicParameterHtmlParseSupported = _isProjectItem;
            // Upload type 2 is the multipart type.
            requestBodyActionButton.MultiPartUploadType = (byte)uploadTypeComboBox.SelectedValue == 2;
            requestBodyActionButton.ContentType = ContentType;
        }

        /// <summary>
        /// Completes the parse round trip: the built body replaces the box text, and its location
        /// is kept for the next ParseForm.
        /// </summary>
        void requestBodyActionButton_HtmlParsed(object sender, EventArgs e)
        {
            requestBodyTextBox.Text = requestBodyActionButton.RequestBody;
            _lastRequestBuildLocation = requestBodyActionButton.RequestBuildLocation;

            // ProjectChange is raised with this control as sender, not the toolstrip.
            if (requestBodyActionButton.ProjectChanged)
                ProjectChange?.Invoke(this, new EventArgs());
        }

        void requestBodyActionButton_DefineParameter(object sender, EventArgs e)
        {
            DefineParameter?.Invoke(sender, e);
        }

        void requestBodyActionButton_DefineChaining(object sender, EventArgs e)
        {
            DefineChaining?.Invoke(sender, e);
        }

        /// <summary>
        /// Fires the UploadDataChanged event
        /// </summary>
        void contentTypeComboBox_TextChanged(object sender, EventArgs e)
        {
            UploadDataChanged?.Invoke(sender, e);
        }

        void uploadTypeComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Skips calls made before ValueMember is set, while the list is still being bound in
            // the constructor.
            if (string.IsNullOrEmpty(uploadTypeComboBox.ValueMember))
                return;

            byte dataType = (byte)uploadTypeComboBox.SelectedValue;
            string labelName = string.Empty;
            // Starts from the current content type, so a type with no case of its own leaves it
            // unchanged.
            string contentType = ContentType;

            switch (dataType)
            {
                // Form variables: a multi-line box stretched to the panel bottom, with body
                // building on and file browsing off.
                case 0://"Form variables and values" // formVars
                    contentType = "application/x-www-form-urlencoded";
                    requestBodyTextBox.Multiline = true;
                    requestBodyTextBox.Height = uploadDataPanel.Height - requestBodyTextBox.Top;
                    labelName = FormStrings.stringBody;
                    requestBodyActionButton.HandleActionState(AppActionToolStrip.ActionEnum.BrowseFiles, false);
                    requestBodyActionButton.HandleActionState(AppActionToolStrip.ActionEnum.BuildBody, true);

                    break;
                // File path: a single-line box, file browsing on and body building off; the
                // default content type offered is image/jpeg.
                case 1://"File path" // filePath
                    contentType = "image/jpeg";
                    requestBodyTextBox.Multiline = false;
                    labelName = FormStrings.filePath;
                    requestBodyActionButton.HandleActionState(AppActionToolStrip.ActionEnum.BuildBody, false);
                    requestBodyActionButton.HandleActionState(AppActionToolStrip.ActionEnum.BrowseFiles, true);

                    break;
                // Multipart: the same layout as form variables, with a multipart label.
                case 2://"Multipart/form-data" // multi
                    contentType = "multipart/form-data";
                    requestBodyTextBox.Multiline = true;
                    requestBodyTextBox.Height = uploadDataPanel.Height - requestBodyTextBox.Top;
                    labelName = FormStrings.multipartBody;
                    requestBodyActionButton.HandleActionState(AppActionToolStrip.ActionEnum.BrowseFiles, false);
                    requestBodyActionButton.HandleActionState(AppActionToolStrip.ActionEnum.BuildBody, true);

                    break;
                default://no upload
                    // Only 255 gets a label text; any other unknown value leaves the label as just
                    // ":".
                    if (dataType == 255)
                        labelName = FormStrings.requestData;
                    break;
            }

            requestBodyLabel.Text = labelName + @":";
            // The Base64 option applies only to file-path uploads (type 1).
            uploadAsBase64CheckBox.Visible = dataType == 1;

            // With no upload, every body field is disabled, but the values they hold are kept.
            uploadDataPanel.Enabled = dataType != 255;

            // Only a change the user makes in the combo replaces the content type and raises
            // UploadDataChanged; a change made in code through BodySource keeps the stored content
            // type and stays silent.
            if (uploadTypeComboBox.Focused)
            {
                ContentType = contentType;
                UploadDataChanged?.Invoke(sender, e);
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Clears the text highlight the content-type combo may show after it is filled.
        /// </summary>
        public void FinishUi()
        {
            contentTypeComboBox.SelectionLength = 0;
        }

        #endregion

        #region defaults

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides layout, this wires the combos, the body box and the toolstrip events to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadDataControl));
            this.bodySourceLabel = new System.Windows.Forms.Label();
            this.requestBodyLabel = new System.Windows.Forms.Label();
            this.containerPanel = new System.Windows.Forms.Panel();
            this.uploadTypeComboBox = new System.Windows.Forms.ComboBox();
            this.uploadDataPanel = new System.Windows.Forms.Panel();
            this.contentTypeHelp = new AppHelpButton();
            this.contentTypeLabel = new System.Windows.Forms.Label();
            this.contentTypeComboBox = new System.Windows.Forms.ComboBox();
            this.bodyHintBox = new AppDynamicDataHintBox();
            this.uploadAsBase64CheckBox = new System.Windows.Forms.CheckBox();
            this.requestBodyActionButton = new AppActionToolStrip();
            this.requestBodyTextBox = new AppDynamicTextBox();
            this.bodyDataSourceHelp = new AppHelpButton();
            this.containerPanel.SuspendLayout();
            this.uploadDataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bodyHintBox)).BeginInit();
            this.SuspendLayout();
            // 
            // bodySourceLabel
            // 
            this.bodySourceLabel.AutoSize = true;
            this.bodySourceLabel.Location = new System.Drawing.Point(8, 3);
            this.bodySourceLabel.Name = "bodySourceLabel";
            this.bodySourceLabel.Size = new System.Drawing.Size(91, 13);
            this.bodySourceLabel.TabIndex = 38;
            this.bodySourceLabel.Text = "Upload data type:";
            // 
            // requestBodyLabel
            // 
            this.requestBodyLabel.AutoSize = true;
            this.requestBodyLabel.Location = new System.Drawing.Point(27, 28);
            this.requestBodyLabel.Name = "requestBodyLabel";
            this.requestBodyLabel.Size = new System.Drawing.Size(74, 13);
            this.requestBodyLabel.TabIndex = 36;
            this.requestBodyLabel.Text = "Request data:";
            // 
            // containerPanel
            // 
            this.containerPanel.Controls.Add(this.uploadTypeComboBox);
            this.containerPanel.Controls.Add(this.uploadDataPanel);
            this.containerPanel.Controls.Add(this.bodyDataSourceHelp);
            this.containerPanel.Controls.Add(this.bodySourceLabel);
            this.containerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerPanel.Location = new System.Drawing.Point(0, 0);
            this.containerPanel.Name = "containerPanel";
            this.containerPanel.Size = new System.Drawing.Size(713, 142);
            this.containerPanel.TabIndex = 40;
            // 
            // uploadTypeComboBox
            // 
            this.uploadTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uploadTypeComboBox.FormattingEnabled = true;
            this.uploadTypeComboBox.Location = new System.Drawing.Point(115, 0);
            this.uploadTypeComboBox.Name = "uploadTypeComboBox";
            this.uploadTypeComboBox.Size = new System.Drawing.Size(297, 21);
            this.uploadTypeComboBox.TabIndex = 0;
            this.uploadTypeComboBox.SelectedValueChanged += new System.EventHandler(this.uploadTypeComboBox_SelectedValueChanged);
            // 
            // uploadDataPanel
            // 
            this.uploadDataPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.uploadDataPanel.Controls.Add(this.contentTypeHelp);
            this.uploadDataPanel.Controls.Add(this.contentTypeLabel);
            this.uploadDataPanel.Controls.Add(this.contentTypeComboBox);
            this.uploadDataPanel.Controls.Add(this.bodyHintBox);
            this.uploadDataPanel.Controls.Add(this.requestBodyLabel);
            this.uploadDataPanel.Controls.Add(this.uploadAsBase64CheckBox);
            this.uploadDataPanel.Controls.Add(this.requestBodyActionButton);
            this.uploadDataPanel.Controls.Add(this.requestBodyTextBox);
            this.uploadDataPanel.Location = new System.Drawing.Point(0, 25);
            this.uploadDataPanel.Name = "uploadDataPanel";
            this.uploadDataPanel.Size = new System.Drawing.Size(713, 117);
            this.uploadDataPanel.TabIndex = 44;
            // 
            // contentTypeHelp
            // 
            this.contentTypeHelp.HelpId = "contentType";
            this.contentTypeHelp.Image = global::HttpMaster.Windows.Properties.Resources.info;
            this.contentTypeHelp.Location = new System.Drawing.Point(418, 0);
            this.contentTypeHelp.Name = "contentTypeHelp";
            this.contentTypeHelp.Size = new System.Drawing.Size(23, 22);
            this.contentTypeHelp.TabIndex = 43;
            this.contentTypeHelp.TabStop = false;
            this.contentTypeHelp.UseVisualStyleBackColor = true;
            // 
            // contentTypeLabel
            // 
            this.contentTypeLabel.AutoSize = true;
            this.contentTypeLabel.Location = new System.Drawing.Point(8, 3);
            this.contentTypeLabel.Name = "contentTypeLabel";
            this.contentTypeLabel.Size = new System.Drawing.Size(70, 13);
            this.contentTypeLabel.TabIndex = 42;
            this.contentTypeLabel.Text = "Content type:";
            // 
            // contentTypeComboBox
            // 
            this.contentTypeComboBox.FormattingEnabled = true;
            this.contentTypeComboBox.Location = new System.Drawing.Point(115, 0);
            this.contentTypeComboBox.Name = "contentTypeComboBox";
            this.contentTypeComboBox.Size = new System.Drawing.Size(297, 21);
            this.contentTypeComboBox.TabIndex = 1;
            this.contentTypeComboBox.TextChanged += new System.EventHandler(this.contentTypeComboBox_TextChanged);
            // 
            // bodyHintBox
            // 
            this.bodyHintBox.Image = ((System.Drawing.Image)(resources.GetObject("bodyHintBox.Image")));
            this.bodyHintBox.Location = new System.Drawing.Point(11, 27);
            this.bodyHintBox.Name = "bodyHintBox";
            this.bodyHintBox.Size = new System.Drawing.Size(16, 16);
            this.bodyHintBox.TabIndex = 37;
            this.bodyHintBox.TabStop = false;
            // 
            // uploadAsBase64CheckBox
            // 
            this.uploadAsBase64CheckBox.AutoSize = true;
            this.uploadAsBase64CheckBox.Location = new System.Drawing.Point(115, 50);
            this.uploadAsBase64CheckBox.Name = "uploadAsBase64CheckBox";
            this.uploadAsBase64CheckBox.Size = new System.Drawing.Size(201, 17);
            this.uploadAsBase64CheckBox.TabIndex = 4;
            this.uploadAsBase64CheckBox.Text = "Upload file contents as Base64 string";
            this.uploadAsBase64CheckBox.UseVisualStyleBackColor = true;
            this.uploadAsBase64CheckBox.Visible = false;
            // 
            // requestBodyActionButton
            // 
            this.requestBodyActionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.requestBodyActionButton.AssociatedTextBox = null;
            this.requestBodyActionButton.AutoSize = false;
            this.requestBodyActionButton.BackColor = System.Drawing.Color.Transparent;
            this.requestBodyActionButton.CurrentProject = null;
            this.requestBodyActionButton.Dock = System.Windows.Forms.DockStyle.None;
            this.requestBodyActionButton.DynamicParameterHtmlParseSupported = false;
            this.requestBodyActionButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.requestBodyActionButton.GripMargin = new System.Windows.Forms.Padding(0);
            this.requestBodyActionButton.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.requestBodyActionButton.HideBrowseFiles = false;
            this.requestBodyActionButton.HideChainings = false;
            this.requestBodyActionButton.HideDefaultValue = false;
            this.requestBodyActionButton.HideHelp = false;
            this.requestBodyActionButton.HideParameters = false;
            this.requestBodyActionButton.HideParseForm = false;
            this.requestBodyActionButton.IgnoreLineBreaks = false;
            this.requestBodyActionButton.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.requestBodyActionButton.Location = new System.Drawing.Point(684, 25);
            this.requestBodyActionButton.MultiPartUploadType = false;
            this.requestBodyActionButton.Name = "requestBodyActionButton";
            this.requestBodyActionButton.Padding = new System.Windows.Forms.Padding(0);
            this.requestBodyActionButton.ProjectChanged = false;
            this.requestBodyActionButton.RequestBody = null;
            this.requestBodyActionButton.RequestBuildLocation = null;
            this.requestBodyActionButton.RequestEncoding = null;
            this.requestBodyActionButton.Size = new System.Drawing.Size(26, 26);
            this.requestBodyActionButton.TabIndex = 3;
            this.requestBodyActionButton.TabStop = true;
            this.requestBodyActionButton.Text = "appActionToolStrip1";
            this.requestBodyActionButton.ParseForm += new System.EventHandler(this.requestBodyActionButton_ParseForm);
            this.requestBodyActionButton.HtmlParsed += new System.EventHandler(this.requestBodyActionButton_HtmlParsed);
            this.requestBodyActionButton.FileSelected += new System.EventHandler(this.requestBodyActionButton_FileSelected);
            this.requestBodyActionButton.DefineParameter += new System.EventHandler(this.requestBodyActionButton_DefineParameter);
            this.requestBodyActionButton.DefineChaining += new System.EventHandler(this.requestBodyActionButton_DefineChaining);
            // 
            // requestBodyTextBox
            // 
            this.requestBodyTextBox.AcceptsReturn = true;
            this.requestBodyTextBox.AcceptsTab = true;
            this.requestBodyTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.requestBodyTextBox.DisableChangeNotification = false;
            this.requestBodyTextBox.Location = new System.Drawing.Point(115, 25);
            this.requestBodyTextBox.MaxLength = 0;
            this.requestBodyTextBox.Multiline = true;
            this.requestBodyTextBox.Name = "requestBodyTextBox";
            this.requestBodyTextBox.RenamedItems = null;
            this.requestBodyTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.requestBodyTextBox.Size = new System.Drawing.Size(567, 92);
            this.requestBodyTextBox.TabIndex = 2;
            this.requestBodyTextBox.ValidationField = false;
            this.requestBodyTextBox.TextChanged += new System.EventHandler(this.requestBodyTextBox_TextChanged);
            // 
            // bodyDataSourceHelp
            // 
            this.bodyDataSourceHelp.HelpId = "bodyDataSource";
            this.bodyDataSourceHelp.Image = global::HttpMaster.Windows.Properties.Resources.info;
            this.bodyDataSourceHelp.Location = new System.Drawing.Point(418, 0);
            this.bodyDataSourceHelp.Name = "bodyDataSourceHelp";
            this.bodyDataSourceHelp.Size = new System.Drawing.Size(23, 22);
            this.bodyDataSourceHelp.TabIndex = 39;
            this.bodyDataSourceHelp.TabStop = false;
            this.bodyDataSourceHelp.UseVisualStyleBackColor = true;
            // 
            // UploadDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.containerPanel);
            this.Name = "UploadDataControl";
            this.Size = new System.Drawing.Size(713, 142);
            this.containerPanel.ResumeLayout(false);
            this.containerPanel.PerformLayout();
            this.uploadDataPanel.ResumeLayout(false);
            this.uploadDataPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bodyHintBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Child controls made in InitializeComponent; all of them exist once the constructor has
        /// run.
        /// </summary>
        private Label bodySourceLabel;
        private Label requestBodyLabel;
        private AppDynamicDataHintBox bodyHintBox;
        private Panel containerPanel;
        private AppDynamicTextBox requestBodyTextBox;
        private AppHelpButton bodyDataSourceHelp;
        private AppActionToolStrip requestBodyActionButton;
        private CheckBox uploadAsBase64CheckBox;
        private Label contentTypeLabel;
        private ComboBox contentTypeComboBox;
        private Panel uploadDataPanel;
        private AppHelpButton contentTypeHelp;
        private ComboBox uploadTypeComboBox;
        #endregion        
    }
}
