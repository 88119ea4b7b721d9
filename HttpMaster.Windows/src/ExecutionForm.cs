/*
 * Runs the items of a project, or shows an opened execution file, in one window; ExecutionType
 * chooses which. For a run, one shared ExecutionManager executes the items, and its progress
 * events update each item's row. A run starts when the window is shown; FillData expects
 * ExecutingItems, MonitorData and ExecutionType to be set first. The run state is kept in four
 * flags: StartExecution and the pause and stop handlers set them, and RefreshActions turns them
 * into enabled buttons. Saving, reporting, exporting results, item tabs and comparing all work on
 * the items that have a folder in the execution folder. Closing the window deletes that folder's
 * data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Controls;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows
{
    /// <summary>
    /// The execution window. It runs the executing items of the open project through the engine's
    /// ExecutionManager, as the console runner does, and shows their progress; or it shows the runs
    /// of an opened execution file. The executions of an item are read in a tab of their own. Stored
    /// data can be saved as an execution file, reported as PDF, exported as JSON or XML results and
    /// compared. A Lite run (MonitorData off) stores no data, so it only shows the progress.
    /// </summary>
    public class ExecutionForm : BaseExecutionForm
    {
        /// <summary>
        /// Id of the fixed progress tab. It is the main tab; item tabs are secondary and keyed by
        /// item id.
        /// </summary>
        private const string ProgressTabId = "progress";
        /// <summary>
        /// One manager serves every start and the file view. Its folder, items and settings
        /// therefore carry over, and a paused run continues on the same manager.
        /// </summary>
        private readonly ExecutionManager _executionManager = new ExecutionManager();
        private bool _executionInProgress;
        /// <summary>
        /// Set by pause just before it cancels the run, so that the end of StartExecution can tell
        /// a pause from a stop.
        /// </summary>
        private bool _pauseRequested;
        /// <summary>
        /// The run was cancelled by pause and can be continued from the resume indexes.
        /// </summary>
        private bool _isPaused;
        /// <summary>
        /// A run ended without a fatal error, or a file is being viewed, so stored data may be
        /// offered.
        /// </summary>
        private bool _executed;
        /// <summary>
        /// Where the manager reports that a cancelled run stopped; continuing starts from here, and
        /// a fresh start resets both to 0.
        /// </summary>
        private int _resumeItemIndex;
        private int _resumeExecutionIndex;

        public ExecutionForm()
        {
            InitializeComponent();

            startButton.Image = Icons.GetImageFromResourceIcon("executeSelected");
            pauseButton.Image = Icons.GetImageFromResourceIcon("pauseExecute");
            stopButton.Image = Icons.GetImageFromResourceIcon("stopExecute");
            saveButton.Image = Icons.GetImageFromResourceIcon("saveExecution");
            reportButton.Image = Icons.GetImageFromResourceIcon("export");
            resultsButton.Image = Icons.GetImageFromResourceIcon("outputData");
            openItemButton.Image = Icons.GetImageFromResourceIcon("executionResults");
            progressListView.SmallImageList = ListIcons.ListImages;
            cancelButton.Text = FormStrings.closeButton;
            toolTip.SetToolTip(cancelButton, FormStrings.executionCloseButtonToolTip);

            _executionManager.OnExecutionFolderCreateFailure += (_, _) =>
            {
                MessageBox.Show(Messages.tempDirectoryCreateFailed, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            // The manager may raise progress away from the UI thread, so the row update goes
            // through RunOnUiThread.
            _executionManager.OnExecutionProgress += (_, e) => RunOnUiThread(() => ShowItemProgress(e.ExecutingItem));
            // Records the item and execution indexes at which a cancel took effect, so that a
            // later continue resumes there.
            _executionManager.OnExecutionManualAbort += (_, e) =>
            {
                _resumeItemIndex = e.ItemIndex;
                _resumeExecutionIndex = e.ExecutionIndex;
            };
            _executionManager.OnPlayStopNotification += (_, _) => System.Media.SystemSounds.Asterisk.Play();

            // Updates the label while the timer runs; the label is also set once now, so it isn't
            // empty before the first tick.
            TimerElapsed += (_, _) => { elapsedTimeLabel.Text = ComposeElapsedTime(false); };
            elapsedTimeLabel.Text = ComposeElapsedTime(false);
        }

        public List<ExecutingItem> ExecutingItems { get; set; }

        /// <summary>
        /// Off for a Lite run: nothing is stored, so no executions can be read or saved.
        /// </summary>
        public bool MonitorData { get; set; }

        public GlobalValues.ExecutionTypeEnum ExecutionType { get; set; }

        private bool IsViewFile => ExecutionType == GlobalValues.ExecutionTypeEnum.ViewFile;

        /// <summary>
        /// Stored data exists for a viewed file, or after a monitored run that ended without a
        /// fatal error, and never while a run is going. A Lite run (MonitorData false) never has
        /// it, so save, report, results, open and compare stay off.
        /// </summary>
        private bool HasStoredData => (IsViewFile || (MonitorData && _executed)) && !_executionInProgress;

        /// <summary>
        /// Lists the executing items. A run starts when the window is shown.
        /// </summary>
        public void FillData()
        {
            _executionManager.ParentExecutionFolder = Other.AppData.ApplicationSettings.ExecutionFolder;
            progressListView.Items.Clear();
            foreach (var executingItem in ExecutingItems)
            {
                // Each row keeps its ExecutingItem in Tag, and ShowItemProgress and the open
                // button find rows and items through it. The empty sub-items let ShowItemProgress
                // write indexes 1 to 4 without checking the count.
                progressListView.Items.Add(new ThemedListViewItem(executingItem.Name) { Tag = executingItem, SubItems = { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty } });
                ShowItemProgress(executingItem);
            }

            // A viewed file always shows the standard data type; a run shows plain when
            // MonitorData is off.
            dataTypeLabel.Text = IsViewFile || MonitorData ? FormStrings.executionDataTypeStandard : FormStrings.executionDataTypePlain;
            elapsedTimeLabel.Visible = !IsViewFile;
            startButton.Visible = !IsViewFile;
            pauseButton.Visible = !IsViewFile;
            stopButton.Visible = !IsViewFile;
            // A viewed file counts as executed from the start; for a run, StartExecution resets
            // this flag.
            _executed = IsViewFile;
            RefreshActions();
        }

        /// <summary>
        /// The folder that a run writes to, or that an execution file is opened into.
        /// </summary>
        public bool CreateExecutionFolder()
        {
            // Takes the parent folder from the settings before the manager creates the execution
            // folder inside it, and returns the manager's result.
            _executionManager.ParentExecutionFolder = Other.AppData.ApplicationSettings.ExecutionFolder;
            return _executionManager.CreateExecutionFolder();
        }

        /// <summary>
        /// Extracts the file into the execution folder and reads its items; null when the file is
        /// not a readable execution file (for example one of a newer version).
        /// </summary>
        public List<ExecutingItem> OpenHmexFile(string hmexFile)
        {
            // Only file and format errors mark the file as unreadable and give null; any other
            // exception goes to the caller.
            try
            {
                _executionManager.HmexFile = hmexFile;
                _executionManager.OpenExecution();
                // The items are returned only when the primary file inside could be read; a false
                // result also gives null.
                return _executionManager.ReadPrimaryExecutionFile() ? _executionManager.ExecutedItems : null;
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is UnauthorizedAccessException)
            {
                return null;
            }
        }

        /// <summary>
        /// Runs the items from the start, or from where a pause left them. Before a fresh start the
        /// OAuth data, credentials and manual parameter values are asked for when needed, and the
        /// run takes a copy of the project.
        /// </summary>
        internal async System.Threading.Tasks.Task StartExecution(bool fromPause)
        {
            // The prompts below work on the current project. The clone given to the engine is made
            // after them, so any value they put on the project is in the clone.
            var project = Other.AppData.CurrentProject;
            // Continuing after a pause skips all of this and reuses the manager's project, items
            // and resume indexes as they were left.
            if (!fromPause)
            {
                // When a prompt is needed and its form returns false, the start is dropped before
                // any state has changed.
                if (AppProcedures.PromptForAuthorizationCode(project) && !AppProcedures.ShowAuthorizationCodeForm(project))
                {
                    return;
                }

                // Credentials are asked for only when at least one executing item matches, by id
                // and ignoring case, a project item that includes project authentication.
                if (ExecutingItems.Any(x => project.ProjectItems.Any(y => string.Compare(x.Id, y.Id, StringComparison.OrdinalIgnoreCase) == 0 && y.IncludeProjectAuthentication))
                    && AppProcedures.PromptForCredentials(project) && !AppProcedures.ShowCredentialsForm(project))
                {
                    return;
                }

                // This separate manager only works out which parameters need a manual value; it is
                // not the one that runs the items.
                var parameterManager = new BaseExecutionManager { ExecutingProject = project, ExecutingItems = ExecutingItems };
                parameterManager.DetermineManualParameters();
                // When used parameters lack a value, the manual data form must be accepted, or the
                // start is dropped.
                if (parameterManager.DoUsedParamatersWithoutSpecifiedValueExist && !AppProcedures.ShowManualProjectDataForm(parameterManager, false, false))
                {
                    return;
                }

                // Resets each item and redraws its row, so the rows stop showing the previous run.
                foreach (var executingItem in ExecutingItems)
                {
                    executingItem.Reset();
                    ShowItemProgress(executingItem);
                }

                // Item tabs show the previous run's executions, so they are closed before a new
                // run starts.
                CloseItemTabs();
                _resumeItemIndex = 0;
                _resumeExecutionIndex = 0;
                SetElapsedTime(TimeSpan.Zero);
                _executionManager.ExecutingProject = AppProcedures.CloneProject(project);
                _executionManager.ExecutingItems = ExecutingItems;
                _executionManager.StoreData = MonitorData;
                // No proxy object is given when the proxy setting is off.
                _executionManager.ExecutionProxy = Other.AppData.ApplicationSettings.ProxyEnabled ? AppProcedures.CreateProxyObject() : null;
                _executionManager.PlayExecutionStop = Other.AppData.ApplicationSettings.PlayExecutionStop;
                _executionManager.SkipExecutionActions = !Other.AppData.RunExecutionActions;
            }

            // Set for both a fresh start and a continue, before RefreshActions runs: start is
            // disabled, pause and stop are enabled, and the stored-data actions are off while the
            // run is awaited.
            _executionInProgress = true;
            _pauseRequested = false;
            _isPaused = false;
            _executed = false;
            statusLabel.Text = FormStrings.executing + " ...";
            RefreshActions();
            _executionTimer.Start();
            try
            {
                // Awaited on the UI thread, so the finally block runs there once the run ends, is
                // cancelled or throws.
                await _executionManager.StartExecution(fromPause, _resumeItemIndex, _resumeExecutionIndex);
            }
            catch (Exception ex)
            {
                // As in the console runner, an unexpected failure ends the run with its message.
                using var errorForm = new ErrorForm();
                errorForm.HeaderTitle = TextManager.GetFormHeaderTitle(errorForm.Name);
                errorForm.ErrorText = ex.ToString();
                errorForm.ShowDialog(this);
            }
            finally
            {
                _executionTimer.Stop();
                _executionInProgress = false;
                // A cancel counts as a pause only when pause asked for it and the run neither
                // completed nor hit a fatal error. For example, if pause is pressed just as the
                // last item finishes, ExecutionCompleted is true and _isPaused stays false.
                _isPaused = _pauseRequested && !_executionManager.ExecutionCompleted && !_executionManager.FatalError;
                // A stopped or paused run also counts as executed when there was no fatal error;
                // RefreshActions still withholds stored data while paused.
                _executed = !_executionManager.FatalError;
                elapsedTimeLabel.Text = ComposeElapsedTime(true);
                statusLabel.Text = $"{FormStrings.lastExecution}: {FormatSummary()}";
                RefreshActions();
            }
        }

        private string FormatSummary()
        {
            // Items whose status left NotExecuted, the sum of current execution counts, and the
            // sum of failures. For example, with 3 items, 2 of them run with 5 and 4 executions
            // and 1 failure, the text is ": 2/3, …: 9 (1 failed)".
            var executedItems = ExecutingItems.Count(x => x.ExecutionStatus != GlobalValues.ExecutionStatusEnum.NotExecuted);
            var executions = ExecutingItems.Sum(x => x.CurrentExecutionCount);
            return string.Format(CultureInfo.CurrentCulture, "{0}: {1}/{2}, {3}: {4} ({5} failed)", FormStrings.executionStatusBarItemsText, executedItems, ExecutingItems.Count,
                                 FormStrings.executionStatusBarExecutionsText, executions, ExecutingItems.Sum(x => x.FailedCount));
        }

        /// <summary>
        /// Invoke blocks the calling thread until the action has run on the UI thread.
        /// </summary>
        private void RunOnUiThread(Action action)
        {
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Shows an item's status, its executions out of its count, the failed ones and the most
        /// recent error in its row.
        /// </summary>
        private void ShowItemProgress(ExecutingItem executingItem)
        {
            // Finds the row by reference through Tag; an item that has no row is ignored.
            var row = progressListView.Items.Cast<ListViewItem>().FirstOrDefault(x => x.Tag == executingItem);
            if (row == null)
            {
                return;
            }

            int imageIndex;
            string statusText;
            // Image indexes refer to ListIcons.ListImages. Any other status, such as not executed,
            // gets image 0 and an empty status text.
            switch (executingItem.ExecutionStatus)
            {
                case GlobalValues.ExecutionStatusEnum.Executing:
                    imageIndex = 7;
                    statusText = FormStrings.executing;
                    break;
                case GlobalValues.ExecutionStatusEnum.SuccessfullyPassed:
                    imageIndex = 5;
                    statusText = FormStrings.yes;
                    break;
                case GlobalValues.ExecutionStatusEnum.FailedToPass:
                    imageIndex = 4;
                    statusText = FormStrings.no;
                    break;
                case GlobalValues.ExecutionStatusEnum.Cancelled:
                    imageIndex = 6;
                    statusText = "Cancelled";
                    break;
                default:
                    imageIndex = 0;
                    statusText = string.Empty;
                    break;
            }

            row.ImageIndex = imageIndex;
            row.SubItems[1].Text = statusText;
            // For example, 1234 of 5000 executions shows as "1,234 / 5,000" under an en-US
            // culture.
            row.SubItems[2].Text = string.Format(CultureInfo.CurrentCulture, "{0:N0} / {1:N0}", executingItem.CurrentExecutionCount, executingItem.ExecutionCount);
            row.SubItems[3].Text = executingItem.FailedCount.ToString("N0", CultureInfo.CurrentCulture);
            // An error and its causes come one to a line; Mono draws each line of a row's text over
            // the rows around it, so they are shown on one line.
            row.SubItems[4].Text = (executingItem.MostRecentError ?? string.Empty).Replace(Environment.NewLine, " ");
            // Only the executing row is scrolled into view, and only when the setting asks for it.
            if (executingItem.ExecutionStatus == GlobalValues.ExecutionStatusEnum.Executing && Other.AppData.ApplicationSettings.EnsureExecutingItemVisible)
            {
                row.EnsureVisible();
            }
        }

        private void RefreshActions()
        {
            var running = _executionInProgress;
            startButton.Enabled = !running;
            // Pause and stop work during a run and while paused; in the paused state, pause acts
            // as continue.
            pauseButton.Enabled = running || _isPaused;
            pauseButton.Image = Icons.GetImageFromResourceIcon(_isPaused ? "continueExecute" : "pauseExecute");
            pauseButton.ToolTipText = _isPaused ? FormStrings.continueExecuteTooltip : FormStrings.pauseExecuteTooltip;
            stopButton.Enabled = running || _isPaused;
            // A paused run can still be continued, so its data is not offered until stop ends the
            // pause or the run reaches its end.
            var storedData = HasStoredData && !_isPaused;
            saveButton.Enabled = storedData;
            reportButton.Enabled = storedData;
            resultsButton.Enabled = storedData;
            // Opening also needs a selected row; selection changes call RefreshActions.
            openItemButton.Enabled = storedData && progressListView.SelectedItems.Count > 0;
            compareButton.Enabled = storedData;
        }

        /// <summary>
        /// Items that ran and have an item folder in the execution folder.
        /// </summary>
        private List<ExecutingItem> GetStoredItems()
        {
            // A Lite run has no execution folder.
            if (string.IsNullOrEmpty(_executionManager.ExecutionFolder))
            {
                return new List<ExecutingItem>();
            }

            // An item counts only if a folder named by its id exists in the execution folder, so
            // items that never ran or stored nothing are left out.
            return ExecutingItems.Where(x => Directory.Exists(Path.Combine(_executionManager.ExecutionFolder, x.Id))).ToList();
        }

        private void startButton_ButtonClickEvent(object sender, EventArgs e)
        {
            // The handler doesn't wait; StartExecution updates the window itself when the run
            // ends.
            _ = StartExecution(false);
        }

        /// <summary>
        /// Pausing cancels the run and keeps where it stopped; continuing starts it from there.
        /// </summary>
        private void pauseButton_ButtonClickEvent(object sender, EventArgs e)
        {
            // While paused, the same button continues from the stored resume indexes.
            if (_isPaused)
            {
                _ = StartExecution(true);
                return;
            }

            // Set before cancelling, so that the end of StartExecution treats this cancel as a
            // pause.
            _pauseRequested = true;
            statusLabel.Text = FormStrings.cancelling + " ...";
            _executionManager.CancelExecution();
        }

        private void stopButton_ButtonClickEvent(object sender, EventArgs e)
        {
            // Clearing the request turns a pause that is still pending into a stop if the run
            // hasn't ended yet.
            _pauseRequested = false;
            // A paused run is no longer executing, so stopping only drops the paused state and
            // offers its stored data; the manager is not called.
            if (_isPaused)
            {
                _isPaused = false;
                _executed = true;
                RefreshActions();
                return;
            }

            statusLabel.Text = FormStrings.cancelling + " ...";
            _executionManager.CancelExecution();
        }

        /// <summary>
        /// Saves the stored items and a new primary file as an execution file.
        /// </summary>
        private void saveButton_ButtonClickEvent(object sender, EventArgs e)
        {
            var saveFile = PickHmexFolder();
            // Nothing is saved when the picker returns null.
            if (saveFile == null)
            {
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // FinalizeHmexSave runs only after a successful save, because the catch returns
                // first.
                SaveExecution(saveFile);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                MessageBox.Show(string.Format(Messages.storeError, ExceptionUtils.CombineExceptionMessage(ex)), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            FinalizeHmexSave(saveFile);
        }

        internal void SaveExecution(string saveFile)
        {
            _executionManager.ExecutedItems = GetStoredItems();
            // A new primary file with a fresh GUID name is written into the execution folder after
            // the stored items are set. SaveExecution then writes the chosen file.
            _executionManager.WritePrimaryExecutionFile(Path.Combine(_executionManager.ExecutionFolder, Guid.NewGuid() + ".hmprimary"));
            _executionManager.HmexFile = saveFile;
            _executionManager.SaveExecution();
        }

        private void reportButton_ButtonClickEvent(object sender, EventArgs e)
        {
            using var exportForm = new ExportForm();
            exportForm.HeaderTitle = TextManager.GetFormHeaderTitle(exportForm.Name);
            exportForm.ReportType = GlobalValues.ReportType.CurrentExecution;
            // Every stored item is preselected in the export dialog, and each points at this
            // execution folder.
            exportForm.RequestItems = GetStoredItems().Select(x => new ExportRequestItem { Id = x.Id, Name = x.Name, ExecutionFolder = _executionManager.ExecutionFolder, Selected = true }).ToList();
            exportForm.FillData();
            exportForm.ShowDialog(this);
        }

        /// <summary>
        /// Writes the results of the stored items as JSON or XML, as the console runner does.
        /// </summary>
        private void resultsButton_ButtonClickEvent(object sender, EventArgs e)
        {
            using var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "JSON (*.json)|*.json|XML (*.xml)|*.xml";
            saveFileDialog.InitialDirectory = InputOutputUtils.GetOpenDialogFolder(Other.AppData.ApplicationSettings.ExecutionResultExportFolder);
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The file's extension decides the format; without a known one, the chosen filter does.
            var extension = Path.GetExtension(saveFileDialog.FileName).ToLowerInvariant();
            // For example, "out.xml" with the JSON filter gives XML, "out.txt" with the second
            // filter gives XML, and "out" with the first filter gives JSON.
            var resultType = extension == ".xml" || (extension != ".json" && saveFileDialog.FilterIndex == 2) ? GlobalValues.ExecutionResultExportTypeEnum.XML : GlobalValues.ExecutionResultExportTypeEnum.JSON;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                WriteResults(saveFileDialog.FileName, resultType);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                MessageBox.Show(string.Format(Messages.storeError, ExceptionUtils.CombineExceptionMessage(ex)), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            // The export folder setting changes only after a successful write, so the next dialog
            // opens there.
            Other.AppData.ApplicationSettings.ExecutionResultExportFolder = Path.GetDirectoryName(saveFileDialog.FileName);
            MessageBox.Show(string.Format(Messages.executionSaveSuccessful, saveFileDialog.FileName), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        internal void WriteResults(string fileName, GlobalValues.ExecutionResultExportTypeEnum resultType)
        {
            // The result manager is initialized, given the stored items, prepared and finalized,
            // and then its data is written in the chosen format, not compact.
            var resultManager = new ExecutionResultManager { ExecutionFolder = _executionManager.ExecutionFolder };
            resultManager.InitializeData();
            resultManager.ExportItems = GetStoredItems();
            resultManager.PrepareData();
            resultManager.FinalizeData();
            new ExecutionResultWriter { ExecutionResultData = resultManager.ExecutionResultData, ResultExportType = resultType, ExportFile = fileName, WriteCompact = false }.Save();
        }

        private void openItemButton_ButtonClickEvent(object sender, EventArgs e)
        {
            if (progressListView.SelectedItems.Count > 0)
            {
                // The row's Tag holds its ExecutingItem.
                OpenItemTab((ExecutingItem)progressListView.SelectedItems[0].Tag);
            }
        }

        private void progressListView_DoubleClick(object sender, EventArgs e)
        {
            // Double-click follows the button's enabled state, so it does nothing without stored
            // data or a selection.
            if (openItemButton.Enabled)
            {
                openItemButton_ButtonClickEvent(sender, e);
            }
        }

        /// <summary>
        /// The executions of the item in a tab of their own, with the first one selected; a tab
        /// already open is selected again.
        /// </summary>
        internal ExecutionListControl OpenItemTab(ExecutingItem executingItem)
        {
            // Tabs are keyed by item id, so each item has at most one tab.
            var tabPage = GetTabById(executionTabControl, executingItem.Id);
            if (tabPage == null)
            {
                // An item without stored data gets no tab, and null is returned.
                if (!GetStoredItems().Contains(executingItem))
                {
                    return null;
                }

                var executionListControl = new ExecutionListControl
                {
                    Dock = DockStyle.Fill,
                    ItemId = executingItem.Id,
                    ItemName = executingItem.Name,
                    ItemPath = _executionManager.ExecutionFolder,
                    ExecutionCount = executingItem.ExecutionCount,
                    ExecutionsType = GlobalValues.ExecutionsTypeEnum.ProjectItems,
                    IsRegularExecution = !IsViewFile
                };
                // Showing and managing parameters use a fresh BaseExecutionManager over this
                // window's executing items.
                executionListControl.SetAsParameterDisplayed += (_, args) => { args.ManualParameters = AppProcedures.GetManualProjectParameters(new BaseExecutionManager(), ExecutingItems, null); };
                executionListControl.ManageParameters += (_, _) => { AppProcedures.ManageProjectParameters(new BaseExecutionManager(), ExecutingItems, null, false, false); };
                // The close events of the two parts toggle their visibility.
                executionListControl.LowerPartClosed += (_, _) => { executionListControl.LowerPartVisible = !executionListControl.LowerPartVisible; };
                executionListControl.UpperPartClosed += (_, _) => { executionListControl.UpperPartVisible = !executionListControl.UpperPartVisible; };
                tabPage = executionTabControl.CreateNewTab(executingItem.Id, executingItem.Name, true, executingItem.Id);
                tabPage.Controls.Add(executionListControl);
                executionTabControl.TabPages.Add(tabPage);
                // The list is filled once its tab shows, so that the first execution can be
                // selected in it.
                executionTabControl.SelectedTab = tabPage;
                executionListControl.SetSplitterVerticalOffset();
                executionListControl.FillUiFromData();
                executionListControl.SelectFirstItem();
            }

            executionTabControl.SelectedTab = tabPage;
            // The list control is the first control added to the tab, so it is at index 0.
            return (ExecutionListControl)tabPage.Controls[0];
        }

        private void CloseItemTabs()
        {
            // ToList collects the tabs before any is removed, so the collection being enumerated
            // doesn't change. Only secondary item tabs go; the progress tab stays.
            foreach (var tabPage in executionTabControl.TabPages.Cast<AppTabPage>().Where(x => x.TabType == AppTabControl.TabTypeEnum.SecondaryTab).ToList())
            {
                executionTabControl.TabPages.Remove(tabPage);
            }
        }

        private void compareButton_DropDownOpening(object sender, EventArgs e)
        {
            // On the progress tab the first control is the list view, not an ExecutionListControl,
            // so the menu comes out empty.
            compareButton.FillMenus(PrepareCompareMenus(((AppTabPage)executionTabControl.SelectedTab).TabId));
        }

        private void executionTabControl_CompareTab(object sender, TabCompareEventArgs e)
        {
            // The tab control receives its menus through the event args.
            e.Menus = PrepareCompareMenus(e.TabId);
        }

        /// <summary>
        /// The execution selected in the given item tab can be compared with the one selected in
        /// any other item tab.
        /// </summary>
        private List<AppToolStripMenuItem> PrepareCompareMenus(string selectedTabId)
        {
            var menus = new List<AppToolStripMenuItem>();
            var selectedTab = GetTabById(executionTabControl, selectedTabId);
            // A tab counts only when its first control is an ExecutionListControl that has
            // execution data.
            var selectedExecutionData = (selectedTab?.Controls.Count > 0 ? selectedTab.Controls[0] as ExecutionListControl : null)?.ExecutionData;
            if (selectedExecutionData == null)
            {
                return menus;
            }

            // Each other tab that has execution data gets one menu; the others are skipped.
            foreach (var otherTab in PrepareExecutedTabs(executionTabControl, selectedTabId))
            {
                var otherExecutionData = (otherTab.Controls[0] as ExecutionListControl)?.ExecutionData;
                if (otherExecutionData == null)
                {
                    continue;
                }

                var compareMenu = new AppToolStripMenuItem { Text = otherTab.FullTabText, Image = Icons.GetImageFromResourceIcon("compare") };
                // Both execution data objects are the ones read when the menu was built.
                compareMenu.MenuClickEvent += (_, _) => OpenCompareForm(selectedTab.FullTabText, selectedExecutionData, otherTab.FullTabText, otherExecutionData);
                menus.Add(compareMenu);
            }

            return menus;
        }

        private void ExecutionForm_Shown(object sender, EventArgs e)
        {
            // A viewed file is only shown; any other type starts running as soon as the window is
            // shown.
            if (!IsViewFile)
            {
                startButton_ButtonClickEvent(startButton, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The window stays open while the items run.
        /// </summary>
        private void ExecutionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is allowed whenever no run is going, including while paused.
            if (!_executionInProgress)
            {
                return;
            }

            MessageBox.Show(Messages.cannotCloseWindowUnderAction, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.Cancel = true;
        }

        /// <summary>
        /// The stored data is temporary and goes with the window.
        /// </summary>
        private void ExecutionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Deletes the run's stored data, or the data extracted from an opened file.
            _executionManager.DeleteExecutionData(true);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Shift+F5 stops a run, or ends a pause, when stop is enabled. F5 starts a fresh run
            // only when start is shown and enabled, so a viewed file ignores it. Keys that are
            // handled return true.
            if (keyData == (Keys.Shift | Keys.F5) && stopButton.Enabled)
            {
                stopButton_ButtonClickEvent(stopButton, EventArgs.Empty);
                return true;
            }

            if (keyData == Keys.F5 && startButton.Visible && startButton.Enabled)
            {
                startButton_ButtonClickEvent(startButton, EventArgs.Empty);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region designer

        private System.ComponentModel.IContainer components;
        private ToolTip toolTip;
        private ThemedToolStrip executionToolStrip;
        private AppToolStripButton startButton;
        private AppToolStripButton pauseButton;
        private AppToolStripButton stopButton;
        private AppToolStripButton openItemButton;
        private AppToolStripButton saveButton;
        private AppToolStripButton reportButton;
        private AppToolStripButton resultsButton;
        private CompareDropDownButton compareButton;
        private AppTabControl executionTabControl;
        private ThemedListView progressListView;
        private ThemedStatusStrip executionStatusBar;
        private ToolStripStatusLabel statusLabel;
        private ToolStripStatusLabel dataTypeLabel;
        private ToolStripStatusLabel elapsedTimeLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Every toolbar button is built the same way: image only, 23 by 22, with its click handler
        /// attached.
        /// </summary>
        private static AppToolStripButton CreateToolStripButton(string name, string toolTipText, EventHandler clickHandler)
        {
            var button = new AppToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.Image, Name = name, Size = new System.Drawing.Size(23, 22), ToolTipText = toolTipText };
            button.ButtonClickEvent += clickHandler;
            return button;
        }

        /// <summary>
        /// Sizes the inherited panels and puts the toolbar, the tab control and the status bar in
        /// the group box. The progress tab is added as the main tab holding the list view, so
        /// CloseItemTabs leaves it alone.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTip = new ToolTip(components);
            executionToolStrip = new ThemedToolStrip();
            startButton = CreateToolStripButton("startButton", FormStrings.startExecuteTooltip + " (F5)", startButton_ButtonClickEvent);
            pauseButton = CreateToolStripButton("pauseButton", FormStrings.pauseExecuteTooltip, pauseButton_ButtonClickEvent);
            stopButton = CreateToolStripButton("stopButton", "Stop execution (Shift+F5)", stopButton_ButtonClickEvent);
            openItemButton = CreateToolStripButton("openItemButton", "Show the executions of the selected item", openItemButton_ButtonClickEvent);
            saveButton = CreateToolStripButton("saveButton", FormStrings.saveExecutionData, saveButton_ButtonClickEvent);
            reportButton = CreateToolStripButton("reportButton", "Create PDF report", reportButton_ButtonClickEvent);
            resultsButton = CreateToolStripButton("resultsButton", "Export results as JSON or XML", resultsButton_ButtonClickEvent);
            compareButton = new CompareDropDownButton { Name = "compareButton" };
            compareButton.DropDownOpening += compareButton_DropDownOpening;
            executionTabControl = new AppTabControl();
            progressListView = new ThemedListView();
            executionStatusBar = new ThemedStatusStrip();
            statusLabel = new ToolStripStatusLabel { Name = "statusLabel", Spring = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            dataTypeLabel = new ToolStripStatusLabel { Name = "dataTypeLabel" };
            elapsedTimeLabel = new ToolStripStatusLabel { Name = "elapsedTimeLabel" };
            topPanel.SuspendLayout();
            bottomPanel2.SuspendLayout();
            middlePanel.SuspendLayout();
            controlGroupBox.SuspendLayout();
            executionToolStrip.SuspendLayout();
            executionStatusBar.SuspendLayout();
            SuspendLayout();
            cancelButton.Location = new System.Drawing.Point(1049, 0);
            cancelButton.Size = new System.Drawing.Size(87, 29);
            headerLabel.Padding = new Padding(8, 0, 8, 0);
            headerLabel.Size = new System.Drawing.Size(1148, 40);
            topPanel.Size = new System.Drawing.Size(1148, 40);
            bottomPanel2.Location = new System.Drawing.Point(0, 708);
            bottomPanel2.Size = new System.Drawing.Size(1148, 29);
            middlePanel.Size = new System.Drawing.Size(1148, 656);
            controlGroupBox.Controls.Add(executionTabControl);
            controlGroupBox.Controls.Add(executionToolStrip);
            controlGroupBox.Controls.Add(executionStatusBar);
            controlGroupBox.Size = new System.Drawing.Size(1148, 656);
            bottomPanel1.Location = new System.Drawing.Point(0, 696);
            bottomPanel1.Size = new System.Drawing.Size(1148, 12);
            bottomPanel3.Location = new System.Drawing.Point(0, 737);
            bottomPanel3.Size = new System.Drawing.Size(1148, 12);
            buttonPanel2.Location = new System.Drawing.Point(1043, 0);
            buttonPanel1.Location = new System.Drawing.Point(1136, 0);
            // 
            // executionToolStrip
            // 
            executionToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            executionToolStrip.Items.AddRange(new ToolStripItem[] { startButton, pauseButton, stopButton, new ToolStripSeparator(), openItemButton, compareButton, new ToolStripSeparator(), saveButton, reportButton, resultsButton });
            executionToolStrip.Dock = DockStyle.Top;
            executionToolStrip.Name = "executionToolStrip";
            executionToolStrip.TabIndex = 1;
            // 
            // executionTabControl
            // 
            executionTabControl.Dock = DockStyle.Fill;
            executionTabControl.IsExecutionWindow = true;
            executionTabControl.HideCloseAllMenu = true;
            executionTabControl.Name = "executionTabControl";
            executionTabControl.TabIndex = 0;
            executionTabControl.CompareTab += executionTabControl_CompareTab;
            var progressTab = executionTabControl.CreateNewTab(ProgressTabId, FormStrings.executionProgress, false);
            progressTab.TabType = AppTabControl.TabTypeEnum.MainTab;
            progressTab.Controls.Add(progressListView);
            executionTabControl.TabPages.Add(progressTab);
            // 
            // progressListView
            // 
            progressListView.Dock = DockStyle.Fill;
            progressListView.FullRowSelect = true;
            progressListView.HideSelection = false;
            progressListView.MultiSelect = false;
            progressListView.Name = "progressListView";
            progressListView.View = View.Details;
            progressListView.Columns.Add(new AppColumnHeader { Text = FormStrings.nameHeader, Width = 260 });
            progressListView.Columns.Add(new AppColumnHeader { Text = FormStrings.successful, Width = 120 });
            progressListView.Columns.Add(new AppColumnHeader { Text = FormStrings.resultExecutions, Width = 120 });
            progressListView.Columns.Add(new AppColumnHeader { Text = "Failed", Width = 120 });
            progressListView.Columns.Add(new AppColumnHeader { Text = FormStrings.mostRecentError, Width = 480 });
            progressListView.DoubleClick += progressListView_DoubleClick;
            progressListView.SelectedIndexChanged += (_, _) => RefreshActions();
            // 
            // executionStatusBar
            // 
            executionStatusBar.Items.AddRange(new ToolStripItem[] { statusLabel, dataTypeLabel, elapsedTimeLabel });
            executionStatusBar.Dock = DockStyle.Bottom;
            executionStatusBar.Name = "executionStatusBar";
            executionStatusBar.SizingGrip = false;
            // 
            // ExecutionForm
            // 
            AcceptButton = null;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            ClientSize = new System.Drawing.Size(1148, 749);
            MaximizeBox = true;
            Name = "ExecutionForm";
            Text = "Execute Items";
            FormClosing += ExecutionForm_FormClosing;
            FormClosed += ExecutionForm_FormClosed;
            Shown += ExecutionForm_Shown;
            topPanel.ResumeLayout(false);
            bottomPanel2.ResumeLayout(false);
            middlePanel.ResumeLayout(false);
            controlGroupBox.ResumeLayout(false);
            controlGroupBox.PerformLayout();
            executionToolStrip.ResumeLayout(false);
            executionToolStrip.PerformLayout();
            executionStatusBar.ResumeLayout(false);
            executionStatusBar.PerformLayout();
            ResumeLayout(false);
        }

        #endregion designer
    }
}
