using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Images;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows
{
	public partial class BasicRequestControl : UserControl
	{
		public GlobalValues.OpenBasicRequestTypeEnum _openBasicRequestType;
		public GlobalValues.OpenBasicRequestTypeEnum OpenBasicRequestType
		{
			get { return _openBasicRequestType; }
			set
			{
				// Assign through the property. Writing the field directly leaves
				// executionDataControl out of step.
				_openBasicRequestType = value;
				executionDataControl.OpenBasicRequestType = value;
			}
		}

		public BasicRequestControl()
		{
			InitializeComponent();
			// IsProjectItem is set before CreateActions, for the same reason.
			uploadDataControl.IsProjectItem = false;
			uploadDataControl.CreateActions();
			uploadDataControl.OpenParseForm += OpenParseForm;

			httpMethodComboBox.Items.AddRange(GlobalValues.HttpMethods.Select(x => x.Name).Cast<object>().ToArray());
			httpProtocolComboBox.Items.AddRange(GlobalValues.HttpProtocols.Select(x => x.Name).Cast<object>().ToArray());

			requestEncodingComboBox.FillComboBox();
			// Start with no encoding chosen, so EnableExecute stays false until one is set.
			requestEncodingComboBox.SelectedIndex = -1;

			// smaller controls
			executionDataControl.IsBasicRequest = true;
			executionDataControl.OpenAsBasicButtonVisible = false;

			// parent form triggers execute request with enter
			urlTextBox.Tag = "trigger_enter";
			httpMethodComboBox.Tag = "trigger_enter";
			httpProtocolComboBox.Tag = "trigger_enter";
			requestEncodingComboBox.Tag = "trigger_enter";

			urlActionButton.HideParameters = true;
			urlActionButton.HideParseForm = true;
			urlActionButton.HideHelp = true;
			urlActionButton.HideDefaultValue = true;
			urlActionButton.HideBrowseFiles = true;
			urlActionButton.HideChainings = true;
			urlActionButton.AssociatedTextBox = urlTextBox;
			// The Hide flags and AssociatedTextBox are set before CreateActions, so the built
			// actions reflect them.
			urlActionButton.CreateActions();

			// The response pane raises these; the request window decides what they do.
			executionDataControl.Closed += (_, e) =>
			{
				CloseUntilManuallyShown = e.CloseUntilManuallyShown;
				LowerPartClosed?.Invoke(this, e);
			};
			executionDataControl.ShowHideUpperPane += (_, e) => UpperPartClosed?.Invoke(this, e);
			executionDataControl.SetAsParameterDisplayed += (_, e) => SetAsParameterDisplayed?.Invoke(this, e);
			executionDataControl.SetManualParameterValue += (_, e) => SetManualParameterValue?.Invoke(this, e);
			executionDataControl.ManageParameters += (_, e) => ManageParameters?.Invoke(this, e);
			// The protocol is a project-wide option of the request window, so the tab shows the
			// default one.
			HttpProtocol = GlobalValues.HttpProtocols.First(x => x.Default).Name;
		}

		public GlobalValues.CreateBasicRequestTabTypeEnum CreateTabType { get; set; }

		public string TabText { get; set; }

		public int BodyViewer { get; set; }

		public bool IncludeAuthenticationData { get; set; }

		public bool RunBeforeAndAfterActions { get; set; }

		public List<string> Certificates { get; set; }

		public List<ParameterItem> QueryStringParameters { get; set; }

		public bool IsExecutionDisabled { get; set; }

		/// <summary>
		/// Set when the response pane was closed with its own close button: it then stays closed
		/// after a run until it is shown again by hand.
		/// </summary>
		public bool CloseUntilManuallyShown { get; private set; }

		public bool IsRequestBodyFocused => uploadDataControl.ContainsFocus;

		public event EventHandler OpenUrlBuilder;
		public event EventHandler LowerPartClosed;
		public event EventHandler UpperPartClosed;
		public event EventHandler<SetAsParameterEventArgs> SetAsParameterDisplayed;
		public event EventHandler SetManualParameterValue;
		public event EventHandler ManageParameters;

		/// <summary>
		/// Runs when the tab is first selected: the saved splitter position and tab of the
		/// response pane are restored.
		/// </summary>
		public void InitializeTab()
		{
			executionDataControl.InitializeTabPages(false);
			SetSplitterVerticalOffset();
		}

		/// <summary>
		/// While the tab executes its request data cannot change.
		/// </summary>
		public void SetExecutionUi(bool executing)
		{
			requestDataGroupBox.Enabled = !executing;
			executionDataControl.ToggleToolStripEnabledState(!executing);
		}

		/// <summary>
		/// The value goes in at the caret of the field that has (or last had) the focus: the URL,
		/// the headers or the body. Without one it goes to the URL.
		/// </summary>
		public void InsertDataInCurrentField(string value)
		{
			Control control = this;
			while (control is ContainerControl containerControl && containerControl.ActiveControl != null)
			{
				control = containerControl.ActiveControl;
			}

			var textBox = control as TextBoxBase ?? urlTextBox;
			textBox.SelectedText = value ?? string.Empty;
			textBox.Focus();
		}

		/// <summary>
		/// A sample body of the given type, with its content type. Form and JSON or XML text go as
		/// a text body, multi-part data as multi-part.
		/// </summary>
		public void InsertSampleData(GlobalValues.RequestBodyTypeEnum requestBodyType)
		{
			var bodyType = GlobalValues.RequestBodyTypes.FirstOrDefault(x => x.Id == requestBodyType);
			if (bodyType == null)
			{
				return;
			}

			var nl = Environment.NewLine;
			switch (requestBodyType)
			{
				case GlobalValues.RequestBodyTypeEnum.FormMultiPart:
					RequestBodySource = (byte)GlobalValues.RequestBodySource.MultiPart;
					RequestBody = "name=value" + nl + "text=sample text";
					break;
				case GlobalValues.RequestBodyTypeEnum.Json:
					RequestBodySource = (byte)GlobalValues.RequestBodySource.Text;
					RequestBody = "{" + nl + "  \"name\": \"value\"," + nl + "  \"number\": 1" + nl + "}";
					break;
				case GlobalValues.RequestBodyTypeEnum.Xml:
					RequestBodySource = (byte)GlobalValues.RequestBodySource.Text;
					RequestBody = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + nl + "<root>" + nl + "  <name>value</name>" + nl + "</root>";
					break;
				default:
					RequestBodySource = (byte)GlobalValues.RequestBodySource.Text;
					RequestBody = "name=value&text=sample+text";
					break;
			}

			ContentType = bodyType.DefaultContentType;
		}

		public void FinalizeUi(bool urlRebuilt = false)
		{
			FinishUi();
			if (urlRebuilt)
			{
				urlTextBox.SelectionStart = urlTextBox.TextLength;
			}
		}

		public ExecutionDataControl ExecutionDataControl
		{
			get { return executionDataControl; }
		}

		public bool EnableExecute
		{
			get
			{
				// Execution needs a non-blank URL and method plus a chosen protocol and encoding.
				// The method box is editable, so its text is checked; the other two are drop-down
				// lists, so their index is checked.
				return !string.IsNullOrEmpty(urlTextBox.Text.Trim()) && !string.IsNullOrEmpty(httpMethodComboBox.Text.Trim()) &&
					httpProtocolComboBox.SelectedIndex != -1 && requestEncodingComboBox.SelectedIndex != -1;
			}
		}

		public string Url { get { return urlTextBox.Text.Trim(); } set { urlTextBox.Text = value; } }

		public string HttpMethod { get { return httpMethodComboBox.Text.Trim(); } set { httpMethodComboBox.Text = value; } }

		public string HttpProtocol { get { return httpProtocolComboBox.Text; } set { httpProtocolComboBox.Text = value; } }

		/// <summary>
		/// Read this only after an encoding is chosen. The constructor leaves none selected, and
		/// then SelectedValue is null.
		/// </summary>
		public string RequestEncoding { get { return requestEncodingComboBox.SelectedValue.ToString(); } set { requestEncodingComboBox.SelectedValue = value; } }

		public bool SendChunked { get; set; }

		public string HeadersText { get { return headersControl.HeadersText; } set { headersControl.HeadersText = value; } }

		public System.Collections.Generic.IEnumerable<string> HeadersArray { get { return HeadersText.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None); } }

		public string ContentType { get { return uploadDataControl.ContentType; } set { uploadDataControl.ContentType = value; } }

		public string RequestBody { get { return uploadDataControl.RequestBody.Trim(); } set { uploadDataControl.RequestBody = value; } }

		public byte? RequestBodySource { get { return uploadDataControl.BodySource; } set { uploadDataControl.BodySource = value; } }

		public bool UploadAsBase64 { get { return uploadDataControl.UploadAsBase64; } set { uploadDataControl.UploadAsBase64 = value; } }

		public string CaptionText { set { requestDataGroupBox.Text = value; } }

		private void OpenParseForm(object sender, ParseFormEventArgs eventArgs)
		{
			// set url
			eventArgs.InitialUrl = urlTextBox.Text;
		}

		private void urlTextBox_TextChanged(object sender, EventArgs e)
		{
			// This also handles the method box's TextChanged, so Change fires for URL and method
			// edits.
			if (Change != null)
			{
				Change(sender, e);
			}
		}

		private void basicRequestSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
		{
			// not the best method, but acceptable, controls are not big enough to have multiple user control instance
			if (ActiveControl is SplitContainer)
			{
				AppData.BasicRequestHorizontalSplitterDistance = e.SplitY;
			}
		}

		internal void SetSplitterVerticalOffset()
		{
			// restore user resized size
			if (AppData.BasicRequestHorizontalSplitterDistance.HasValue)
			{
				basicRequestSplitContainer.SplitterDistance = AppData.BasicRequestHorizontalSplitterDistance.Value;
			}

			ActiveControl = urlTextBox;
		}

		private void requestEncodingComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// notify child controls that request encoding changed
			if (requestEncodingComboBox.SelectedValue != null)
			{
				var value = requestEncodingComboBox.SelectedValue.ToString();

				urlActionButton.RequestEncoding = value;
				headersControl.RequestEncoding = value;
				uploadDataControl.RequestEncoding = value;
			}
		}

		public bool UpperPartVisible
		{
			get { return !basicRequestSplitContainer.Panel1Collapsed; }
			set
			{
				basicRequestSplitContainer.Panel1Collapsed = !value;
				executionDataControl.SetShowHideUpperPaneButton(value);
			}
		}

		public bool LowerPartVisible
		{
			get { return !basicRequestSplitContainer.Panel2Collapsed; }
			set
			{
				basicRequestSplitContainer.Panel2Collapsed = !value;
				if (value)
				{
					CloseUntilManuallyShown = false;
				}
			}
		}

		#region protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if ((keyData == Keys.Enter) && EnterKey != null)
			{
				// is Enter pressed from a control marked to trigger execution
				var control = ActiveControl;
				// Focus inside the split container is reported as the container itself, so look
				// one level down for the focused field.
				if (control is SplitContainer)
				{
					control = ((SplitContainer)control).ActiveControl;
				}

				if (control.Tag != null && !string.IsNullOrEmpty(control.Tag.ToString()) &&
					string.Compare(control.Tag.ToString(), "trigger_enter", StringComparison.OrdinalIgnoreCase) == 0)
				{
					// this will prevent Container to select default button - Okay or Close
					EnterKey(this, new EventArgs());
					return true;
				}
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion

		#region public event EventHandler change, EnterKey;
		/// <summary>
		/// Event generic change, raised when the URL or method text is changed.
		/// </summary>
		public event EventHandler Change;

		public event EventHandler EnterKey;
		#endregion

		public void FinishUi()
		{
			httpMethodComboBox.SelectionLength = 0;
			uploadDataControl.FinishUi();
		}
	}
}
