/*
 * Builds curl command text for one or all of the chosen project items and shows it in a read-only
 * text box. Set ExecutingItemIds and call FillData before the first run: FillData fills the item
 * combo box and the global URL and query string drop-downs and sets the toggle states. Start asks
 * for any authorization, credentials and manual parameter values, then clones the current project
 * and applies the chosen global URL or query string. It builds the commands on a background task
 * that updates the status bar through Invoke. Stop and form closing both depend on the per-run
 * token source and the in-progress flag.
 */
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    public class CurlForm : BasePassiveModalForm
    {
        /// <summary>
        /// One manager serves options setup, parameter management and command creation.
        /// SetCurlOptions writes the options into it, and each run points it at a project and item
        /// list.
        /// </summary>
        private readonly CurlManager _curlManager = new CurlManager();

        public CurlForm()
        {
            InitializeComponent();

            // With wrapping off, each generated command stays on its own visual line and the box
            // scrolls sideways instead.
            curlDataTextBox.WordWrap = false;
            curlDataTextBox.Font = new Font("Consolas", 11);

            // These icons replace the images InitializeComponent loaded from resources, because
            // the constructor calls it first.
            startButton.Image = Icons.GetImageFromResourceIcon("executeSelected");
            stopButton.Image = Icons.GetImageFromResourceIcon("stopExecute");
            oauthButton.Image = Icons.GetImageFromResourceIcon("oauth");
            optionsButton.Image = Icons.GetImageFromResourceIcon("options");
            executeButton.Image = Icons.GetImageFromResourceIcon("executeCli");
            insertEmptyLineBetweenItemsButton.Image = Icons.GetImageFromResourceIcon("insertEmptyLine");
            displayItemNameButton.Image = Icons.GetImageFromResourceIcon("displayItemName");

            // These handlers read AppData.CurrentProject when they run, so they act on the live
            // project and not on the clone a run uses.
            authenticationButton.AuthenticationDataManageAction += (sender, e) => { AppProcedures.ShowCredentialsForm(AppData.CurrentProject); };
            oauthButton.AuthorizationDataObtainAction = (sender, e) => { AppProcedures.ShowAuthorizationCodeForm(AppData.CurrentProject); };
            oauthButton.AuthorizationDataSetAction = (sender, e) => { AppProcedures.ShowAuthorizationCodeSetForm(AppData.CurrentProject); };
            manageParametersButton.ButtonClickEvent += ManageParametersClick;
        }

        /// <summary>
        /// Ids are matched to project items ignoring case, and each id must match an item or First
        /// throws. Their order sets the order of combo entries and of generated output.
        /// </summary>
        public List<string> ExecutingItemIds { get; set; }

        private void ManageParametersClick(object sender, EventArgs eventArgs)
        {
            AppProcedures.ManageProjectParameters(_curlManager, null, ExecutingItemIds, false, false);
        }

        /// <summary>
        /// Expects ExecutingItemIds to hold at least one id. With none, the combo box stays empty
        /// and setting SelectedIndex to 0 throws.
        /// </summary>
        public void FillData()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                SetCurlOptions();

                // With more than one item, index 0 of the combo box becomes the "all items" entry
                // and every item entry shifts up by one.
                _areMultipleItems = ExecutingItemIds.Count > 1;

                // True when any executing id matches, ignoring case, an item that includes project
                // authentication. Start uses it to decide whether credentials may be prompted for.
                _securedItemsExist = AppData.CurrentProject.ProjectItems.Where(x => x.IncludeProjectAuthentication == true).Select(x => x.Id).Intersect(ExecutingItemIds, StringComparer.OrdinalIgnoreCase).Any();

                requestItemComboBox.ComboBoxControl.BeginUpdate();

                if (_areMultipleItems)
                {
                    // The pattern wraps the localized label in parentheses so it reads differently
                    // from item names.
                    requestItemComboBox.ComboBoxControl.Items.Add(string.Format(AllRequestItemsDisplayPattern, FormStrings.allRequestItems));
                }

                foreach (var executingItem in ExecutingItemIds)
                {
                    // Item names are added in id order, so with several items combo index i+1 maps
                    // to ExecutingItemIds[i].
                    requestItemComboBox.ComboBoxControl.Items.Add(AppData.CurrentProject.ProjectItems.First(x => string.Compare(x.Id, executingItem, StringComparison.OrdinalIgnoreCase) == 0).Name);
                }

                globalUrlButton.GlobalDataList = new List<string>(AppData.CurrentProject.GlobalUrlList);
                globalUrlButton.DropDownType = GlobalValues.GlobalDataDropDownType.Url;
                globalUrlButton.SelectedGlobalData = AppData.CurrentProject.Url;
                // The selection is only captured into the field when the user changes it. Until
                // then the field stays null and a run keeps the project's own URL.
                globalUrlButton.GlobalDataChange += (sender, e) => _selectedGlobalUrl = globalUrlButton.SelectedGlobalData;
                globalUrlButton.FillData();

                globalQueryStringButton.GlobalDataList = new List<string>(AppData.CurrentProject.GlobalQueryStringList);
                globalQueryStringButton.DropDownType = GlobalValues.GlobalDataDropDownType.QueryString;
                globalQueryStringButton.SelectedGlobalData = AppData.CurrentProject.QueryString;
                globalQueryStringButton.GlobalDataChange += (sender, e) => _selectedGlobalQueryString = globalQueryStringButton.SelectedGlobalData;
                globalQueryStringButton.FillData();

                displayItemNameButton.Checked = AppData.ApplicationSettings.CurlIncludeItemName;
                insertEmptyLineBetweenItemsButton.Checked = AppData.ApplicationSettings.CurlEmptyLineBetweenItems;

                // Index 0 is the "all items" entry when several ids exist, or the only item
                // otherwise.
                requestItemComboBox.ComboBoxControl.SelectedIndex = 0;
                // The Resize handler only fires when the strip changes size, so the combo box
                // width is computed here once.
                curlToolStrip_Resize(this, EventArgs.Empty);
            }
            finally
            {
                requestItemComboBox.ComboBoxControl.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
        }

        private void SetCurlOptions() { AppProcedures.PrepareCurlOptions(_curlManager); }

        /// <summary>
        /// Each shortcut acts only while its button is enabled (and, for Ctrl+P, visible).
        /// Returning true marks the key handled so it goes no further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Shift | Keys.F5) && stopButton.Enabled)
            {
                stopButton_Click(stopButton, new EventArgs());
                return true;
            }

            if (keyData == Keys.F5 && startButton.Enabled)
            {
                startButton_Click(startButton, new EventArgs());
                return true;
            }

            if (keyData == (Keys.Control | Keys.P) && manageParametersButton.Visible && manageParametersButton.Enabled)
            {
                ManageParametersClick(manageParametersButton, EventArgs.Empty);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Gives the combo box whatever width the other strip items leave. Example: a display width
        /// of 1138 with other items and margins taking 540 leaves 598, minus the combo's own
        /// margin. Math.Max stops the width going negative on a narrow window.
        /// </summary>
        private void curlToolStrip_Resize(object sender, EventArgs e)
        {
            var width = curlToolStrip.DisplayRectangle.Width;

            foreach (ToolStripItem item in curlToolStrip.Items)
            {
                if (item == requestItemComboBox)
                {
                    continue;
                }

                width -= item.Width;
                width -= item.Margin.Horizontal;
            }

            requestItemComboBox.Width = Math.Max(0, width - requestItemComboBox.Margin.Horizontal);
        }

        /// <summary>
        /// Disables every strip item during a run, then re-enables only Stop. Execute depends only
        /// on whether a command exists; because Start clears _firstCurlRequest first, it is off
        /// during a run. The global buttons also need items to offer.
        /// </summary>
        private void RefreshUi(bool inProgress)
        {
            foreach (var item in curlToolStrip.Items)
            {
                ((ToolStripItem)item).Enabled = !inProgress;
            }

            if (inProgress)
            {
                curlDataTextBox.Clear();
            }

            stopButton.Enabled = inProgress;
            executeButton.Enabled = !string.IsNullOrWhiteSpace(_firstCurlRequest);
            globalUrlButton.Enabled = !inProgress && globalUrlButton.HasItems;
            globalQueryStringButton.Enabled = !inProgress && globalQueryStringButton.HasItems;
        }
        /// <summary>
        /// Early returns from cancelled prompts still run the finally block, which restores the UI
        /// and clears the in-progress flag.
        /// </summary>
        private async void startButton_Click(object sender, EventArgs e)
        {
            try
            {
                _firstCurlRequest = string.Empty;
                _executionInProgress = true;

                RefreshUi(true);

                if (AppProcedures.PromptForAuthorizationCode(AppData.CurrentProject))
                {
                    if (!AppProcedures.ShowAuthorizationCodeForm(AppData.CurrentProject))
                    {
                        return;
                    }
                }

                if (_securedItemsExist && AppProcedures.PromptForCredentials(AppData.CurrentProject))
                {
                    if (!AppProcedures.ShowCredentialsForm(AppData.CurrentProject))
                    {
                        return;
                    }
                }

                // The manager is first pointed at the live project so it can find parameters that
                // have no value. Cancelling the manual-data form ends the run.
                _curlManager.ExecutingProject = AppData.CurrentProject;
                _curlManager.ExecutingItemIds = ExecutingItemIds;
                _curlManager.DetermineManualParameters();

                if (_curlManager.DoUsedParamatersWithoutSpecifiedValueExist && !AppProcedures.ShowManualProjectDataForm(_curlManager, false, false))
                {
                    return;
                }

                // Url and QueryString are overridden on a clone so the chosen global values never
                // change the current project.
                var executingProject = AppProcedures.CloneProject(AppData.CurrentProject);

                _curlManager.ExecutingProject = executingProject;
                _curlManager.ExecutingItemIds = ExecutingItemIds;

                if (AppData.ApplicationSettings.ProxyEnabled)
                {
                    _curlManager.Proxy = AppProcedures.CreateProxyObject();
                }

                if (!string.IsNullOrWhiteSpace(_selectedGlobalUrl))
                {
                    executingProject.Url = _selectedGlobalUrl;
                }

                if (!string.IsNullOrWhiteSpace(_selectedGlobalQueryString))
                {
                    executingProject.QueryString = _selectedGlobalQueryString;
                }

                // Each run gets a new token source, and Stop cancels the most recent one. Stop is
                // disabled before the first run, while this field is still null.
                _cancelTokenSource = new CancellationTokenSource();
                var cancelToken = _cancelTokenSource.Token;

                // Example with three ids: the combo shows all, A, B, C. Choosing index 2 gives
                // requestItemIndex 1, which is B. With one id, the index is always 0.
                var firstItemSelected = requestItemComboBox.ComboBoxControl.SelectedIndex == 0;
                var requestItemIndex = _areMultipleItems ? requestItemComboBox.ComboBoxControl.SelectedIndex - 1 : 0;
                var operationCancelled = false;
                var createdCommandsText = new StringBuilder();

                await Task.Run(() =>
                {
                    {
                        var itemsProcessed = 0;
                        var requestsCreated = 0;

                        // Runs on the worker thread, so label updates go through Invoke onto the
                        // UI thread. Invoke waits until the UI applies each one.
                        void UpdateItemsStatus()
                        {
                            curlStatusBar.Invoke(new Action(() => statusBarItemsLabel.Text = string.Format(FormStrings.createCurlData, itemsProcessed.ToString("N0", CultureInfo.CurrentCulture), requestsCreated.ToString("N0", CultureInfo.CurrentCulture))));
                        }

                        // Appends ExecutionCount commands for one item, with newlines between
                        // them. Example: count 2, not the last item, empty lines on, gives cmd0,
                        // newline, cmd1, newline, newline, so the next item follows a blank line.
                        // For the last item, cmd1 gets no trailing newline.
                        void ProcessData(ProjectItem projectItem, bool isLastItem)
                        {
                            var executionCount = projectItem.ExecutionCount;

                            curlStatusBar.Invoke(new Action(() => statusBarCurrentItemLabel.Text = string.Format(FormStrings.processing, projectItem.Name) + " ..."));

                            for (var j = 0; j < executionCount; j++)
                            {
                                // Checked before every command. The text built so far is kept and
                                // still shown after cancelling.
                                if (cancelToken.IsCancellationRequested)
                                {
                                    operationCancelled = true;
                                    return;
                                }

                                var curlCommand = _curlManager.CreateCurlCommand(projectItem.Id, j);

                                if (j == 0 && AppData.ApplicationSettings.CurlIncludeItemName)
                                {
                                    createdCommandsText.Append(projectItem.Name);
                                    createdCommandsText.Append(Environment.NewLine);
                                }

                                createdCommandsText.Append(curlCommand);

                                // Only the first command of the run is stored. It is what Execute
                                // falls back to when nothing is selected.
                                if (string.IsNullOrWhiteSpace(_firstCurlRequest))
                                {
                                    _firstCurlRequest = curlCommand;
                                }

                                if (j < executionCount - 1)
                                {
                                    createdCommandsText.Append(Environment.NewLine);
                                }

                                if (j == (executionCount - 1) && !isLastItem)
                                {
                                    createdCommandsText.Append(Environment.NewLine);

                                    if (AppData.ApplicationSettings.CurlEmptyLineBetweenItems)
                                        createdCommandsText.Append(Environment.NewLine);
                                }

                                requestsCreated++;

                                UpdateItemsStatus();
                            }

                            // Reached only when every execution of the item ran without
                            // cancellation.
                            itemsProcessed++;
                        }

                        if (_areMultipleItems && firstItemSelected)
                        {
                            foreach (var currentItemId in ExecutingItemIds)
                            {
                                if (cancelToken.IsCancellationRequested)
                                {
                                    return;
                                }

                                var projectItem = executingProject.ProjectItems.First(x => string.Compare(x.Id, currentItemId, StringComparison.OrdinalIgnoreCase) == 0);
                                // The check compares ids, so an earlier duplicate of the last id
                                // is also treated as last and gets no separator after it.
                                var isLastItem = string.Compare(currentItemId, ExecutingItemIds.Last(), StringComparison.OrdinalIgnoreCase) == 0;

                                ProcessData(projectItem, isLastItem);
                                UpdateItemsStatus();
                            }
                        }
                        else
                        {
                            // Covers a single-item list and a specific item picked from a longer
                            // list.
                            var projectItem = executingProject.ProjectItems.First(x => string.Compare(x.Id, ExecutingItemIds[requestItemIndex], StringComparison.OrdinalIgnoreCase) == 0);

                            ProcessData(projectItem, true);
                            UpdateItemsStatus();
                        }
                    }
                }, cancelToken);

                // After the await, the code runs on the UI thread again, so the text box can be
                // set directly.
                curlDataTextBox.Text = createdCommandsText.ToString();

                if (!operationCancelled)
                {
                    statusBarCurrentItemLabel.Text = FormStrings.curlComplete + ".";
                }
            }
            finally
            {
                // Moves the caret to the start so the view opens at the first command.
                curlDataTextBox.Select(0, 0);
                curlDataTextBox.ScrollToCaret();

                RefreshUi(false);
                _executionInProgress = false;
            }
        }

        /// <summary>
        /// Only signals the token. The worker stops at its next check, before its next command.
        /// </summary>
        private void stopButton_Click(object sender, EventArgs e) { _cancelTokenSource.Cancel(); }

        /// <summary>
        /// Blocks closing while a run is active, since the worker still writes into this form's
        /// controls.
        /// </summary>
        private void CurlForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_executionInProgress)
            {
                return;
            }

            MessageBox.Show(Messages.cannotCloseWindowUnderAction, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            e.Cancel = true;
        }

        /// <summary>
        /// The curl options are applied to the manager again only when the options dialog returns
        /// true.
        /// </summary>
        private void optionsButton_ButtonClickEvent(object sender, EventArgs e)
        {
            if (AppProcedures.OpenOptions(5))
            {
                SetCurlOptions();
            }
        }

        /// <summary>
        /// Non-blank selected text takes priority over the stored first command. Either must begin
        /// with "curl", ignoring case, before anything is launched.
        /// </summary>
        private void executeButton_ButtonClickEvent(object sender, EventArgs e)
        {
            var curlCommand = _firstCurlRequest;

            if (!string.IsNullOrWhiteSpace(curlDataTextBox.SelectedText))
            {
                curlCommand = curlDataTextBox.SelectedText;
            }

            if (!curlCommand.StartsWith("curl", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show(Messages.invalidCurlCommand, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return;
            }

            // The command is given as the arguments for cmd.exe, started in the user's working
            // folder.
            var executeManager = new ProcessManager
            {
                ProcessFile = "cmd.exe",
                WorkingDirectory = InputOutputUtils.GetUserWorkingFolder(),
                Arguments = curlCommand
            };

            executeManager.Open();
        }

        /// <summary>
        /// The setting and the check mark flip together. The new value takes effect on the next
        /// run, since ProcessData reads the setting as it goes.
        /// </summary>
        private void displayItemNameButton_ButtonClickEvent(object sender, EventArgs e)
        {
            AppData.ApplicationSettings.CurlIncludeItemName = !AppData.ApplicationSettings.CurlIncludeItemName;
            displayItemNameButton.Checked = !displayItemNameButton.Checked;
        }

        private void insertEmptyLineBetweenItemsButton_ButtonClickEvent(object sender, EventArgs e)
        {
            AppData.ApplicationSettings.CurlEmptyLineBetweenItems = !AppData.ApplicationSettings.CurlEmptyLineBetweenItems;
            insertEmptyLineBetweenItemsButton.Checked = !insertEmptyLineBetweenItemsButton.Checked;
        }

        #region Variables

        /// <summary>
        /// Format for the combo entry that stands for all items.
        /// </summary>
        private const string AllRequestItemsDisplayPattern = "({0})";

        private CancellationTokenSource _cancelTokenSource;
        /// <summary>
        /// Set for the span of a run, and read by FormClosing to refuse closing.
        /// </summary>
        private bool _executionInProgress;
        /// <summary>
        /// Empty or null until a run creates at least one command. RefreshUi uses it to enable
        /// Execute.
        /// </summary>
        private string _firstCurlRequest;
        private string _selectedGlobalUrl;
        private string _selectedGlobalQueryString;
        private bool _securedItemsExist;
        private bool _areMultipleItems;

        #endregion

        #region Designer

        /// <summary>
        /// Releases designer components along with the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The combo box is the first strip item, and curlToolStrip_Resize sizes
        /// it from what the rest leave. FillData later sets the query string button's drop-down
        /// type to QueryString.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(CurlForm));
            curlToolStrip = new ThemedToolStrip();
            requestItemComboBox = new ThemedToolStripComboBox();
            startButton = new AppToolStripButton();
            stopButton = new AppToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            executeButton = new AppToolStripButton();
            displayItemNameButton = new AppToolStripButton();
            insertEmptyLineBetweenItemsButton = new AppToolStripButton();
            toolStripSeparator4 = new ToolStripSeparator();
            authenticationButton = new ManageAuthenticationSimpleButton();
            oauthButton = new ManageOauthButton();
            manageParametersSeparator = new ToolStripSeparator();
            manageParametersButton = new ManageParametersButton();
            globalDataSeparator = new ToolStripSeparator();
            globalUrlButton = new GlobalDataDropDownButton();
            globalQueryStringButton = new GlobalDataDropDownButton();
            toolStripSeparator1 = new ToolStripSeparator();
            optionsButton = new AppToolStripButton();
            panel1 = new ThemedPanel();
            curlDataTextBox = new ThemedTextBox();
            curlStatusBar = new ThemedStatusStrip();
            statusBarCurrentItemLabel = new ToolStripStatusLabel();
            statusBarItemsLabel = new ToolStripStatusLabel();
            topPanel.SuspendLayout();
            bottomPanel2.SuspendLayout();
            middlePanel.SuspendLayout();
            controlGroupBox.SuspendLayout();
            curlToolStrip.SuspendLayout();
            panel1.SuspendLayout();
            curlStatusBar.SuspendLayout();
            SuspendLayout();
            // 
            // okButton
            // 
            okButton.Location = new System.Drawing.Point(1014, 0);
            okButton.Text = "";
            // 
            // cancelButton
            // 
            cancelButton.Location = new System.Drawing.Point(1049, 0);
            cancelButton.Size = new System.Drawing.Size(87, 29);
            // 
            // headerLabel
            // 
            headerLabel.Padding = new Padding(8, 0, 8, 0);
            headerLabel.Size = new System.Drawing.Size(1148, 40);
            // 
            // topPanel
            // 
            topPanel.Size = new System.Drawing.Size(1148, 40);
            // 
            // bottomPanel2
            // 
            bottomPanel2.Location = new System.Drawing.Point(0, 607);
            bottomPanel2.Size = new System.Drawing.Size(1148, 29);
            // 
            // middlePanel
            // 
            middlePanel.Size = new System.Drawing.Size(1148, 555);
            // 
            // controlGroupBox
            // 
            controlGroupBox.Controls.Add(panel1);
            controlGroupBox.Controls.Add(curlStatusBar);
            controlGroupBox.Controls.Add(curlToolStrip);
            controlGroupBox.Size = new System.Drawing.Size(1148, 555);
            // 
            // bottomPanel1
            // 
            bottomPanel1.Location = new System.Drawing.Point(0, 595);
            bottomPanel1.Size = new System.Drawing.Size(1148, 12);
            // 
            // bottomPanel3
            // 
            bottomPanel3.Location = new System.Drawing.Point(0, 636);
            bottomPanel3.Size = new System.Drawing.Size(1148, 12);
            // 
            // buttonPanel2
            // 
            buttonPanel2.Location = new System.Drawing.Point(1043, 0);
            // 
            // buttonPanel1
            // 
            buttonPanel1.Location = new System.Drawing.Point(1136, 0);
            // 
            // curlToolStrip
            // 
            curlToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            curlToolStrip.Items.AddRange(new ToolStripItem[] { requestItemComboBox, startButton, stopButton, toolStripSeparator2, executeButton, toolStripSeparator4, authenticationButton, oauthButton, manageParametersSeparator, manageParametersButton, globalDataSeparator, globalUrlButton, globalQueryStringButton, toolStripSeparator1, displayItemNameButton, insertEmptyLineBetweenItemsButton, optionsButton });
            curlToolStrip.Location = new System.Drawing.Point(5, 19);
            curlToolStrip.Name = "curlToolStrip";
            curlToolStrip.Size = new System.Drawing.Size(1138, 25);
            curlToolStrip.TabIndex = 0;
            curlToolStrip.TabStop = true;
            curlToolStrip.Text = "toolStrip1";
            curlToolStrip.Resize += curlToolStrip_Resize;
            // 
            // requestItemComboBox
            // 
            requestItemComboBox.AutoSize = false;
            requestItemComboBox.ComboBoxControl.DropDownStyle = ComboBoxStyle.DropDownList;
            requestItemComboBox.Name = "requestItemComboBox";
            requestItemComboBox.Size = new System.Drawing.Size(100, 23);
            // 
            // startButton
            // 
            startButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            startButton.Image = (System.Drawing.Image)resources.GetObject("startButton.Image");
            startButton.ImageTransparentColor = Color.Magenta;
            startButton.Name = "startButton";
            startButton.Size = new System.Drawing.Size(23, 22);
            startButton.ToolTipText = "Start preparing commands (F5)";
            startButton.Click += new EventHandler(startButton_Click);
            // 
            // stopButton
            // 
            stopButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            stopButton.Enabled = false;
            stopButton.Image = (System.Drawing.Image)resources.GetObject("stopButton.Image");
            stopButton.ImageTransparentColor = Color.Magenta;
            stopButton.Name = "stopButton";
            stopButton.Size = new System.Drawing.Size(23, 22);
            stopButton.ToolTipText = "Stop preparing commands (Shift+F5)";
            stopButton.Click += new EventHandler(stopButton_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // executeButton
            // 
            executeButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            executeButton.Enabled = false;
            executeButton.Image = (System.Drawing.Image)resources.GetObject("executeButton.Image");
            executeButton.ImageTransparentColor = Color.Magenta;
            executeButton.Name = "executeButton";
            executeButton.Size = new System.Drawing.Size(23, 22);
            executeButton.ToolTipText = "Execute first or selected curl command in a command prompt";
            executeButton.ButtonClickEvent += new EventHandler(executeButton_ButtonClickEvent);
            // 
            // displayItemNameButton
            // 
            displayItemNameButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            displayItemNameButton.ImageTransparentColor = Color.Magenta;
            displayItemNameButton.Name = "displayItemNameButton";
            displayItemNameButton.Size = new System.Drawing.Size(23, 22);
            displayItemNameButton.ToolTipText = "Display request item name";
            displayItemNameButton.ButtonClickEvent += new EventHandler(displayItemNameButton_ButtonClickEvent);
            // 
            // insertEmptyLineBetweenItemsButton
            // 
            insertEmptyLineBetweenItemsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            insertEmptyLineBetweenItemsButton.ImageTransparentColor = Color.Magenta;
            insertEmptyLineBetweenItemsButton.Name = "displayItemNameButton";
            insertEmptyLineBetweenItemsButton.Size = new System.Drawing.Size(23, 22);
            insertEmptyLineBetweenItemsButton.ToolTipText = "Insert empty line between request items";
            insertEmptyLineBetweenItemsButton.ButtonClickEvent += new EventHandler(insertEmptyLineBetweenItemsButton_ButtonClickEvent);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // authenticationButton
            // 
            authenticationButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            authenticationButton.ImageTransparentColor = Color.Magenta;
            authenticationButton.Name = "authenticationButton";
            authenticationButton.Size = new System.Drawing.Size(23, 22);
            // 
            // oauthButton
            // 
            oauthButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            oauthButton.ImageTransparentColor = Color.Magenta;
            oauthButton.Name = "oauthButton";
            oauthButton.Size = new System.Drawing.Size(16, 22);
            oauthButton.ToolTipText = "Obtain OAuth access data";
            // 
            // manageParametersSeparator
            // 
            manageParametersSeparator.Name = "manageParametersSeparator";
            manageParametersSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // manageParametersButton
            // 
            manageParametersButton.Name = "manageParametersButton";
            manageParametersButton.Size = new System.Drawing.Size(23, 22);
            // 
            // globalDataSeparator
            // 
            globalDataSeparator.Name = "globalDataSeparator";
            globalDataSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // globalUrlButton
            // 
            globalUrlButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            globalUrlButton.DropDownType = GlobalValues.GlobalDataDropDownType.Url;
            globalUrlButton.GlobalDataList = null;
            globalUrlButton.Image = (System.Drawing.Image)resources.GetObject("globalUrlButton.Image");
            globalUrlButton.ImageTransparentColor = Color.Magenta;
            globalUrlButton.Name = "globalUrlButton";
            globalUrlButton.SelectedGlobalData = null;
            globalUrlButton.Size = new System.Drawing.Size(29, 22);
            globalUrlButton.Text = "toolStripButton2";
            globalUrlButton.ToolTipText = "Set active global URL to different environment";
            // 
            // globalQueryStringButton
            // 
            globalQueryStringButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            globalQueryStringButton.DropDownType = GlobalValues.GlobalDataDropDownType.Url;
            globalQueryStringButton.GlobalDataList = null;
            globalQueryStringButton.Image = (System.Drawing.Image)resources.GetObject("globalQueryStringButton.Image");
            globalQueryStringButton.ImageTransparentColor = Color.Magenta;
            globalQueryStringButton.Name = "globalQueryStringButton";
            globalQueryStringButton.SelectedGlobalData = null;
            globalQueryStringButton.Size = new System.Drawing.Size(29, 22);
            globalQueryStringButton.Text = "toolStripButton1";
            globalQueryStringButton.ToolTipText = "Set active global query string to different environment";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // optionsButton
            // 
            optionsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            optionsButton.Image = (System.Drawing.Image)resources.GetObject("optionsButton.Image");
            optionsButton.ImageTransparentColor = Color.Magenta;
            optionsButton.Name = "optionsButton";
            optionsButton.Size = new System.Drawing.Size(23, 22);
            optionsButton.ToolTipText = "Manage curl options";
            optionsButton.ButtonClickEvent += new EventHandler(optionsButton_ButtonClickEvent);
            // 
            // panel1
            // 
            panel1.Controls.Add(curlDataTextBox);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(5, 44);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(2, 5, 2, 5);
            panel1.Size = new System.Drawing.Size(1138, 486);
            panel1.TabIndex = 1;
            // 
            // curlDataTextBox
            // 
            curlDataTextBox.Dock = DockStyle.Fill;
            curlDataTextBox.Location = new System.Drawing.Point(2, 5);
            curlDataTextBox.MaxLength = 0;
            curlDataTextBox.Multiline = true;
            curlDataTextBox.Name = "curlDataTextBox";
            curlDataTextBox.ReadOnly = true;
            curlDataTextBox.ScrollBars = ScrollBars.Both;
            curlDataTextBox.Size = new System.Drawing.Size(1134, 476);
            curlDataTextBox.TabIndex = 0;
            // 
            // curlStatusBar
            // 
            curlStatusBar.Items.AddRange(new ToolStripItem[] { statusBarCurrentItemLabel, statusBarItemsLabel });
            curlStatusBar.Location = new System.Drawing.Point(5, 530);
            curlStatusBar.Name = "curlStatusBar";
            curlStatusBar.ShowItemToolTips = true;
            curlStatusBar.Size = new System.Drawing.Size(1138, 22);
            curlStatusBar.SizingGrip = false;
            curlStatusBar.TabIndex = 2;
            // 
            // statusBarCurrentItemLabel
            // 
            statusBarCurrentItemLabel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            statusBarCurrentItemLabel.Name = "statusBarCurrentItemLabel";
            statusBarCurrentItemLabel.Size = new System.Drawing.Size(0, 17);
            statusBarCurrentItemLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusBarItemsLabel
            // 
            statusBarItemsLabel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            statusBarItemsLabel.Name = "statusBarItemsLabel";
            statusBarItemsLabel.Size = new System.Drawing.Size(1123, 17);
            statusBarItemsLabel.Spring = true;
            statusBarItemsLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // CurlForm
            // 
            AcceptButton = null;
            AutoScaleDimensions = new System.Drawing.SizeF(7.0F, 15.0F);
            ClientSize = new System.Drawing.Size(1148, 648);
            MaximizeBox = true;
            Name = "CurlForm";
            Text = "Prepare Curl Commands";
            FormClosing += CurlForm_FormClosing;
            topPanel.ResumeLayout(false);
            bottomPanel2.ResumeLayout(false);
            middlePanel.ResumeLayout(false);
            controlGroupBox.ResumeLayout(false);
            controlGroupBox.PerformLayout();
            curlToolStrip.ResumeLayout(false);
            curlToolStrip.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            curlStatusBar.ResumeLayout(false);
            curlStatusBar.PerformLayout();
            ResumeLayout(false);
        }

        private ThemedToolStrip curlToolStrip;
        private AppToolStripButton startButton;
        private ManageOauthButton oauthButton;
        private ToolStripSeparator globalDataSeparator;
        private ManageParametersButton manageParametersButton;
        private ToolStripSeparator manageParametersSeparator;
        private GlobalDataDropDownButton globalUrlButton;
        private GlobalDataDropDownButton globalQueryStringButton;
        private ThemedToolStripComboBox requestItemComboBox;
        private IContainer components;
        private System.Windows.Forms.Panel panel1;
        private ThemedTextBox curlDataTextBox;
        private ToolStripSeparator toolStripSeparator2;
        private AppToolStripButton stopButton;
        private ToolStripSeparator toolStripSeparator4;
        private AppToolStripButton optionsButton;
        /// <summary>
        /// Also the Invoke target the worker thread uses to update both status labels.
        /// </summary>
        private ThemedStatusStrip curlStatusBar;
        private ToolStripStatusLabel statusBarCurrentItemLabel;
        private ToolStripStatusLabel statusBarItemsLabel;
        private AppToolStripButton executeButton;
        private ToolStripSeparator toolStripSeparator1;
        private ManageAuthenticationSimpleButton authenticationButton;
        private AppToolStripButton displayItemNameButton;
        private AppToolStripButton insertEmptyLineBetweenItemsButton;

        #endregion
    }
}
