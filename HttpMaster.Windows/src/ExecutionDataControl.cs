/*
 * Shows the data of one HTTP execution in tabs: general data, headers, cookies, request body,
 * response body, a response viewer and validations. The host sets ExecutionData and the flag
 * properties, then calls FillUiFromData, which formats the data through ExecutionDataFormatter
 * into the rich text boxes and the validations list; Clear resets them between items. The response
 * viewer is filled only when its tab is first opened for an item: FillBrowserView picks a viewer
 * from the content type, renders HTML in the embedded browser on the UI thread, and hands text,
 * XML, JSON and images to a BackgroundWorker whose completion handler shows the result.
 * UpdateToolbar recomputes which commands are enabled from the data, the selected tab and the
 * viewer flags, and runs after each change of state. Search, recent searches, saving the body and
 * the set-as-parameter menu share the toolbar and the application settings held in AppData.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Images;
using HttpMaster.Global;
using HttpMaster.Texts;
using GlobalValues = HttpMaster.Global.GlobalValues;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows
{
    public class ExecutionDataControl : UserControl
    {
        /// <summary>
        /// Stream the viewer bitmap is decoded from. A Bitmap built from a stream needs that stream
        /// for its whole lifetime, so the stream is kept here and disposed together with the bitmap
        /// in DisposeImageResources.
        /// </summary>
        MemoryStream _browserViewImageStream;
        /// <summary>
        /// Set by GetImageForBrowser on the worker thread and handed to the picture box: either the
        /// decoded response body or a white bitmap with the error text drawn on it.
        /// </summary>
        Bitmap _browserViewImage;
        /// <summary>
        /// Set once the viewer has been filled for the current item, so returning to the viewer tab
        /// does not rebuild it. Clear sets it back to false.
        /// </summary>
        bool _browserViewTriggered = false;
        /// <summary>
        /// True only while the viewer shows a text, XML or JSON result; UpdateToolbar enables
        /// search on the viewer tab only then, because images and HTML have no searchable box.
        /// </summary>
        bool _searchableBrowserViewCompleted = false;
        /// <summary>
        /// Set by DocumentCompleted once HTML has rendered and cleared at the start of each
        /// FillBrowserView; together with the viewer tab being selected it shows the HTML advice
        /// link.
        /// </summary>
        bool _isHtmlViewerFinished = false;
        /// <summary>
        /// True after FillUiFromData; the tab change handler starts the viewer only when an item
        /// has been loaded.
        /// </summary>
        bool _itemSelected = false;
        const int TabPadding = 3;
        /// <summary>
        /// Page opened when the browser has no document yet, so there is one to write the response
        /// into.
        /// </summary>
        const string AboutBlank = "about:blank";
        /// <summary>
        /// Passed negated to PrepareGeneralData and as is to the export dialog; set from outside
        /// through IsBasicRequest.
        /// </summary>
        bool _isBasicRequest = false;
        /// <summary>
        /// Decides whether the Parameters entry appears in the context menus of the response body
        /// and viewer boxes.
        /// </summary>
        bool _isSetParameterValueAvailable = true;
        /// <summary>
        /// Created in code rather than in InitializeComponent so that each one raises an event for
        /// the host instead of acting itself.
        /// </summary>
        AppToolStripButton _closeButton;
        AppToolStripButton _showHideUpperPaneButton;
        /// <summary>
        /// Only stored; its setter's effect is the extra validations row added for the basic
        /// request creator.
        /// </summary>
        GlobalValues.OpenBasicRequestTypeEnum _openBasicRequestType;

        #region Component Designer

        private System.ComponentModel.IContainer components = null;
        private AppToolStrip executionResultToolStrip;
        private AppToolStripButton saveButton;
        private AppToolStripButton saveAndOpenButton;
        private AppTabControl executionDataTabControl;
        private TabPage generalTabPage;
        private TabPage headersTabPage;
        private TabPage cookiesTabPage;
        private TabPage requestBodyTabPage;
        private TabPage responseBodyTabPage;
        private AppRichTextBox generalRichTextBox;
        private AppRichTextBox headersRichTextBox;
        private AppRichTextBox cookiesRichTextBox;
        private AppRichTextBox responseBodyRichTextBox;
        private AppRichTextBox requestBodyRichTextBox;
        private ThemedTabPage browserViewTabPage;
        private AppWebBrowser browserViewBrowser;
        private AppRichTextBox browserViewRichTextBox;
        private Panel browserViewProgressPanel;
        private ProgressBar browserViewProgressBar;
        private Label browserViewProgressLabel;
        /// <summary>
        /// Supports cancellation; DoWork formats the viewer content off the UI thread and
        /// RunWorkerCompleted shows it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker browserViewWorker;
        private Panel browserViewNotAvailablePanel;
        private Label browserViewNotAvailableLabel;
        private Panel browserViewImagePanel;
        private PictureBox browserViewPictureBox;
        private AppToolStripButton executeBrowserButton;
        private ToolStripDropDownButton responseViewerButton;
        private ToolStripMenuItem viewHtmlMenu;
        private ToolStripMenuItem viewXmlMenu;
        private ToolStripMenuItem viewJsonMenu;
        private ToolStripMenuItem viewImageMenu;
        private AppToolStripButton findNextButton;
        private AppToolStripButton findPreviousButton;
        private ToolStripComboBox findComboBox;
        private TabPage validationsTabPage;
        private ListView validationsListView;
        private ColumnHeader validationNameColumn;
        private AppToolStripButton copyUrlButton;
        private AppToolStripButton clearSearchButton;
        private ToolStripSeparator saveBodySeparator;
        private ToolStripSeparator responseViewerSeparator;
        private AppToolStripButton openAsBasicRequestButton;
        private ToolStripSeparator exportSeparator;
        private ToolStripButton exportButton;
        private ToolStripSeparator searchSeparator;
        private ToolStripMenuItem viewTextMenu;
        private AppToolStripLabel htmlAdviceLabel;
        private AppHelpButton htmlAdviceHelp;

        #endregion

        #region Properties

        /// <summary>
        /// Must be non-null before FillUiFromData, which reads RequestData, ResponseData and
        /// ValidationResults from it directly; the toolbar, save and copy paths test it for null.
        /// </summary>
        public ExecutionData ExecutionData { get; set; }
        /// <summary>
        /// ItemId and ItemName go, with the execution data, to the basic request window opened from
        /// this pane.
        /// </summary>
        public string ItemId { get; set; }
        public string ItemName { get; set; }
        public Project ActiveProject { get; set; }

        /// <summary>
        /// Hides the save, save-and-open and export buttons and their separators, removes the
        /// validations tab until InitializeTabPages adds it back, loads the icons, fills the recent
        /// searches and adds the pane buttons and parameter menus. Word wrap from the settings is
        /// applied last and is skipped when no settings are loaded.
        /// </summary>
        public ExecutionDataControl()
        {
            InitializeComponent();

            #region Initialize toolbar

            saveButton.Visible = false;
            saveAndOpenButton.Visible = false;
            exportButton.Visible = false;
            saveBodySeparator.Visible = false;
            exportSeparator.Visible = false;

            // Taken out here and added back by InitializeTabPages outside edit mode, so the index
            // of a tab can differ between modes.
            executionDataTabControl.TabPages.Remove(validationsTabPage);

            saveButton.Image = Icons.GetImageFromResourceIcon("saveResponseBody");
            saveAndOpenButton.Image = Icons.GetImageFromResourceIcon("saveAndOpenResponseBody");
            executeBrowserButton.Image = Icons.GetImageFromResourceIcon("executeBrowser");
            copyUrlButton.Image = Icons.GetImageFromResourceIcon("copyUrl");
            responseViewerButton.Image = Icons.GetImageFromResourceIcon("responseViewer");

            viewTextMenu.Image = Icons.GetImageFromResourceIcon("responseViewer");
            viewHtmlMenu.Image = Icons.GetImageFromResourceIcon("responseViewer");
            viewXmlMenu.Image = Icons.GetImageFromResourceIcon("responseViewer");
            viewJsonMenu.Image = Icons.GetImageFromResourceIcon("responseViewer");
            viewImageMenu.Image = Icons.GetImageFromResourceIcon("responseViewer");

            findNextButton.Image = Icons.GetImageFromResourceIcon("moveNext");
            findPreviousButton.Image = Icons.GetImageFromResourceIcon("movePrevious");
            clearSearchButton.Image = Icons.GetImageFromResourceIcon("clearSearch");

            openAsBasicRequestButton.Image = Icons.GetImageFromResourceIcon("basicRequest");
            exportButton.Image = Icons.GetImageFromResourceIcon("export");

            validationsListView.SmallImageList = ListIcons.ListImages;

            #endregion //Initialize toolbar

            #region Set tabs alignment and padding

            foreach (TabPage tabPage in executionDataTabControl.TabPages.OfType<TabPage>())
            {
                tabPage.Padding = new Padding(TabPadding);
            }

            #endregion

            // true also puts the newest recent search into the search box.
            FillRecentSearches(true);

            #region Pane buttons and set as parameter menus

            // The pane buttons sit at the right end of the toolbar. The hosting window decides what
            // closing this pane or toggling the upper pane means.
            _closeButton = new AppToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.Image, Alignment = ToolStripItemAlignment.Right, Image = Icons.GetImageFromResourceIcon("close"), ToolTipText = FormStrings.closeButton };
            // Always asks the host to keep this pane closed until the user shows it again.
            _closeButton.ButtonClickEvent += (_, _) => Closed?.Invoke(this, new CloseExecutionDataControlEventArgs { CloseUntilManuallyShown = true });
            _showHideUpperPaneButton = new AppToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.Image, Alignment = ToolStripItemAlignment.Right, Image = Icons.GetImageFromResourceIcon("toggleUpper") };
            _showHideUpperPaneButton.ButtonClickEvent += (_, _) => ShowHideUpperPane?.Invoke(this, EventArgs.Empty);
            executionResultToolStrip.Items.Add(_closeButton);
            executionResultToolStrip.Items.Add(_showHideUpperPaneButton);
            // Starts with the tooltip for a visible upper pane; the host calls
            // SetShowHideUpperPaneButton whenever the pane changes.
            SetShowHideUpperPaneButton(true);

            // Only the response body and the viewer text get the Parameters menu; the other boxes
            // keep their context menu unchanged.
            AddSetAsParameterMenu(responseBodyRichTextBox);
            AddSetAsParameterMenu(browserViewRichTextBox);

            #endregion

            IEnumerable<AppRichTextBox> applicationRichTextBoxes = AppProcedures.GetAllControls(executionDataTabControl, typeof(AppRichTextBox)).Cast<AppRichTextBox>();

            // Without loaded settings the boxes keep WordWrap false, as set in
            // InitializeComponent.
            if (AppData.ApplicationSettings == null)
            {
                return;
            }

            foreach (AppRichTextBox r in applicationRichTextBoxes)
            {
                r.WordWrap = AppData.ApplicationSettings.WordWrapExecutionData;
            }
        }

        public bool IsBasicRequest
        {
            set { _isBasicRequest = value; }
        }

        /// <summary>
        /// Setting BasicRequestCreator adds one not-applicable row to the validations list; each
        /// such assignment adds another row, and Clear removes them.
        /// </summary>
        public GlobalValues.OpenBasicRequestTypeEnum OpenBasicRequestType
        {
            set
            {
                _openBasicRequestType = value;

                if (_openBasicRequestType == GlobalValues.OpenBasicRequestTypeEnum.BasicRequestCreator)
                {
                    validationsListView.Items.Add(new ListViewItem(FormStrings.validationsNotApplicable));
                }
            }
        }

        /// <summary>
        /// The same button is also driven by IsRegularExecution and IsExecutionComparison, so
        /// whichever setter runs last decides its visibility.
        /// </summary>
        public bool OpenAsBasicButtonVisible
        {
            set
            {
                openAsBasicRequestButton.Visible = value;
            }
        }

        public int ExecutionCount { get; set; }

        /// <summary>
        /// The execution folder of the run (outer) and the item folder inside it (inner). A tab
        /// counts as executed only once its results were read from there.
        /// </summary>
        public string OuterExecutionFolder { get; set; }
        public string InnerExecutionFolder { get; set; }

        /// <summary>
        /// Only the outer folder is checked; a null, empty or whitespace folder means not executed.
        /// </summary>
        public bool IsTabExecuted => !string.IsNullOrWhiteSpace(OuterExecutionFolder);

        /// <summary>
        /// False for stored executions: they cannot be reopened in the request window.
        /// </summary>
        public bool IsRegularExecution
        {
            set { openAsBasicRequestButton.Visible = value; }
        }

        /// <summary>
        /// Read each time a Parameters menu opens, so changing it takes effect on the next opening.
        /// </summary>
        public bool IsSetParameterValueAvailable
        {
            set { _isSetParameterValueAvailable = value; }
        }

        /// <summary>
        /// Side by side in the compare window the pane cannot be closed or reopened elsewhere.
        /// </summary>
        public bool IsExecutionComparison
        {
            set
            {
                openAsBasicRequestButton.Visible = !value;
                _closeButton.Visible = !value;
                _showHideUpperPaneButton.Visible = !value;
                // Comparisons also drop the Parameters entry from the context menus.
                _isSetParameterValueAvailable = !value;
            }
        }

        /// <summary>
        /// Status code, description and duration of the shown execution, or its error.
        /// </summary>
        public string ExecutionInfo
        {
            get
            {
                // With no data the info is empty rather than an error.
                if (ExecutionData == null)
                {
                    return string.Empty;
                }

                var executionDataFormatter = new ExecutionDataFormatter { ExecutionData = ExecutionData };
                // A positive status code gives the formatted code and description, trimmed so an
                // empty description leaves no trailing space; zero or less falls back to the error
                // message. Example: 404 with "Not Found" yields the formatted 404, a space, "Not
                // Found", then ", ", the duration label, ": " and the formatted duration.
                var statusText = ExecutionData.StatusCode > 0
                    ? $"{executionDataFormatter.FormatStatusCode(ExecutionData.StatusCode)} {ExecutionData.StatusDescription}".Trim()
                    : ExecutionData.ErrorMessage;
                return $"{statusText}, {FormStrings.duration}: {executionDataFormatter.FormatDuration(ExecutionData.Duration)}";
            }
        }

        public event EventHandler<CloseExecutionDataControlEventArgs> Closed;
        public event EventHandler ShowHideUpperPane;
        public event EventHandler<int> TabSwitched;
        public event EventHandler<SetAsParameterEventArgs> SetAsParameterDisplayed;
        public event EventHandler SetManualParameterValue;
        public event EventHandler ManageParameters;

        /// <summary>
        /// Outside edit mode the validations tab is shown. The tab last used in any instance is
        /// selected again; it is stored by its name, so it survives tabs being hidden.
        /// </summary>
        public void InitializeTabPages(bool isInEditMode)
        {
            // The Contains check keeps repeated calls from adding the tab twice.
            if (!isInEditMode && !executionDataTabControl.TabPages.Contains(validationsTabPage))
            {
                executionDataTabControl.TabPages.Add(validationsTabPage);
            }

            // Matches, case-insensitively, the key GetTabKey stored in AppData on the last tab
            // change in any instance; with no match the current tab stays selected.
            var savedTab = executionDataTabControl.TabPages.Cast<TabPage>().FirstOrDefault(x => string.Compare(GetTabKey(x), AppData.SelectedExecutionDataTab, StringComparison.OrdinalIgnoreCase) == 0);
            if (savedTab != null)
            {
                executionDataTabControl.SelectedTab = savedTab;
            }
        }

        /// <summary>
        /// The index counts only tabs present, so the same index can name a different tab in edit
        /// mode, where validations is missing.
        /// </summary>
        public int GetSelectedTab()
        {
            return executionDataTabControl.SelectedIndex;
        }

        public void SetSelectedTab(int index)
        {
            // Out-of-range indexes are ignored, for example the validations index sent to a pane
            // in edit mode.
            if (index >= 0 && index < executionDataTabControl.TabCount)
            {
                executionDataTabControl.SelectedIndex = index;
            }
        }

        public void SetShowHideUpperPaneButton(bool upperPaneVisible)
        {
            _showHideUpperPaneButton.ToolTipText = upperPaneVisible ? FormStrings.hideRequestDataPane : FormStrings.showRequestDataPane;
        }

        /// <summary>
        /// Runs the same handler as the toolbar button, so the host gets identical behaviour.
        /// </summary>
        public void OpenAsBasicRequest()
        {
            openAsBasicRequestButton_ButtonClickEvent(this, EventArgs.Empty);
        }

        public void SaveResponseBody()
        {
            // Does nothing without data or with an empty body; the chosen file name returned by
            // SaveReponse is not used here.
            if (ExecutionData != null && ExecutionData.ResponseData.BodySize != 0)
            {
                SaveReponse();
            }
        }

        public void CreatePdfReport()
        {
            // Opens the same modal export dialog as the toolbar button.
            exportButton_Click(this, EventArgs.Empty);
        }

        private static string GetTabKey(TabPage tabPage)
        {
            // "generalTabPage" is stored as "general", the default of the settings.
            return tabPage.Name.Replace("TabPage", string.Empty);
        }

        /// <summary>
        /// The selected text of the box becomes the value of the manual parameter picked from the
        /// menu. The host supplies the parameters each time the menu opens.
        /// </summary>
        private void AddSetAsParameterMenu(AppRichTextBox richTextBox)
        {
            var setAsParameterMenu = new ToolStripMenuItem { Text = FormStrings.parameters, Image = Icons.GetImageFromResourceIcon("setAsParameter") };
            var separator = new ToolStripSeparator();
            richTextBox.ContextMenuStrip.Items.Add(separator);
            richTextBox.ContextMenuStrip.Items.Add(setAsParameterMenu);
            // The submenu is rebuilt on every opening, so it always reflects the host's current
            // parameters and the selection at that moment.
            richTextBox.ContextMenuStrip.Opening += (_, _) =>
            {
                // Hidden when parameters are switched off or no handler is attached to
                // SetAsParameterDisplayed.
                var available = _isSetParameterValueAvailable && SetAsParameterDisplayed != null;
                separator.Visible = available;
                setAsParameterMenu.Visible = available;
                // Cleared before the early return so entries from an earlier opening never remain.
                setAsParameterMenu.DropDownItems.Clear();
                if (!available)
                {
                    return;
                }

                var setAsParameterEventArgs = new SetAsParameterEventArgs();
                // The host fills ManualParameters synchronously inside this call; a null list is
                // treated as empty.
                SetAsParameterDisplayed(this, setAsParameterEventArgs);
                // The selection is captured now, so moving it after the menu opened does not
                // change the value a click assigns.
                var selectedText = richTextBox.SelectedText;
                foreach (var manualParameter in setAsParameterEventArgs.ManualParameters ?? new List<ManualParameter>())
                {
                    // Disabled when nothing is selected, so a parameter never receives an empty
                    // value from this menu.
                    var parameterMenu = new ToolStripMenuItem { Text = manualParameter.Name, Enabled = selectedText.Length > 0, Image = Icons.GetImageFromResourceIcon(manualParameter.IsLocal ? "localParameter" : "parameter") };
                    parameterMenu.Click += (_, _) =>
                    {
                        // Writes into the host's parameter object and marks the value as
                        // specified, then notifies the host.
                        manualParameter.Value = selectedText;
                        manualParameter.ValueSpecified = true;
                        SetManualParameterValue?.Invoke(this, EventArgs.Empty);
                    };
                    setAsParameterMenu.DropDownItems.Add(parameterMenu);
                }

                // The separator appears only when at least one parameter entry precedes the manage
                // entry.
                if (setAsParameterMenu.DropDownItems.Count > 0)
                {
                    setAsParameterMenu.DropDownItems.Add(new ToolStripSeparator());
                }

                // Always added, so the submenu is never empty even without parameters.
                var manageParametersMenu = new ToolStripMenuItem { Text = FormStrings.manageParameters + " ...", Image = Icons.GetImageFromResourceIcon("manageParameter") };
                manageParametersMenu.Click += (_, _) => ManageParameters?.Invoke(this, EventArgs.Empty);
                setAsParameterMenu.DropDownItems.Add(manageParametersMenu);
            };
        }

        #endregion

        #region Data manipulation

        /// <summary>
        /// Rebuilds the search list from the settings in stored order. setText true shows the first
        /// stored entry; false keeps whatever is typed. Without settings the list stays empty.
        /// </summary>
        private void FillRecentSearches(bool setText)
        {
            findComboBox.Items.Clear();

            if (AppData.ApplicationSettings == null)
            {
                return;
            }

            foreach (string recentSearch in AppData.ApplicationSettings.RecentSearches)
            {
                findComboBox.Items.Add(recentSearch);
            }

            if (setText && AppData.ApplicationSettings.RecentSearches.Any())
            {
                findComboBox.Text = AppData.ApplicationSettings.RecentSearches[0];
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handled only while the matching button is enabled, so the keys follow the same
            // conditions UpdateToolbar sets; otherwise the key goes to the base handling.
            if (keyData == (Keys.F3 | Keys.Shift) && findPreviousButton.Enabled)
            {
                findPreviousButton_ButtonClickEvent(findPreviousButton, new EventArgs());
                return true;
            }

            if (keyData == Keys.F3 && findNextButton.Enabled)
            {
                findNextButton_ButtonClickEvent(findNextButton, new EventArgs());
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        internal void ToggleToolStripEnabledState(bool state)
        {
            // Disables the whole toolbar at once; UpdateToolbar's per-button states are kept
            // underneath.
            executionResultToolStrip.Enabled = state;
        }

        /// <summary>
        /// Lays out name/value pairs in two columns: one tab stop at the width of the widest name,
        /// measured in bold, lines up every value. Titles take a whole line, with an optional blank
        /// line before. Example: names measuring 30.0 and 82.4 pixels give a tab stop at 83.
        /// </summary>
        void WriteDataToRichTextBox(List<ExecutionNameValuePair> executionData, AppRichTextBox richTextBox)
        {
            using (Graphics g = richTextBox.CreateGraphics())
            {
                float maxColumnNameWidthNew = 0;
                Font boldFont = new Font(richTextBox.Font, FontStyle.Bold);

                // Calculate widt of the longest name
                foreach (var item in executionData.Where(x => !x.IsTitle))
                {
                    float maxColumnNameWidthCurrent = g.MeasureString(item.Name, boldFont).Width;

                    if (maxColumnNameWidthCurrent > maxColumnNameWidthNew)
                    {
                        maxColumnNameWidthNew = maxColumnNameWidthCurrent;
                    }
                }

                // Ceiling keeps the stop at or past the widest name; with only titles the stop is
                // 0.
                richTextBox.SelectionTabs = new[] { (int)Math.Ceiling(maxColumnNameWidthNew) };

                foreach (ExecutionNameValuePair pair in executionData)
                {
                    if (pair.IsTitle)
                    {
                        if (pair.BreakBefore)
                        {
                            richTextBox.AddText(Environment.NewLine, false, false, false);
                        }

                        richTextBox.AddText(pair.Name, false, false, pair.IsBold);
                        richTextBox.AddText(Environment.NewLine, false, false, false);
                    }
                    else
                    {
                        // The tab after the name moves the value to the shared stop.
                        richTextBox.AddText(pair.Name + "\t", false, false, false);
                        richTextBox.AddText(pair.Value + Environment.NewLine, false, false, false);
                    }
                }
            }
            
            // Caret back to the start so the box opens at the top without a selection.
            richTextBox.SelectionStart = 0;
            richTextBox.SelectionLength = 0;
        }

        void DisposeImageResources()
        {
            // The picture box is detached first so it never paints a bitmap that has been
            // disposed.
            browserViewPictureBox.Image = null;
            _browserViewImageStream?.Dispose();
            _browserViewImage?.Dispose();
        }

        #endregion

        #region UI actions

        /// <summary>
        /// Requires ExecutionData. Validation rows are appended, so Clear should run between items;
        /// the viewer is built here only when its tab is already selected, otherwise on the first
        /// switch to it.
        /// </summary>
        public void FillUiFromData()
        {
            try
            {
                // EndUpdate sits in finally so the tab control resumes drawing even when
                // formatting throws.
                executionDataTabControl.BeginUpdate();
            
                ExecutionDataFormatter executionDataFormatter = new ExecutionDataFormatter { ExecutionData = ExecutionData };

                // The flag is negated: a basic request gets its general data prepared with false.
                List<ExecutionNameValuePair> generalData = executionDataFormatter.PrepareGeneralData(!_isBasicRequest);
                WriteDataToRichTextBox(generalData, generalRichTextBox);

                List<ExecutionNameValuePair> headersData = executionDataFormatter.PrepareHeadersData();
                WriteDataToRichTextBox(headersData, headersRichTextBox);

                // The cookies tab concatenates three lists: sent cookies, received cookies, then
                // the detailed data.
                List<ExecutionNameValuePair> cookiesData = executionDataFormatter.PrepareBasicSentCookiesData();
                cookiesData.AddRange(executionDataFormatter.PrepareBasicReceivedCookiesData());
                cookiesData.AddRange(executionDataFormatter.PrepareDetailedCookiesData());
                WriteDataToRichTextBox(cookiesData, cookiesRichTextBox);

                // Each validation shows as passed (ok icon) or failed (error icon); the rule text
                // leads the list when the item has one.
                if (!string.IsNullOrWhiteSpace(ExecutionData.ValidationRule))
                {
                    validationsListView.Items.Add(new ListViewItem(string.Format(FormStrings.validationRule, ExecutionData.ValidationRule)));
                }

                foreach (var validationResult in ExecutionData.ValidationResults)
                {
                    validationsListView.Items.Add(new ListViewItem(validationResult.Name, validationResult.Successful ? 5 : 4));
                }

                requestBodyRichTextBox.Text = ExecutionData.RequestData.DisplayBody;
                ApplyMonoSpacedFont(requestBodyRichTextBox, requestBodyRichTextBox.Font.Size);
                
                // An empty body leaves the response tab blank and shows the not-available panel in
                // the viewer.
                if (ExecutionData.ResponseData.BodySize != 0)
                {
                    // Decoded with the character set reported for the response.
                    responseBodyRichTextBox.Text = DataConversionUtils.ConvertByteArrayToString(ExecutionData.ResponseData.Body, ExecutionData.ResponseData.CharacterSet);
                    ApplyMonoSpacedFont(responseBodyRichTextBox, responseBodyRichTextBox.Font.Size);

                    // If the user has already navigated to browser view screen, display data immediately
                    // To prevent user from leaving app or blocking it with modal forms, do not set browser view type but use default value
                    if (executionDataTabControl.SelectedTab == browserViewTabPage)
                    {
                        // Turn on flag because just setting the tab doesn't trigger the event
                        _browserViewTriggered = true;
                        FillBrowserView(GlobalValues.BrowserViewEnum.Auto);
                    }
                }
                else
                {
                    browserViewNotAvailablePanel.Visible = true;
                }

                // Set only after filling, so a tab switch before this point does not start the
                // viewer for missing data.
                _itemSelected = true;

                UpdateToolbar();
            }
            finally
            {
                executionDataTabControl.EndUpdate();
            }
        }

        /// <summary>
        /// Selects all text, applies Courier New at the given size, then collapses the selection at
        /// the start. The box's own Font is unchanged, so callers pass the size: the body boxes
        /// keep their current size, the viewer uses 12.
        /// </summary>
        void ApplyMonoSpacedFont(RichTextBox richTextBox, float size)
        {
            richTextBox.SelectionStart = 0;
            richTextBox.SelectionLength = richTextBox.TextLength;
            richTextBox.SelectionFont = new Font("Courier New", size);
            richTextBox.SelectionLength = 0;
            richTextBox.SelectionStart = 0;
        }

        /// <summary>
        /// Resets the per-item state so the next FillUiFromData starts fresh: flags, the data tabs,
        /// validation rows, viewer controls and search positions. A running viewer worker is asked
        /// to cancel.
        /// </summary>
        public void Clear()
        {
            _browserViewTriggered = false;
            _itemSelected = false;

            if (browserViewWorker.IsBusy)
            {
                browserViewWorker.CancelAsync();
            }

            // Need to add this because of unknown exception when switching from "Browser view" active tab
            generalRichTextBox.Clear();
            headersRichTextBox.Clear();
            cookiesRichTextBox.Clear();
            requestBodyRichTextBox.Clear();
            responseBodyRichTextBox.Clear();
            validationsListView.Items.Clear();

            // The progress panel is hidden separately because HideViewControls leaves it alone.
            HideViewControls();

            browserViewProgressPanel.Visible = false;

            ResetSearchableFields();
            UpdateToolbar();
        }

        /// <summary>
        /// Recomputes every toolbar state from scratch: body-related buttons need a non-empty body,
        /// URL buttons need a URL, and search depends on the selected tab. Example: the viewer tab
        /// showing an image has no searchable text, so search is off; the headers tab with data has
        /// it on. The find buttons also need text in the search box.
        /// </summary>
        void UpdateToolbar()
        {
            var hasData = ExecutionData != null;
            var response = hasData && ExecutionData.ResponseData.BodySize != 0;
            var request = hasData && !string.IsNullOrEmpty(ExecutionData.RequestData.Url);
            // && binds tighter than ||, giving two cases: the viewer tab after a text viewer
            // finished, or any tab other than the viewer and validations.
            var search = hasData && (_searchableBrowserViewCompleted && executionDataTabControl.SelectedTab == browserViewTabPage ||
                executionDataTabControl.SelectedTab != browserViewTabPage && executionDataTabControl.SelectedTab != validationsTabPage);
            var htmlAdvice = hasData && response && _isHtmlViewerFinished && executionDataTabControl.SelectedTab == browserViewTabPage;

            saveButton.Enabled = response;
            saveAndOpenButton.Enabled = response;
            responseViewerButton.Enabled = response;
            executeBrowserButton.Enabled = request;
            copyUrlButton.Enabled = request;
            findComboBox.Enabled = search;
            findNextButton.Enabled = search && !string.IsNullOrEmpty(findComboBox.Text);
            findPreviousButton.Enabled = search && !string.IsNullOrEmpty(findComboBox.Text);
            clearSearchButton.Enabled = hasData;
            openAsBasicRequestButton.Enabled = hasData;
            exportButton.Enabled = hasData;
            htmlAdviceLabel.Visible = htmlAdvice;
        }

        /// <summary>
        /// Opens about:blank when no document exists, then writes the decoded body into a new
        /// document that replaces the history entry. Rendering finishes in DocumentCompleted, which
        /// hides the progress panel. A null body writes an empty page.
        /// </summary>
        void ShowHtml(byte[] responseBody, string responseDataEncoding)
        {
            // InitializeComponent leaves navigation off; it must be on for about:blank and the
            // written page to load.
            browserViewBrowser.AllowNavigation = true;

            if (browserViewBrowser.Document == null)
            {
                browserViewBrowser.Navigate(AboutBlank);
            }

            // Without a browser engine (as under Mono) there is no document to write into, so the
            // view is not available and another viewer can be chosen.
            if (browserViewBrowser.Document == null)
            {
                browserViewProgressPanel.Visible = false;
                browserViewNotAvailablePanel.Visible = true;
                return;
            }

            if (browserViewBrowser.Document != null)
            {
                browserViewBrowser.Document.OpenNew(replaceInHistory: true);
                browserViewBrowser.Document.Write(responseBody != null ? Encoding.GetEncoding(responseDataEncoding).GetString(responseBody) : String.Empty);
                browserViewBrowser.Refresh();
            }
        }

        private void browserViewBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Showing the browser here, not in ShowHtml, keeps the progress panel visible until
            // the page has loaded.
            browserViewBrowser.Visible = true;
            browserViewProgressPanel.Visible = false;
            _isHtmlViewerFinished = true;

            UpdateToolbar();
        }

        /// <summary>
        /// Runs on the worker thread and leaves the result in _browserViewImage. A format outside
        /// SupportedImageFormats is thrown as ArgumentException, the same exception Bitmap gives
        /// for undecodable data, so both end in one catch that draws the message on a white bitmap.
        /// A null body returns without setting anything.
        /// </summary>
        void GetImageForBrowser(byte[] responseBody)
        {
            try
            {
                if (responseBody == null)
                {
                    return;
                }

                _browserViewImageStream = new MemoryStream(responseBody);
                _browserViewImage = new Bitmap(_browserViewImageStream);

                if (GlobalValues.SupportedImageFormats.Contains(_browserViewImage.RawFormat))
                {
                    // Workaround for missing rotation of JPEG images
                    if (Equals(_browserViewImage.RawFormat, ImageFormat.Jpeg))
                    {
                        // Only JPEGs carrying property 0x0112 are adjusted; the first byte of its
                        // value selects the flip or rotation below, and any value outside 1 to 8
                        // leaves the image as it is.
                        if (_browserViewImage.PropertyIdList.Contains(0x0112))
                        {
                            // Example: value 6 rotates the image 90 degrees clockwise without
                            // flipping; value 3 turns it upside down.
                            switch (_browserViewImage.GetPropertyItem(0x112).Value[0])
                            {
                                case 1:
                                    // No rotation required
                                    break;
                                case 2:
                                    _browserViewImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                                    break;
                                case 3:
                                    _browserViewImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                    break;
                                case 4:
                                    _browserViewImage.RotateFlip(RotateFlipType.Rotate180FlipX);
                                    break;
                                case 5:
                                    _browserViewImage.RotateFlip(RotateFlipType.Rotate90FlipX);
                                    break;
                                case 6:
                                    _browserViewImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                    break;
                                case 7:
                                    _browserViewImage.RotateFlip(RotateFlipType.Rotate270FlipX);
                                    break;
                                case 8:
                                    _browserViewImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    throw new ArgumentException();
                }
            }
            catch (ArgumentException x)
            {
                // The error image takes the picture box's current size so the message fills the
                // visible area.
                _browserViewImage = new Bitmap(browserViewPictureBox.Width, browserViewPictureBox.Height);

                using (Graphics g = Graphics.FromImage(_browserViewImage))
                {
                    g.Clear(Color.White);
                    // Drawn in the control's font at the top-left corner.
                    g.DrawString(string.Format(Messages.imageBrowserViewError, ExceptionUtils.CombineExceptionMessage(x)), Font, Brushes.Black, 0, 0);
                    g.Flush();
                }
            }
        }

        /// <summary>
        /// Waits, pumping messages, for a previous worker to finish so its completion handler runs
        /// before new work starts; RunWorkerAsync throws while the worker is busy.
        /// </summary>
        void FillBrowserView(GlobalValues.BrowserViewEnum browserViewType)
        {
            while (browserViewWorker.IsBusy)
            {
                Application.DoEvents();
            }

            // The previous image and stream are released before any new view is built.
            DisposeImageResources();

            _searchableBrowserViewCompleted = false;
            _isHtmlViewerFinished = false;
            // Search and the advice link are switched off while the new view loads.
            UpdateToolbar();

            bool viewAvailable = true;

            // determine viewer automatically
            if (browserViewType == GlobalValues.BrowserViewEnum.Auto)
            {
                // Auto takes the first ContentTypes entry whose name occurs anywhere in the
                // response content type, ignoring case. Example: "application/json; charset=utf-8"
                // would match an entry named "json".
                ContentType matchingContentType = GlobalValues.ContentTypes.FirstOrDefault(x => ExecutionData.ResponseData.ContentType.IndexOf(x.Name, StringComparison.OrdinalIgnoreCase) != -1);
                // No match, or a match that maps to Auto itself, means no viewer is available.
                viewAvailable = matchingContentType != null && matchingContentType.BrowserViewType != GlobalValues.BrowserViewEnum.Auto;

                if (matchingContentType != null)
                {
                    browserViewType = matchingContentType.BrowserViewType;
                }
            }

            if (!viewAvailable)
            {
                HideViewControls();
                browserViewNotAvailablePanel.Visible = true;
                return;
            }

            // The progress panel comes to the front before the other viewer controls are hidden.
            browserViewProgressPanel.Visible = true;
            browserViewProgressPanel.BringToFront();
            HideViewControls();

            // HTML is rendered here on the UI thread where the browser control lives; the other
            // viewers go to the worker with the view type as its argument.
            switch (browserViewType)
            {
                case GlobalValues.BrowserViewEnum.Text:
                case GlobalValues.BrowserViewEnum.Xml:
                case GlobalValues.BrowserViewEnum.Json:
                case GlobalValues.BrowserViewEnum.Image:
                    browserViewWorker.RunWorkerAsync(browserViewType);
                    break;
                case GlobalValues.BrowserViewEnum.Html:
                    ShowHtml(ExecutionData.ResponseData.Body, ExecutionData.ResponseData.CharacterSet);
                    break;
            }
        }

        void HideViewControls()
        {
            // The progress panel is left as is; callers show or hide it themselves.
            browserViewRichTextBox.Visible = false;
            browserViewBrowser.Visible = false;
            browserViewImagePanel.Visible = false;
            browserViewNotAvailablePanel.Visible = false;
        }

        #endregion

        #region Browser view

        /// <summary>
        /// Carries the worker's result together with the view it was made for, so the completion
        /// handler knows which control to fill.
        /// </summary>
        private class ExecutionResult
        {
            internal GlobalValues.BrowserViewEnum BrowserViewType;
            internal Object Result;
        }

        #endregion //Browser view

        #region Events

        private void executionDataTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first visit to the viewer tab after an item was loaded builds the view with
            // Auto; later visits keep what was shown.
            if (executionDataTabControl.SelectedTab == browserViewTabPage && !_browserViewTriggered && _itemSelected)
            {
                _browserViewTriggered = true;
                FillBrowserView(GlobalValues.BrowserViewEnum.Auto);
            }

            UpdateToolbar();
            // Stored as a name key, shared by every instance, and read back by InitializeTabPages;
            // null when no tab is selected.
            AppData.SelectedExecutionDataTab = executionDataTabControl.SelectedTab == null ? null : GetTabKey(executionDataTabControl.SelectedTab);
            TabSwitched?.Invoke(this, executionDataTabControl.SelectedIndex);
        }

        /// <summary>
        /// Runs on a thread pool thread and reads ExecutionData there. The image case returns the
        /// same bitmap it stored in _browserViewImage, so DisposeImageResources later frees the one
        /// shown.
        /// </summary>
        private void browserViewWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            GlobalValues.BrowserViewEnum browserViewType = (GlobalValues.BrowserViewEnum)e.Argument;

            switch (browserViewType)
            {
                case GlobalValues.BrowserViewEnum.Text:
                    e.Result = new ExecutionResult { Result = DataFormattingUtils.GetTextForViewer(ExecutionData.ResponseData.Body, ExecutionData.ResponseData.CharacterSet), BrowserViewType = browserViewType };
                    break;
                case GlobalValues.BrowserViewEnum.Xml:
                    e.Result = new ExecutionResult { Result = DataFormattingUtils.GetXmlForViewer(ExecutionData.ResponseData.Body, ExecutionData.ResponseData.CharacterSet).FormattedXml, BrowserViewType = browserViewType };
                    break;
                case GlobalValues.BrowserViewEnum.Json:
                    e.Result = new ExecutionResult { Result = DataFormattingUtils.GetJsonForViewer(ExecutionData.ResponseData.Body, ExecutionData.ResponseData.CharacterSet).FormattedJson, BrowserViewType = browserViewType };
                    break;
                case GlobalValues.BrowserViewEnum.Image:
                    GetImageForBrowser(ExecutionData.ResponseData.Body);
                    e.Result = new ExecutionResult { Result = _browserViewImage, BrowserViewType = browserViewType };
                    break;
            }
        }

        /// <summary>
        /// Runs on the UI thread. Text, XML and JSON go to the viewer box in 12-point Courier New
        /// and make search available; an image goes to the picture box with search off. The
        /// progress panel is hidden in every case.
        /// </summary>
        private void browserViewWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            ExecutionResult executionResult = e.Result as ExecutionResult;

            if (!e.Cancelled && executionResult != null)
            {
                switch (executionResult.BrowserViewType)
                {
                    case GlobalValues.BrowserViewEnum.Text:
                    case GlobalValues.BrowserViewEnum.Xml:
                    case GlobalValues.BrowserViewEnum.Json:
                        browserViewRichTextBox.Text = executionResult.Result.ToString();
                        ApplyMonoSpacedFont(browserViewRichTextBox, 12);
                        browserViewRichTextBox.Visible = true;
                        _searchableBrowserViewCompleted = true;
                        break;
                    case GlobalValues.BrowserViewEnum.Image:
                        browserViewPictureBox.Image = (Image)executionResult.Result;
                        browserViewImagePanel.Visible = true;
                        _searchableBrowserViewCompleted = false;
                        break;
                }

                UpdateToolbar();
            }

            browserViewProgressPanel.Visible = false;
        }


        private void executeBrowserButton_ButtonClickEvent(object sender, EventArgs e)
        {
            try
            {
                // Opens the URL with the program the system associates with it; a failure to start
                // is shown as an error instead of thrown.
                Process.Start(ExecutionData.RequestData.Url);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show(string.Format(Messages.executeBrowserError, ExceptionUtils.CombineExceptionMessage(ex)), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the saved path, or an empty string when the dialog is cancelled or writing
        /// fails, which lets the save-and-open handler stop there. The folder of a successful save
        /// becomes the next starting folder.
        /// </summary>
        string SaveReponse()
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = GlobalValues.AllFilesDialogFilter;
                sfd.InitialDirectory = InputOutputUtils.GetOpenDialogFolder(AppData.ApplicationSettings.SaveBodyFolder);

                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    return string.Empty;
                }

                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    // Writes the raw body bytes, not the decoded text shown in the tab.
                    File.WriteAllBytes(sfd.FileName, ExecutionData.ResponseData.Body);

                    // Backup folder for next usage
                    AppData.ApplicationSettings.SaveBodyFolder = Path.GetDirectoryName(sfd.FileName);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    MessageBox.Show(string.Format(Messages.storeError, ExceptionUtils.CombineExceptionMessage(ex)), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return string.Empty;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }

                return sfd.FileName;
            }
        }

        private void saveButton_ButtonClickEvent(object sender, EventArgs e)
        {
            SaveReponse();
        }

        private void saveAndOpenButton_ButtonClickEvent(object sender, EventArgs e)
        {
            // An empty name means nothing was saved, so there is nothing to open.
            string fileName = SaveReponse();

            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            try
            {
                Process.Start(fileName);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show(string.Format(Messages.openAssociatedError, ExceptionUtils.CombineExceptionMessage(ex)), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void viewTextMenu_Click(object sender, EventArgs e)
        {
            ShowAnotherView(GlobalValues.BrowserViewEnum.Text);
        }

        private void viewHtmlMenu_Click(object sender, EventArgs e)
        {
            ShowAnotherView(GlobalValues.BrowserViewEnum.Html);
        }

        private void viewXmlMenu_Click(object sender, EventArgs e)
        {
            ShowAnotherView(GlobalValues.BrowserViewEnum.Xml);
        }

        private void viewJsonMenu_Click(object sender, EventArgs e)
        {
            ShowAnotherView(GlobalValues.BrowserViewEnum.Json);
        }

        private void viewImageMenu_Click(object sender, EventArgs e)
        {
            ShowAnotherView(GlobalValues.BrowserViewEnum.Image);
        }

        /// <summary>
        /// Selecting the viewer tab first can itself start an Auto view through
        /// SelectedIndexChanged on a first visit; FillBrowserView then waits for that worker and
        /// builds the chosen view on top.
        /// </summary>
        void ShowAnotherView(GlobalValues.BrowserViewEnum browserViewType)
        {
            if (browserViewWorker.IsBusy)
            {
                browserViewWorker.CancelAsync();
            }

            HideViewControls();
            ResetSearchableFields();
            executionDataTabControl.SelectedTab = browserViewTabPage;
            FillBrowserView(browserViewType);
        }

        private void findComboBox_TextChanged(object sender, EventArgs e)
        {
            // A changed phrase resets the stored search positions so the next search starts over.
            ResetSearchableFields();
            UpdateToolbar();
        }

        /// <summary>
        /// Resets every AppRichTextBox in the tab control, not only the visible one: end index 0,
        /// stop index -1, direction None and no selection.
        /// </summary>
        void ResetSearchableFields()
        {
            IEnumerable<AppRichTextBox> applicationRichTextBoxes = AppProcedures.GetAllControls(executionDataTabControl, typeof(AppRichTextBox)).Cast<AppRichTextBox>();
            
            foreach (AppRichTextBox r in applicationRichTextBoxes)
            {
                r.LastSearchEndIndex = 0;
                r.CurrentSearchStopIndex = -1;
                r.LastSearchDirection = GlobalValues.SearchDirectionEnum.None;
                r.SelectionLength = 0;
            }
        }

        private void findNextButton_ButtonClickEvent(object sender, EventArgs e)
        {
            SearchForText(GlobalValues.SearchDirectionEnum.Forward);
        }

        private void findPreviousButton_ButtonClickEvent(object sender, EventArgs e)
        {
            SearchForText(GlobalValues.SearchDirectionEnum.Backward);
        }

        /// <summary>
        /// Maps the selected tab to its box. The validations tab has none, so no search runs, the
        /// result counts as found and no message appears. Every search adds the phrase to the
        /// recent searches with a limit of 30 and refreshes the list, keeping the typed text.
        /// </summary>
        void SearchForText(GlobalValues.SearchDirectionEnum searchDirection)
        {
            AppRichTextBox richTextBox = null;

            if (executionDataTabControl.SelectedTab == generalTabPage)
            {
                richTextBox = generalRichTextBox;
            }

            if (executionDataTabControl.SelectedTab == headersTabPage)
            {
                richTextBox = headersRichTextBox;
            }

            if (executionDataTabControl.SelectedTab == cookiesTabPage)
            {
                richTextBox = cookiesRichTextBox;
            }

            if (executionDataTabControl.SelectedTab == requestBodyTabPage)
            {
                richTextBox = requestBodyRichTextBox;
            }

            if (executionDataTabControl.SelectedTab == responseBodyTabPage)
            {
                richTextBox = responseBodyRichTextBox;
            }

            if (executionDataTabControl.SelectedTab == browserViewTabPage)
            {
                richTextBox = browserViewRichTextBox;
            }

            // Defaults to found so a tab without a box shows no not-found message.
            bool resultFound = true;

            if (richTextBox != null)
            {
                resultFound = richTextBox.SearchText(findComboBox.Text, searchDirection);
            }

            if (!resultFound)
            {
                MessageBox.Show(Messages.searchTextNotFound, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Information);
                findComboBox.Focus();
            }

            var tmp = new SettingsManager();
            tmp.AddRecentItem(findComboBox.Text, AppData.ApplicationSettings.RecentSearches, 30);
            FillRecentSearches(false);
            // Caret to the end of the phrase so typing continues after it.
            findComboBox.SelectionStart = findComboBox.Text.Length;
        }

        private void copyUrlButton_ButtonClickEvent(object sender, EventArgs e)
        {
            if (ExecutionData != null && !string.IsNullOrEmpty(ExecutionData.RequestData.Url))
            {
                Clipboard.SetText(ExecutionData.RequestData.Url);
            }
        }

        private void findComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with a phrase searches forward; SuppressKeyPress keeps the key from reaching
            // the combo box itself.
            if (e.KeyCode == Keys.Return && !string.IsNullOrEmpty(findComboBox.Text))
            {
                findNextButton_ButtonClickEvent(findNextButton, new EventArgs());
                e.SuppressKeyPress = true;
            }
        }

        private void clearSearchButton_ButtonClickEvent(object sender, EventArgs e)
        {
            // Clears the stored list itself, then the box; emptying the text also resets the
            // search positions through TextChanged.
            AppData.ApplicationSettings.RecentSearches.Clear();
            FillRecentSearches(false);
            findComboBox.Text = string.Empty;
        }

        private void openAsBasicRequestButton_ButtonClickEvent(object sender, EventArgs e)
        {
            // One request keyed by ItemId, built from this execution together with ItemName.
            AppProcedures.OpenBasicRequestForm(new List<KeyValuePair<string, BasicRequestData>> { new KeyValuePair<string, BasicRequestData>(ItemId, AppProcedures.CreateBasicRequestDataFromExecutionData(ExecutionData, true, ItemName)) }, GlobalValues.OpenBasicRequestTypeEnum.ExecutionData);
        }

        private void exportButton_Click(object sender, EventArgs e)
        {
            // Modal; the dialog gets this execution and the basic request flag and is disposed
            // when closed.
            using (ExportForm f = new ExportForm())
            {
                f.HeaderTitle = TextManager.GetFormHeaderTitle(f.Name);
                f.ExecutionData = ExecutionData;
                f.IsBasicRequest = _isBasicRequest;
                f.ShowDialog();
            }
        }

        private void htmlAdviceLabel_Click(object sender, EventArgs e)
        {
            // The advice label opens the help linked to the hidden help button.
            htmlAdviceHelp.ShowHelpForm();
        }

        #endregion

        #region Other

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the viewer image and stream are freed
            // elsewhere through DisposeImageResources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: six tab pages holding read-only, unwrapped rich text boxes or the
        /// validations list, the viewer page stacking image, not-available, progress, text and
        /// browser controls all docked to fill, and the toolbar with its handlers wired. Which
        /// viewer control shows depends only on their Visible flags, set in the code above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExecutionDataControl));
            this.browserViewWorker = new System.ComponentModel.BackgroundWorker();
            this.htmlAdviceHelp = new AppHelpButton();
            this.executionDataTabControl = new AppTabControl();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.generalRichTextBox = new AppRichTextBox();
            this.headersTabPage = new System.Windows.Forms.TabPage();
            this.headersRichTextBox = new AppRichTextBox();
            this.cookiesTabPage = new System.Windows.Forms.TabPage();
            this.cookiesRichTextBox = new AppRichTextBox();
            this.requestBodyTabPage = new System.Windows.Forms.TabPage();
            this.requestBodyRichTextBox = new AppRichTextBox();
            this.responseBodyTabPage = new System.Windows.Forms.TabPage();
            this.responseBodyRichTextBox = new AppRichTextBox();
            this.browserViewTabPage = new ThemedTabPage();
            this.browserViewImagePanel = new System.Windows.Forms.Panel();
            this.browserViewPictureBox = new System.Windows.Forms.PictureBox();
            this.browserViewNotAvailablePanel = new System.Windows.Forms.Panel();
            this.browserViewNotAvailableLabel = new System.Windows.Forms.Label();
            this.browserViewProgressPanel = new System.Windows.Forms.Panel();
            this.browserViewProgressBar = new System.Windows.Forms.ProgressBar();
            this.browserViewProgressLabel = new System.Windows.Forms.Label();
            this.browserViewRichTextBox = new AppRichTextBox();
            this.browserViewBrowser = new AppWebBrowser();
            this.validationsTabPage = new System.Windows.Forms.TabPage();
            this.validationsListView = new System.Windows.Forms.ListView();
            this.validationNameColumn = new System.Windows.Forms.ColumnHeader();
            this.executionResultToolStrip = new AppToolStrip();
            this.responseViewerButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.viewTextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewHtmlMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewXmlMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewJsonMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewImageMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.responseViewerSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.copyUrlButton = new AppToolStripButton();
            this.executeBrowserButton = new AppToolStripButton();
            this.openAsBasicRequestButton = new AppToolStripButton();
            this.searchSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.findComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.findNextButton = new AppToolStripButton();
            this.findPreviousButton = new AppToolStripButton();
            this.clearSearchButton = new AppToolStripButton();
            this.saveBodySeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveButton = new AppToolStripButton();
            this.saveAndOpenButton = new AppToolStripButton();
            this.exportSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exportButton = new System.Windows.Forms.ToolStripButton();
            this.htmlAdviceLabel = new AppToolStripLabel();
            this.executionDataTabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.headersTabPage.SuspendLayout();
            this.cookiesTabPage.SuspendLayout();
            this.requestBodyTabPage.SuspendLayout();
            this.responseBodyTabPage.SuspendLayout();
            this.browserViewTabPage.SuspendLayout();
            this.browserViewImagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browserViewPictureBox)).BeginInit();
            this.browserViewNotAvailablePanel.SuspendLayout();
            this.browserViewProgressPanel.SuspendLayout();
            this.validationsTabPage.SuspendLayout();
            this.executionResultToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // browserViewWorker
            // 
            this.browserViewWorker.WorkerSupportsCancellation = true;
            this.browserViewWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.browserViewWorker_DoWork);
            this.browserViewWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.browserViewWorker_RunWorkerCompleted);
            // 
            // htmlAdviceHelp
            // 
            this.htmlAdviceHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.htmlAdviceHelp.HelpId = "htmlAdvice";
            this.htmlAdviceHelp.Location = new System.Drawing.Point(638, 3);
            this.htmlAdviceHelp.Name = "htmlAdviceHelp";
            this.htmlAdviceHelp.Size = new System.Drawing.Size(23, 22);
            this.htmlAdviceHelp.TabIndex = 26;
            this.htmlAdviceHelp.TabStop = false;
            this.htmlAdviceHelp.UseVisualStyleBackColor = true;
            this.htmlAdviceHelp.Visible = false;
            // 
            // executionDataTabControl
            // 
            this.executionDataTabControl.Controls.Add(this.generalTabPage);
            this.executionDataTabControl.Controls.Add(this.headersTabPage);
            this.executionDataTabControl.Controls.Add(this.cookiesTabPage);
            this.executionDataTabControl.Controls.Add(this.requestBodyTabPage);
            this.executionDataTabControl.Controls.Add(this.responseBodyTabPage);
            this.executionDataTabControl.Controls.Add(this.browserViewTabPage);
            this.executionDataTabControl.Controls.Add(this.validationsTabPage);
            this.executionDataTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.executionDataTabControl.EnableItemReorder = false;
            this.executionDataTabControl.ItemSize = new System.Drawing.Size(120, 20);
            this.executionDataTabControl.Location = new System.Drawing.Point(0, 25);
            this.executionDataTabControl.Name = "executionDataTabControl";
            this.executionDataTabControl.SelectedIndex = 0;
            this.executionDataTabControl.ShowToolTips = true;
            this.executionDataTabControl.Size = new System.Drawing.Size(750, 288);
            this.executionDataTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.executionDataTabControl.TabIndex = 1;
            this.executionDataTabControl.SelectedIndexChanged += new System.EventHandler(this.executionDataTabControl_SelectedIndexChanged);
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.generalRichTextBox);
            this.generalTabPage.Location = new System.Drawing.Point(4, 24);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Size = new System.Drawing.Size(742, 260);
            this.generalTabPage.TabIndex = 0;
            this.generalTabPage.Text = "General";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // generalRichTextBox
            // 
            this.generalRichTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.generalRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.generalRichTextBox.CurrentSearchStopIndex = 0;
            this.generalRichTextBox.DetectUrls = false;
            this.generalRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalRichTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.generalRichTextBox.HideSelection = false;
            this.generalRichTextBox.LastSearchEndIndex = 0;
            this.generalRichTextBox.Location = new System.Drawing.Point(0, 0);
            this.generalRichTextBox.Name = "generalRichTextBox";
            this.generalRichTextBox.ReadOnly = true;
            this.generalRichTextBox.Size = new System.Drawing.Size(742, 260);
            this.generalRichTextBox.TabIndex = 0;
            this.generalRichTextBox.Text = "";
            this.generalRichTextBox.WordWrap = false;
            // 
            // headersTabPage
            // 
            this.headersTabPage.Controls.Add(this.headersRichTextBox);
            this.headersTabPage.Location = new System.Drawing.Point(4, 24);
            this.headersTabPage.Name = "headersTabPage";
            this.headersTabPage.Size = new System.Drawing.Size(742, 260);
            this.headersTabPage.TabIndex = 1;
            this.headersTabPage.Text = "Headers";
            this.headersTabPage.UseVisualStyleBackColor = true;
            // 
            // headersRichTextBox
            // 
            this.headersRichTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.headersRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.headersRichTextBox.CurrentSearchStopIndex = 0;
            this.headersRichTextBox.DetectUrls = false;
            this.headersRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headersRichTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.headersRichTextBox.HideSelection = false;
            this.headersRichTextBox.LastSearchEndIndex = 0;
            this.headersRichTextBox.Location = new System.Drawing.Point(0, 0);
            this.headersRichTextBox.Name = "headersRichTextBox";
            this.headersRichTextBox.ReadOnly = true;
            this.headersRichTextBox.Size = new System.Drawing.Size(742, 260);
            this.headersRichTextBox.TabIndex = 1;
            this.headersRichTextBox.Text = "";
            this.headersRichTextBox.WordWrap = false;
            // 
            // cookiesTabPage
            // 
            this.cookiesTabPage.Controls.Add(this.cookiesRichTextBox);
            this.cookiesTabPage.Location = new System.Drawing.Point(4, 24);
            this.cookiesTabPage.Name = "cookiesTabPage";
            this.cookiesTabPage.Size = new System.Drawing.Size(742, 260);
            this.cookiesTabPage.TabIndex = 2;
            this.cookiesTabPage.Text = "Cookies";
            this.cookiesTabPage.UseVisualStyleBackColor = true;
            // 
            // cookiesRichTextBox
            // 
            this.cookiesRichTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.cookiesRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cookiesRichTextBox.CurrentSearchStopIndex = 0;
            this.cookiesRichTextBox.DetectUrls = false;
            this.cookiesRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cookiesRichTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cookiesRichTextBox.HideSelection = false;
            this.cookiesRichTextBox.LastSearchEndIndex = 0;
            this.cookiesRichTextBox.Location = new System.Drawing.Point(0, 0);
            this.cookiesRichTextBox.Name = "cookiesRichTextBox";
            this.cookiesRichTextBox.ReadOnly = true;
            this.cookiesRichTextBox.Size = new System.Drawing.Size(742, 260);
            this.cookiesRichTextBox.TabIndex = 2;
            this.cookiesRichTextBox.Text = "";
            this.cookiesRichTextBox.WordWrap = false;
            // 
            // requestBodyTabPage
            // 
            this.requestBodyTabPage.Controls.Add(this.requestBodyRichTextBox);
            this.requestBodyTabPage.Location = new System.Drawing.Point(4, 24);
            this.requestBodyTabPage.Name = "requestBodyTabPage";
            this.requestBodyTabPage.Size = new System.Drawing.Size(742, 260);
            this.requestBodyTabPage.TabIndex = 3;
            this.requestBodyTabPage.Text = "Request body";
            this.requestBodyTabPage.UseVisualStyleBackColor = true;
            // 
            // requestBodyRichTextBox
            // 
            this.requestBodyRichTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.requestBodyRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.requestBodyRichTextBox.CurrentSearchStopIndex = 0;
            this.requestBodyRichTextBox.DetectUrls = false;
            this.requestBodyRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requestBodyRichTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.requestBodyRichTextBox.HideSelection = false;
            this.requestBodyRichTextBox.LastSearchEndIndex = 0;
            this.requestBodyRichTextBox.Location = new System.Drawing.Point(0, 0);
            this.requestBodyRichTextBox.Name = "requestBodyRichTextBox";
            this.requestBodyRichTextBox.ReadOnly = true;
            this.requestBodyRichTextBox.Size = new System.Drawing.Size(742, 260);
            this.requestBodyRichTextBox.TabIndex = 5;
            this.requestBodyRichTextBox.Text = "";
            this.requestBodyRichTextBox.WordWrap = false;
            // 
            // responseBodyTabPage
            // 
            this.responseBodyTabPage.Controls.Add(this.responseBodyRichTextBox);
            this.responseBodyTabPage.Location = new System.Drawing.Point(4, 24);
            this.responseBodyTabPage.Name = "responseBodyTabPage";
            this.responseBodyTabPage.Size = new System.Drawing.Size(742, 260);
            this.responseBodyTabPage.TabIndex = 4;
            this.responseBodyTabPage.Text = "Response body";
            this.responseBodyTabPage.UseVisualStyleBackColor = true;
            // 
            // responseBodyRichTextBox
            // 
            this.responseBodyRichTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.responseBodyRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.responseBodyRichTextBox.CurrentSearchStopIndex = 0;
            this.responseBodyRichTextBox.DetectUrls = false;
            this.responseBodyRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.responseBodyRichTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.responseBodyRichTextBox.HideSelection = false;
            this.responseBodyRichTextBox.LastSearchEndIndex = 0;
            this.responseBodyRichTextBox.Location = new System.Drawing.Point(0, 0);
            this.responseBodyRichTextBox.Name = "responseBodyRichTextBox";
            this.responseBodyRichTextBox.ReadOnly = true;
            this.responseBodyRichTextBox.Size = new System.Drawing.Size(742, 260);
            this.responseBodyRichTextBox.TabIndex = 4;
            this.responseBodyRichTextBox.Text = "";
            this.responseBodyRichTextBox.WordWrap = false;
            // 
            // browserViewTabPage
            // 
            this.browserViewTabPage.Controls.Add(this.browserViewImagePanel);
            this.browserViewTabPage.Controls.Add(this.browserViewNotAvailablePanel);
            this.browserViewTabPage.Controls.Add(this.browserViewProgressPanel);
            this.browserViewTabPage.Controls.Add(this.browserViewRichTextBox);
            this.browserViewTabPage.Controls.Add(this.browserViewBrowser);
            this.browserViewTabPage.Location = new System.Drawing.Point(4, 24);
            this.browserViewTabPage.Name = "browserViewTabPage";
            this.browserViewTabPage.Size = new System.Drawing.Size(742, 260);
            this.browserViewTabPage.TabIndex = 5;
            this.browserViewTabPage.Text = "Response viewer";
            this.browserViewTabPage.UseVisualStyleBackColor = true;
            // 
            // browserViewImagePanel
            // 
            this.browserViewImagePanel.AutoScroll = true;
            this.browserViewImagePanel.Controls.Add(this.browserViewPictureBox);
            this.browserViewImagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserViewImagePanel.Location = new System.Drawing.Point(0, 0);
            this.browserViewImagePanel.Name = "browserViewImagePanel";
            this.browserViewImagePanel.Size = new System.Drawing.Size(742, 260);
            this.browserViewImagePanel.TabIndex = 8;
            this.browserViewImagePanel.Visible = false;
            // 
            // browserViewPictureBox
            // 
            this.browserViewPictureBox.Location = new System.Drawing.Point(0, 0);
            this.browserViewPictureBox.Name = "browserViewPictureBox";
            this.browserViewPictureBox.Size = new System.Drawing.Size(692, 260);
            this.browserViewPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.browserViewPictureBox.TabIndex = 9;
            this.browserViewPictureBox.TabStop = false;
            // 
            // browserViewNotAvailablePanel
            // 
            this.browserViewNotAvailablePanel.Controls.Add(this.browserViewNotAvailableLabel);
            this.browserViewNotAvailablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserViewNotAvailablePanel.Location = new System.Drawing.Point(0, 0);
            this.browserViewNotAvailablePanel.Name = "browserViewNotAvailablePanel";
            this.browserViewNotAvailablePanel.Size = new System.Drawing.Size(742, 260);
            this.browserViewNotAvailablePanel.TabIndex = 7;
            this.browserViewNotAvailablePanel.Visible = false;
            // 
            // browserViewNotAvailableLabel
            // 
            this.browserViewNotAvailableLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.browserViewNotAvailableLabel.Location = new System.Drawing.Point(0, 0);
            this.browserViewNotAvailableLabel.Name = "browserViewNotAvailableLabel";
            this.browserViewNotAvailableLabel.Size = new System.Drawing.Size(742, 40);
            this.browserViewNotAvailableLabel.TabIndex = 0;
            this.browserViewNotAvailableLabel.Text = "View is not available because response data is empty or the viewer does not suppor" +
    "t this content type.\r\nIf response data is available, try to manually select appr" +
    "opriate viewer from the toolbar.";
            this.browserViewNotAvailableLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // browserViewProgressPanel
            // 
            this.browserViewProgressPanel.Controls.Add(this.browserViewProgressBar);
            this.browserViewProgressPanel.Controls.Add(this.browserViewProgressLabel);
            this.browserViewProgressPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserViewProgressPanel.Location = new System.Drawing.Point(0, 0);
            this.browserViewProgressPanel.Name = "browserViewProgressPanel";
            this.browserViewProgressPanel.Size = new System.Drawing.Size(742, 260);
            this.browserViewProgressPanel.TabIndex = 6;
            this.browserViewProgressPanel.Visible = false;
            // 
            // browserViewProgressBar
            // 
            this.browserViewProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.browserViewProgressBar.Location = new System.Drawing.Point(0, 20);
            this.browserViewProgressBar.MarqueeAnimationSpeed = 10;
            this.browserViewProgressBar.Name = "browserViewProgressBar";
            this.browserViewProgressBar.Size = new System.Drawing.Size(742, 23);
            this.browserViewProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.browserViewProgressBar.TabIndex = 1;
            // 
            // browserViewProgressLabel
            // 
            this.browserViewProgressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.browserViewProgressLabel.Location = new System.Drawing.Point(0, 0);
            this.browserViewProgressLabel.Name = "browserViewProgressLabel";
            this.browserViewProgressLabel.Size = new System.Drawing.Size(742, 20);
            this.browserViewProgressLabel.TabIndex = 0;
            this.browserViewProgressLabel.Text = "Loading data ...";
            this.browserViewProgressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // browserViewRichTextBox
            // 
            this.browserViewRichTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.browserViewRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.browserViewRichTextBox.CurrentSearchStopIndex = 0;
            this.browserViewRichTextBox.DetectUrls = false;
            this.browserViewRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserViewRichTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.browserViewRichTextBox.HideSelection = false;
            this.browserViewRichTextBox.LastSearchEndIndex = 0;
            this.browserViewRichTextBox.Location = new System.Drawing.Point(0, 0);
            this.browserViewRichTextBox.Name = "browserViewRichTextBox";
            this.browserViewRichTextBox.ReadOnly = true;
            this.browserViewRichTextBox.Size = new System.Drawing.Size(742, 260);
            this.browserViewRichTextBox.TabIndex = 5;
            this.browserViewRichTextBox.Text = "";
            this.browserViewRichTextBox.Visible = false;
            this.browserViewRichTextBox.WordWrap = false;
            // 
            // browserViewBrowser
            // 
            this.browserViewBrowser.AllowNavigation = false;
            this.browserViewBrowser.AllowWebBrowserDrop = false;
            this.browserViewBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserViewBrowser.IsWebBrowserContextMenuEnabled = false;
            this.browserViewBrowser.Location = new System.Drawing.Point(0, 0);
            this.browserViewBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.browserViewBrowser.Name = "browserViewBrowser";
            this.browserViewBrowser.ScriptErrorsSuppressed = true;
            this.browserViewBrowser.Size = new System.Drawing.Size(742, 260);
            this.browserViewBrowser.TabIndex = 0;
            this.browserViewBrowser.Visible = false;
            this.browserViewBrowser.WebBrowserShortcutsEnabled = false;
            this.browserViewBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.browserViewBrowser_DocumentCompleted);
            // 
            // validationsTabPage
            // 
            this.validationsTabPage.Controls.Add(this.validationsListView);
            this.validationsTabPage.Location = new System.Drawing.Point(4, 24);
            this.validationsTabPage.Name = "validationsTabPage";
            this.validationsTabPage.Size = new System.Drawing.Size(742, 260);
            this.validationsTabPage.TabIndex = 6;
            this.validationsTabPage.Text = "Validations";
            this.validationsTabPage.UseVisualStyleBackColor = true;
            // 
            // validationsListView
            // 
            this.validationsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.validationNameColumn});
            this.validationsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.validationsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.validationsListView.HideSelection = false;
            this.validationsListView.LabelWrap = false;
            this.validationsListView.Location = new System.Drawing.Point(0, 0);
            this.validationsListView.MultiSelect = false;
            this.validationsListView.Name = "validationsListView";
            this.validationsListView.ShowItemToolTips = true;
            this.validationsListView.Size = new System.Drawing.Size(742, 260);
            this.validationsListView.TabIndex = 4;
            this.validationsListView.UseCompatibleStateImageBehavior = false;
            this.validationsListView.View = System.Windows.Forms.View.Details;
            // 
            // validationNameColumn
            // 
            this.validationNameColumn.Width = 700;
            // 
            // executionResultToolStrip
            // 
            this.executionResultToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.executionResultToolStrip.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.executionResultToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.executionResultToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.responseViewerButton,
            this.responseViewerSeparator,
            this.copyUrlButton,
            this.executeBrowserButton,
            this.openAsBasicRequestButton,
            this.searchSeparator,
            this.findComboBox,
            this.findNextButton,
            this.findPreviousButton,
            this.clearSearchButton,
            this.saveBodySeparator,
            this.saveButton,
            this.saveAndOpenButton,
            this.exportSeparator,
            this.exportButton,
            this.htmlAdviceLabel});
            this.executionResultToolStrip.Location = new System.Drawing.Point(0, 0);
            this.executionResultToolStrip.Name = "executionResultToolStrip";
            this.executionResultToolStrip.Size = new System.Drawing.Size(750, 25);
            this.executionResultToolStrip.TabIndex = 0;
            this.executionResultToolStrip.TabStop = true;
            this.executionResultToolStrip.Text = "toolStrip1";
            // 
            // responseViewerButton
            // 
            this.responseViewerButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.responseViewerButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewTextMenu,
            this.viewHtmlMenu,
            this.viewXmlMenu,
            this.viewJsonMenu,
            this.viewImageMenu});
            this.responseViewerButton.Image = ((System.Drawing.Image)(resources.GetObject("responseViewerButton.Image")));
            this.responseViewerButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.responseViewerButton.Name = "responseViewerButton";
            this.responseViewerButton.ShowDropDownArrow = false;
            this.responseViewerButton.Size = new System.Drawing.Size(20, 22);
            this.responseViewerButton.Text = "toolStripDropDownButton1";
            this.responseViewerButton.ToolTipText = "Display response body with the specific viewer";
            // 
            // viewTextMenu
            // 
            this.viewTextMenu.Name = "viewTextMenu";
            this.viewTextMenu.Size = new System.Drawing.Size(143, 22);
            this.viewTextMenu.Text = "View as Text";
            this.viewTextMenu.Click += new System.EventHandler(this.viewTextMenu_Click);
            // 
            // viewHtmlMenu
            // 
            this.viewHtmlMenu.Name = "viewHtmlMenu";
            this.viewHtmlMenu.Size = new System.Drawing.Size(143, 22);
            this.viewHtmlMenu.Text = "View as HTML";
            this.viewHtmlMenu.Click += new System.EventHandler(this.viewHtmlMenu_Click);
            // 
            // viewXmlMenu
            // 
            this.viewXmlMenu.Name = "viewXmlMenu";
            this.viewXmlMenu.Size = new System.Drawing.Size(143, 22);
            this.viewXmlMenu.Text = "View as XML";
            this.viewXmlMenu.Click += new System.EventHandler(this.viewXmlMenu_Click);
            // 
            // viewJsonMenu
            // 
            this.viewJsonMenu.Name = "viewJsonMenu";
            this.viewJsonMenu.Size = new System.Drawing.Size(143, 22);
            this.viewJsonMenu.Text = "View as JSON";
            this.viewJsonMenu.Click += new System.EventHandler(this.viewJsonMenu_Click);
            // 
            // viewImageMenu
            // 
            this.viewImageMenu.Name = "viewImageMenu";
            this.viewImageMenu.Size = new System.Drawing.Size(143, 22);
            this.viewImageMenu.Text = "View as Image";
            this.viewImageMenu.Click += new System.EventHandler(this.viewImageMenu_Click);
            // 
            // responseViewerSeparator
            // 
            this.responseViewerSeparator.Name = "responseViewerSeparator";
            this.responseViewerSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // copyUrlButton
            // 
            this.copyUrlButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyUrlButton.Image = ((System.Drawing.Image)(resources.GetObject("copyUrlButton.Image")));
            this.copyUrlButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyUrlButton.Name = "copyUrlButton";
            this.copyUrlButton.Size = new System.Drawing.Size(23, 22);
            this.copyUrlButton.Text = "toolStripButton1";
            this.copyUrlButton.ToolTipText = "Copy execution URL to Clipboard";
            this.copyUrlButton.ButtonClickEvent += new System.EventHandler(this.copyUrlButton_ButtonClickEvent);
            // 
            // executeBrowserButton
            // 
            this.executeBrowserButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.executeBrowserButton.Image = ((System.Drawing.Image)(resources.GetObject("executeBrowserButton.Image")));
            this.executeBrowserButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.executeBrowserButton.Name = "executeBrowserButton";
            this.executeBrowserButton.Size = new System.Drawing.Size(23, 22);
            this.executeBrowserButton.Text = "toolStripButton1";
            this.executeBrowserButton.ToolTipText = "Execute in default web browser";
            this.executeBrowserButton.ButtonClickEvent += new System.EventHandler(this.executeBrowserButton_ButtonClickEvent);
            // 
            // openAsBasicRequestButton
            // 
            this.openAsBasicRequestButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openAsBasicRequestButton.Image = ((System.Drawing.Image)(resources.GetObject("openAsBasicRequestButton.Image")));
            this.openAsBasicRequestButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openAsBasicRequestButton.Name = "openAsBasicRequestButton";
            this.openAsBasicRequestButton.Size = new System.Drawing.Size(23, 22);
            this.openAsBasicRequestButton.ToolTipText = "Open as basic request";
            this.openAsBasicRequestButton.ButtonClickEvent += new System.EventHandler(this.openAsBasicRequestButton_ButtonClickEvent);
            // 
            // searchSeparator
            // 
            this.searchSeparator.Name = "searchSeparator";
            this.searchSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // findComboBox
            // 
            this.findComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.findComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.findComboBox.Name = "findComboBox";
            this.findComboBox.Size = new System.Drawing.Size(200, 25);
            this.findComboBox.ToolTipText = "Enter search phrase to find";
            this.findComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.findComboBox_KeyDown);
            this.findComboBox.TextChanged += new System.EventHandler(this.findComboBox_TextChanged);
            // 
            // findNextButton
            // 
            this.findNextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.findNextButton.Image = ((System.Drawing.Image)(resources.GetObject("findNextButton.Image")));
            this.findNextButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.findNextButton.Name = "findNextButton";
            this.findNextButton.Size = new System.Drawing.Size(23, 22);
            this.findNextButton.Text = "findNextButton";
            this.findNextButton.ToolTipText = "Find next occurrence of the phrase (F3)";
            this.findNextButton.ButtonClickEvent += new System.EventHandler(this.findNextButton_ButtonClickEvent);
            // 
            // findPreviousButton
            // 
            this.findPreviousButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.findPreviousButton.Image = ((System.Drawing.Image)(resources.GetObject("findPreviousButton.Image")));
            this.findPreviousButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.findPreviousButton.Name = "findPreviousButton";
            this.findPreviousButton.Size = new System.Drawing.Size(23, 22);
            this.findPreviousButton.Text = "findPreviousButton";
            this.findPreviousButton.ToolTipText = "Find previous occurrence of the phrase (Shift+F3)";
            this.findPreviousButton.ButtonClickEvent += new System.EventHandler(this.findPreviousButton_ButtonClickEvent);
            // 
            // clearSearchButton
            // 
            this.clearSearchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.clearSearchButton.Image = ((System.Drawing.Image)(resources.GetObject("clearSearchButton.Image")));
            this.clearSearchButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.clearSearchButton.Name = "clearSearchButton";
            this.clearSearchButton.Size = new System.Drawing.Size(23, 22);
            this.clearSearchButton.Text = "toolStripButton1";
            this.clearSearchButton.ToolTipText = "Clear all search phrases";
            this.clearSearchButton.ButtonClickEvent += new System.EventHandler(this.clearSearchButton_ButtonClickEvent);
            // 
            // saveBodySeparator
            // 
            this.saveBodySeparator.Name = "saveBodySeparator";
            this.saveBodySeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // saveButton
            // 
            this.saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("saveButton.Image")));
            this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(23, 22);
            this.saveButton.ToolTipText = "Save response body to a file";
            this.saveButton.ButtonClickEvent += new System.EventHandler(this.saveButton_ButtonClickEvent);
            // 
            // saveAndOpenButton
            // 
            this.saveAndOpenButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveAndOpenButton.Image = ((System.Drawing.Image)(resources.GetObject("saveAndOpenButton.Image")));
            this.saveAndOpenButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveAndOpenButton.Name = "saveAndOpenButton";
            this.saveAndOpenButton.Size = new System.Drawing.Size(23, 22);
            this.saveAndOpenButton.Tag = "";
            this.saveAndOpenButton.ToolTipText = "Save response body to a file and open it in an associated application";
            this.saveAndOpenButton.ButtonClickEvent += new System.EventHandler(this.saveAndOpenButton_ButtonClickEvent);
            // 
            // exportSeparator
            // 
            this.exportSeparator.Name = "exportSeparator";
            this.exportSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // exportButton
            // 
            this.exportButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("exportButton.Image")));
            this.exportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(23, 22);
            this.exportButton.Text = "toolStripButton1";
            this.exportButton.ToolTipText = "Create PDF report with execution data";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // htmlAdviceLabel
            // 
            this.htmlAdviceLabel.ActiveLinkColor = System.Drawing.SystemColors.InfoText;
            this.htmlAdviceLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.htmlAdviceLabel.IsLink = true;
            this.htmlAdviceLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.htmlAdviceLabel.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.htmlAdviceLabel.Name = "htmlAdviceLabel";
            this.htmlAdviceLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.htmlAdviceLabel.Size = new System.Drawing.Size(192, 22);
            this.htmlAdviceLabel.Text = "HTML view does not look as expected?";
            this.htmlAdviceLabel.Visible = false;
            this.htmlAdviceLabel.VisitedLinkColor = System.Drawing.SystemColors.HotTrack;
            this.htmlAdviceLabel.Click += new System.EventHandler(this.htmlAdviceLabel_Click);
            // 
            // ExecutionDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.htmlAdviceHelp);
            this.Controls.Add(this.executionDataTabControl);
            this.Controls.Add(this.executionResultToolStrip);
            this.Name = "ExecutionDataControl";
            this.Size = new System.Drawing.Size(750, 313);
            this.executionDataTabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.headersTabPage.ResumeLayout(false);
            this.cookiesTabPage.ResumeLayout(false);
            this.requestBodyTabPage.ResumeLayout(false);
            this.responseBodyTabPage.ResumeLayout(false);
            this.browserViewTabPage.ResumeLayout(false);
            this.browserViewImagePanel.ResumeLayout(false);
            this.browserViewImagePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browserViewPictureBox)).EndInit();
            this.browserViewNotAvailablePanel.ResumeLayout(false);
            this.browserViewProgressPanel.ResumeLayout(false);
            this.validationsTabPage.ResumeLayout(false);
            this.executionResultToolStrip.ResumeLayout(false);
            this.executionResultToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
