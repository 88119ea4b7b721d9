namespace HttpMaster.Windows
{
	partial class BasicRequestControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.basicRequestSplitContainer = new System.Windows.Forms.SplitContainer();
			this.requestDataGroupBox = new System.Windows.Forms.GroupBox();
			this.urlTextBox = new System.Windows.Forms.TextBox();
			this.requestEncodingComboBox = new HttpMaster.Windows.Components.AppEncodingComboBox();
			this.httpProtocolComboBox = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.headersControl = new HttpMaster.Windows.Controls.HeadersControl();
			this.label3 = new System.Windows.Forms.Label();
			this.urlActionButton = new HttpMaster.Windows.AppActionToolStrip();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.httpMethodComboBox = new System.Windows.Forms.ComboBox();
			this.postPanel = new System.Windows.Forms.Panel();
			this.uploadDataControl = new HttpMaster.Windows.UploadDataControl();
			this.executionDataControl = new HttpMaster.Windows.ExecutionDataControl();
			((System.ComponentModel.ISupportInitialize)(this.basicRequestSplitContainer)).BeginInit();
			this.basicRequestSplitContainer.Panel1.SuspendLayout();
			this.basicRequestSplitContainer.Panel2.SuspendLayout();
			this.basicRequestSplitContainer.SuspendLayout();
			this.requestDataGroupBox.SuspendLayout();
			this.postPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// basicRequestSplitContainer
			// 
			this.basicRequestSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.basicRequestSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.basicRequestSplitContainer.Name = "basicRequestSplitContainer";
			this.basicRequestSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// basicRequestSplitContainer.Panel1
			// 
			this.basicRequestSplitContainer.Panel1.Controls.Add(this.requestDataGroupBox);
			// 
			// basicRequestSplitContainer.Panel2
			// 
			this.basicRequestSplitContainer.Panel2.Controls.Add(this.executionDataControl);
			this.basicRequestSplitContainer.Size = new System.Drawing.Size(750, 600);
			this.basicRequestSplitContainer.SplitterDistance = 279;
			this.basicRequestSplitContainer.TabIndex = 1;
			this.basicRequestSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.basicRequestSplitContainer_SplitterMoved);
			// 
			// requestDataGroupBox
			// 
			this.requestDataGroupBox.Controls.Add(this.urlTextBox);
			this.requestDataGroupBox.Controls.Add(this.requestEncodingComboBox);
			this.requestDataGroupBox.Controls.Add(this.httpProtocolComboBox);
			this.requestDataGroupBox.Controls.Add(this.label6);
			this.requestDataGroupBox.Controls.Add(this.label7);
			this.requestDataGroupBox.Controls.Add(this.headersControl);
			this.requestDataGroupBox.Controls.Add(this.label3);
			this.requestDataGroupBox.Controls.Add(this.urlActionButton);
			this.requestDataGroupBox.Controls.Add(this.label1);
			this.requestDataGroupBox.Controls.Add(this.label2);
			this.requestDataGroupBox.Controls.Add(this.httpMethodComboBox);
			this.requestDataGroupBox.Controls.Add(this.postPanel);
			this.requestDataGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.requestDataGroupBox.Location = new System.Drawing.Point(0, 0);
			this.requestDataGroupBox.Name = "requestDataGroupBox";
			this.requestDataGroupBox.Size = new System.Drawing.Size(750, 279);
			this.requestDataGroupBox.TabIndex = 0;
			this.requestDataGroupBox.TabStop = false;
			this.requestDataGroupBox.Text = "Request data";
			// 
			// urlTextBox
			// 
			this.urlTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.urlTextBox.Location = new System.Drawing.Point(115, 20);
			this.urlTextBox.Name = "urlTextBox";
			this.urlTextBox.Size = new System.Drawing.Size(603, 20);
			this.urlTextBox.TabIndex = 0;
			this.urlTextBox.TextChanged += new System.EventHandler(this.urlTextBox_TextChanged);
			// 
			// requestEncodingComboBox
			// 
			this.requestEncodingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.requestEncodingComboBox.FormattingEnabled = true;
			this.requestEncodingComboBox.Location = new System.Drawing.Point(115, 108);
			this.requestEncodingComboBox.Name = "requestEncodingComboBox";
			this.requestEncodingComboBox.Size = new System.Drawing.Size(297, 21);
			this.requestEncodingComboBox.TabIndex = 3;
			this.requestEncodingComboBox.SelectedIndexChanged += new System.EventHandler(this.requestEncodingComboBox_SelectedIndexChanged);
			// 
			// httpProtocolComboBox
			// 
			this.httpProtocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.httpProtocolComboBox.FormattingEnabled = true;
			this.httpProtocolComboBox.Location = new System.Drawing.Point(352, 133);
			this.httpProtocolComboBox.Name = "httpProtocolComboBox";
			this.httpProtocolComboBox.Size = new System.Drawing.Size(60, 21);
			this.httpProtocolComboBox.TabIndex = 5;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(257, 136);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(89, 13);
			this.label6.TabIndex = 28;
			this.label6.Text = "Protocol version: ";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 111);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(97, 13);
			this.label7.TabIndex = 30;
			this.label7.Text = "Request encoding:";
			// 
			// headersControl
			// 
			this.headersControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.headersControl.HeadersText = "";
			this.headersControl.Location = new System.Drawing.Point(115, 45);
			this.headersControl.Name = "headersControl";
			this.headersControl.Size = new System.Drawing.Size(633, 58);
			this.headersControl.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(91, 13);
			this.label3.TabIndex = 26;
			this.label3.Text = "Request headers:";
			// 
			// urlActionButton
			// 
			this.urlActionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.urlActionButton.AssociatedTextBox = null;
			this.urlActionButton.AutoSize = false;
			this.urlActionButton.BackColor = System.Drawing.Color.Transparent;
			this.urlActionButton.CurrentProject = null;
			this.urlActionButton.Dock = System.Windows.Forms.DockStyle.None;
			this.urlActionButton.DynamicParameterHtmlParseSupported = false;
			this.urlActionButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.urlActionButton.GripMargin = new System.Windows.Forms.Padding(0);
			this.urlActionButton.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.urlActionButton.HideBrowseFiles = false;
			this.urlActionButton.HideChainings = false;
			this.urlActionButton.HideDefaultValue = false;
			this.urlActionButton.HideHelp = false;
			this.urlActionButton.HideParameters = false;
			this.urlActionButton.HideParseForm = false;
			this.urlActionButton.IgnoreLineBreaks = false;
			this.urlActionButton.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
			this.urlActionButton.Location = new System.Drawing.Point(720, 20);
			this.urlActionButton.MultiPartUploadType = false;
			this.urlActionButton.Name = "urlActionButton";
			this.urlActionButton.Padding = new System.Windows.Forms.Padding(0);
			this.urlActionButton.ProjectChanged = false;
			this.urlActionButton.RequestBody = null;
			this.urlActionButton.RequestBuildLocation = null;
			this.urlActionButton.RequestEncoding = null;
			this.urlActionButton.Size = new System.Drawing.Size(26, 26);
			this.urlActionButton.TabIndex = 1;
			this.urlActionButton.TabStop = true;
			this.urlActionButton.Text = "appActionToolStrip1";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(82, 13);
			this.label1.TabIndex = 24;
			this.label1.Text = "Execution URL:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 136);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 13);
			this.label2.TabIndex = 25;
			this.label2.Text = "Method (verb):";
			// 
			// httpMethodComboBox
			// 
			this.httpMethodComboBox.FormattingEnabled = true;
			this.httpMethodComboBox.Location = new System.Drawing.Point(115, 133);
			this.httpMethodComboBox.Name = "httpMethodComboBox";
			this.httpMethodComboBox.Size = new System.Drawing.Size(130, 21);
			this.httpMethodComboBox.TabIndex = 4;
			this.httpMethodComboBox.TextChanged += new System.EventHandler(this.urlTextBox_TextChanged);
			// 
			// postPanel
			// 
			this.postPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.postPanel.Controls.Add(this.uploadDataControl);
			this.postPanel.Location = new System.Drawing.Point(0, 158);
			this.postPanel.Name = "postPanel";
			this.postPanel.Size = new System.Drawing.Size(750, 112);
			this.postPanel.TabIndex = 6;
			// 
			// uploadDataControl
			// 
			this.uploadDataControl.BodySource = null;
			this.uploadDataControl.ContentType = "";
			this.uploadDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uploadDataControl.Location = new System.Drawing.Point(0, 0);
			this.uploadDataControl.Name = "uploadDataControl";
			this.uploadDataControl.RequestBody = "";
			this.uploadDataControl.Size = new System.Drawing.Size(750, 112);
			this.uploadDataControl.TabIndex = 0;
			this.uploadDataControl.UploadAsBase64 = false;
			// 
			// executionDataControl
			// 
			this.executionDataControl.ActiveProject = null;
			this.executionDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.executionDataControl.ExecutionData = null;
			this.executionDataControl.ItemId = null;
			this.executionDataControl.ItemName = null;
			this.executionDataControl.Location = new System.Drawing.Point(0, 0);
			this.executionDataControl.Name = "executionDataControl";
			this.executionDataControl.Size = new System.Drawing.Size(750, 317);
			this.executionDataControl.TabIndex = 0;
			// 
			// BasicRequestControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.basicRequestSplitContainer);
			this.Name = "BasicRequestControl";
			this.Size = new System.Drawing.Size(750, 600);
			this.basicRequestSplitContainer.Panel1.ResumeLayout(false);
			this.basicRequestSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.basicRequestSplitContainer)).EndInit();
			this.basicRequestSplitContainer.ResumeLayout(false);
			this.requestDataGroupBox.ResumeLayout(false);
			this.requestDataGroupBox.PerformLayout();
			this.postPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.SplitContainer basicRequestSplitContainer;
		private System.Windows.Forms.TextBox urlTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox httpMethodComboBox;
		private ExecutionDataControl executionDataControl;
		private System.Windows.Forms.GroupBox requestDataGroupBox;
		private AppActionToolStrip urlActionButton;
		private System.Windows.Forms.Label label3;
		private Controls.HeadersControl headersControl;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox httpProtocolComboBox;
		private Components.AppEncodingComboBox requestEncodingComboBox;
		private UploadDataControl uploadDataControl;
		private System.Windows.Forms.Panel postPanel;
	}
}
