/*
 * Runs a project's executing items in order. Each item's HTTP request is sent a set number of
 * times, each response is validated, and request and response data can be stored on disk; stored
 * results are later packed into a zip-based hmex archive and read back. StartExecution drives the
 * run: for each item it checks skip conditions, runs pre actions through ProcessManager, builds
 * requests with RequestDataManager, sends them with HttpManager, checks them with
 * ValidationEvaluator, writes files through ExecutionDataManager, then runs post actions.
 * Progress, aborts and completion are raised as events. Data from the last response is kept in
 * shared chaining state and fed into the next request. For the archive, WritePrimaryExecutionFile
 * must run before the primary file is added, CreateExecutionFile before SaveItemExecution and
 * SavePrimaryFile, and CloseExecutionFile last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;
using static HttpMaster.Global.GlobalValues;

namespace HttpMaster.Engine
{
    public class ExecutionManager : BaseExecutionManager
    {
        /// <summary>
        /// One HttpManager serves every request of a run; its ExecutionData, Proxy and
        /// HandleComments are set again before each send.
        /// </summary>
        private readonly HttpManager _httpManager = new HttpManager();
        /// <summary>
        /// Stays null until CreateExecutionFile opens it; SaveItemExecution and SavePrimaryFile add
        /// entries to it.
        /// </summary>
        private ZipArchive _hmexOutputArchive;
        private readonly ExecutionDataManager _executionDataManager = new ExecutionDataManager();
        /// <summary>
        /// A single ProcessManager runs every pre and post action, with its file, working directory
        /// and arguments overwritten before each one.
        /// </summary>
        private readonly ProcessManager _actionExecutor = new ProcessManager();
        /// <summary>
        /// A new source is created at the start of each StartExecution and disposed when it
        /// returns; CancelExecution signals it.
        /// </summary>
        private CancellationTokenSource _executeCancellationTokenSource;
        /// <summary>
        /// Holds the request and response of the last completed execution and is handed to the next
        /// request as previous execution data. It survives into a resumed run, is cleared on a
        /// fresh one, and is not updated for basic requests.
        /// </summary>
        private ChainingData _chainingData;
        /// <summary>
        /// Used whenever there is nothing to chain yet, so the request builder is not given null.
        /// </summary>
        private readonly ChainingData _emptyChainingData = new ChainingData();
        /// <summary>
        /// Set by WritePrimaryExecutionFile and read when the primary file is added to an archive
        /// or deleted.
        /// </summary>
        private string _primaryFileName;
        public string ParentExecutionFolder { private get; set; }
        public bool IsBasicRequest { private get; set; }
        public bool StoreData { private get; set; }
        public Proxy ExecutionProxy { private get; set; }
        public bool PlayExecutionStop { private get; set; }
        public bool SkipExecutionActions { private get; set; }
        /// <summary>
        /// Compared with each action's ActionSupport, so actions bound to another application value
        /// are skipped.
        /// </summary>
        public ExecutionApp ExecutionApplication { private get; set; } = ExecutionApp.STU;
        public List<ExecutingItem> ExecutedItems { get; set; }
        public string HmexFile { get; set; }
        /// <summary>
        /// Becomes true only after the last item is processed; a folder failure or any abort
        /// returns before this is set.
        /// </summary>
        public bool ExecutionCompleted { get; private set; }
        public string ExecutionFolder => _executionDataManager.ExecutionFolder;
        public ExecutingItem CurrentlyExecutingItem { get; private set; }
        /// <summary>
        /// Name of the child data file written for the latest stored execution; it is empty until
        /// one is written in this run.
        /// </summary>
        public string ChildFileName { get; private set; }
        public bool FatalError { get; private set; }

        public event EventHandler OnExecutionFolderCreateFailure;
        public event EventHandler<ExecutionProgressEventArgs> OnExecutionProgress;
        public event EventHandler<ExecutionManualAbortEventArgs> OnExecutionManualAbort;
        public event EventHandler OnExecutionAutomaticAbort;
        public event EventHandler OnPlayStopNotification;

        #region StartExecution
        /// <summary>
        /// Starts at itemStartIndex. The first item starts at executionStartIndex, and every later
        /// item starts at execution 0. With executingFromPause set, the execution folder is not
        /// created again, existing chaining data is kept, and no first-execution delay is applied.
        /// </summary>
        public async Task StartExecution(bool executingFromPause, int itemStartIndex, int executionStartIndex)
        {
            try
            {
                ExecutionCompleted = false;
                FatalError = false;
                ChildFileName = string.Empty;
                var isFirstExecution = true;
                _executeCancellationTokenSource = new CancellationTokenSource();
                var executionToken = _executeCancellationTokenSource.Token;
                var requestDataManager = new RequestDataManager
                {
                    CurrentProject = ExecutingProject
                };
                // Chaining data is kept only when resuming and some exists; a fresh run starts
                // without any.
                if (!(executingFromPause && _chainingData != null))
                {
                    _chainingData = null;
                }
                var validationRuleManager = new ValidationRuleManager();
                // Status codes that the global table does not flag ErrorByDefault count as success
                // by default.
                var validationEvaluator = new ValidationEvaluator
                {
                    DefaultSuccessStatusCodes = GlobalValues.HttpStatusCodes.Where(x => x.ErrorByDefault == false).Select(x => x.StatusCode).ToList(),
                    ProjectValidations = ExecutingProject.Validations
                };
                // The folder is created only for a fresh run that stores data; a resumed run keeps
                // writing into the folder it already has. On failure the method returns before any
                // item runs, with FatalError set.
                if (StoreData && !executingFromPause && !CreateExecutionFolder())
                {
                    FatalError = true;
                    OnExecutionFolderCreateFailure?.Invoke(this, EventArgs.Empty);
                    return;
                }
                for (int itemIndex = itemStartIndex; itemIndex < ExecutingItems.Count; itemIndex++)
                {
                    var currentExecutingItem = ExecutingItems[itemIndex];
                    // A skipped item keeps its status, and none of its actions run.
                    if (SkipItemExecution(currentExecutingItem.Condition, currentExecutingItem.MonitoredItem))
                    {
                        continue;
                    }
                    // First throws if no project item has this id; the comparison ignores case.
                    var correspondingProjectItem = ExecutingProject.ProjectItems.First(x => string.Compare(x.Id, currentExecutingItem.Id, StringComparison.OrdinalIgnoreCase) == 0);
                    try
                    {
                        CurrentlyExecutingItem = currentExecutingItem;
                        // PreActionCompleted is set only after all pre actions succeed. A resumed
                        // item whose pre actions already ran does not repeat them, while a failure
                        // partway through makes all of them run again next time.
                        if (!currentExecutingItem.PreActionCompleted && !SkipExecutionActions)
                        {
                            foreach (var preAction in correspondingProjectItem.PreActions)
                            {
                                // A pre action with ActionCondition 0 is not run; every other
                                // value lets it run.
                                if (preAction.ActionCondition == 0)
                                {
                                    continue;
                                }
                                // ActionSupport 0 lets the action run in any application; any
                                // other value must equal ExecutionApplication as an int.
                                if (preAction.ActionSupport != 0 && preAction.ActionSupport != (int)ExecutionApplication)
                                {
                                    continue;
                                }
                                if (string.IsNullOrWhiteSpace(preAction.ActionPath))
                                {
                                    continue;
                                }
                                if (!await ExecutePreOrPostAction(preAction.ActionPath, preAction.ActionArguments, preAction.ActionWorkingDirectory, executionToken))
                                {
                                    // A failed pre action is reported as a manual abort at
                                    // execution 0; the item is marked Cancelled and nothing is
                                    // sent.
                                    ManuallyAbortExecution(currentExecutingItem, itemIndex, 0);
                                    return;
                                }
                            }
                            currentExecutingItem.PreActionCompleted = true;
                        }
                        #region ValidationRule Description Creation
                        validationEvaluator.ValidationType = correspondingProjectItem.ValidationType;
                        validationEvaluator.ValidationRule = correspondingProjectItem.ValidationRule;
                        // The rule is parsed once per item, before any of that item's executions
                        // are validated.
                        validationEvaluator.ParseValidationRule();
                        var validationRuleText = string.Empty;
                        // This text is stored with every execution's data. A validation type other
                        // than 0, 1 or 2 leaves it empty.
                        switch (correspondingProjectItem.ValidationType)
                        {
                            case 0:
                                validationRuleText = FormStrings.validationRuleDefault;
                                break;
                            case 1:
                                validationRuleText = FormStrings.validationRuleInverted;
                                break;
                            case 2:
                                validationRuleManager.ValidationString = correspondingProjectItem.ValidationRule;
                                validationRuleManager.ProjectValidations = validationEvaluator.ProjectValidations;
                                validationRuleManager.ConvertValidationExpressionToText(true);
                                validationRuleText = string.Format(FormStrings.validationRuleCustom, validationRuleManager.ValidationText);
                                break;
                        }
                        #endregion
                        // Each item gets its own folder and a parent file, which lists the child
                        // file written for each stored execution.
                        if (StoreData)
                        {
                            _executionDataManager.CreateItemFolder(currentExecutingItem.Id);
                            _executionDataManager.CreateItemParentFile(currentExecutingItem.Id);
                        }
                        // Counts completed executions. It starts at executionStartIndex so a
                        // resumed item keeps its numbering: resuming a 10-execution item at 3
                        // stores its next execution with ExecutionIndex 4.
                        var currentItemExecutionCount = executionStartIndex;
                        for (var currentItemExecutionIndex = executionStartIndex; currentItemExecutionIndex < currentExecutingItem.ExecutionCount; currentItemExecutionIndex++)
                        {
                            double threadDurationInMs = 0;
                            // The first-execution delay applies only to the very first execution
                            // of a fresh run. Every later execution, including the first of the
                            // next item, uses ExecutionDelay. The first execution of a resumed run
                            // waits not at all.
                            if (isFirstExecution && !executingFromPause && ExecutingProject.FirstExecutionDelay > 0)
                            {
                                threadDurationInMs = ExecutingProject.FirstExecutionDelay;
                            }
                            if (!isFirstExecution && ExecutingProject.ExecutionDelay > 0)
                            {
                                threadDurationInMs = ExecutingProject.ExecutionDelay;
                            }
                            if (threadDurationInMs > 0)
                            {
                                try
                                {
                                    // The delay value is passed as seconds, so a value of 2 waits
                                    // two seconds. Cancelling ends the wait early; the exception
                                    // is swallowed so that the check below handles the abort.
                                    await Task.Delay(TimeSpan.FromSeconds(threadDurationInMs), executionToken);
                                }
                                catch (OperationCanceledException)
                                {
                                    //Ignore the exception
                                }
                            }
                            if (executionToken.IsCancellationRequested)
                            {
                                // A cancel during the wait aborts before sending. The index passed
                                // is the execution not yet sent, so passing it back resends it.
                                ManuallyAbortExecution(currentExecutingItem, itemIndex, currentItemExecutionIndex);
                                ReportProgress(currentItemExecutionCount, currentExecutingItem);
                                return;
                            }
                            // Request data is rebuilt for every execution from the project data,
                            // the previous chaining data and the item.
                            requestDataManager.AddProjectData();
                            requestDataManager.PreviousExecutionData = _chainingData ?? _emptyChainingData;
                            requestDataManager.CurrentProjectItem = correspondingProjectItem;
                            // The argument is true for every execution after the run's first one.
                            // A false result aborts the whole run automatically and reports the
                            // count reached so far.
                            if (!requestDataManager.AddItemData(!isFirstExecution))
                            {
                                AutomaticallyAbortExecution(currentExecutingItem);
                                _executionDataManager.CloseWriter();
                                ReportProgress(currentItemExecutionCount, currentExecutingItem);
                                PlayStopNotification();
                                return;
                            }
                            #region CurrentlyReplacedData
                            // The status switches to Executing and is reported once, on the item's
                            // first execution; this includes an item resumed from Cancelled.
                            if (currentExecutingItem.ExecutionStatus == ExecutionStatusEnum.NotExecuted || currentExecutingItem.ExecutionStatus == ExecutionStatusEnum.Cancelled)
                            {
                                currentExecutingItem.ExecutionStatus = ExecutionStatusEnum.Executing;
                                ReportProgress(currentItemExecutionCount, currentExecutingItem);
                            }
                            #endregion
                            // With ManualExecutionCount set, every execution uses request data
                            // index 0; otherwise the execution index selects the data.
                            requestDataManager.GetNextRequestData(correspondingProjectItem.ManualExecutionCount ? 0 : currentItemExecutionIndex);
                            requestDataManager.HandleInternalProjectVariables();
                            requestDataManager.AddCookies();
                            var executionData = requestDataManager.ExecutionData;
                            _httpManager.ExecutionData = executionData;
                            _httpManager.Proxy = ExecutionProxy;
                            _httpManager.HandleComments = IsBasicRequest;
                            var httpOutcome = await _httpManager.Execute(executionToken);
                            // This is cleared after the send whatever the outcome, so all later
                            // waits use ExecutionDelay.
                            isFirstExecution = false;
                            var breakExecution = false;
                            if (httpOutcome == RequestOutcomeEnum.Canceled)
                            {
                                // A cancelled request is not validated, stored or counted, and the
                                // abort points at this execution so that a resume sends it again.
                                ManuallyAbortExecution(currentExecutingItem, itemIndex, currentItemExecutionIndex);
                                breakExecution = true;
                            }
                            else
                            {
                                // ExecutionIndex is 1-based: when the completed count is 0, the
                                // first stored execution gets 1.
                                executionData.ExecutionIndex = currentItemExecutionCount + 1;
                                validationEvaluator.ExecutionData = executionData;
                                executionData.ValidationRule = validationRuleText;
                                // A failure keeps the message and increases FailedCount. When
                                // ValidationExecutionBehavior is 1, the whole run stops after this
                                // execution is stored; with any other value it continues.
                                if (!validationEvaluator.Validate(currentItemExecutionIndex))
                                {
                                    currentExecutingItem.MostRecentError = validationEvaluator.ValidationMessage;
                                    currentExecutingItem.FailedCount++;
                                    if (correspondingProjectItem.ValidationExecutionBehavior == 1)
                                    {
                                        AutomaticallyAbortExecution(currentExecutingItem);
                                        PlayStopNotification();
                                        breakExecution = true;
                                    }
                                }
                                // Data is stored even when validation failed and the run is
                                // stopping, so the failing execution is on disk.
                                if (StoreData)
                                {
                                    _executionDataManager.ExecutionData = executionData;
                                    // The child file name is added to the parent file first; the
                                    // child file then receives the full request and response data.
                                    ChildFileName = _executionDataManager.GetNewChildFileName();
                                    _executionDataManager.WriteDataToParentFile(ChildFileName);
                                    _executionDataManager.WriteDataToChildFile(ChildFileName);
                                }
                                // Only executions with an outcome other than Canceled raise the
                                // count.
                                currentItemExecutionCount++;
                            }
                            currentExecutingItem.CurrentExecutionCount = currentItemExecutionCount;
                            if (breakExecution)
                            {
                                // On a stop the writer is closed before the progress report; the
                                // item's finally block closes it again.
                                _executionDataManager.CloseWriter();
                            }
                            ReportProgress(currentExecutingItem.CurrentExecutionCount, currentExecutingItem);
                            if (breakExecution)
                            {
                                return;
                            }
                            // Basic requests leave chaining data unchanged, so a later request
                            // sees whatever earlier data was kept.
                            if (!IsBasicRequest)
                            {
                                _chainingData = new ChainingData
                                {
                                    RequestUrl = executionData.RequestData.Url,
                                    RequestHeaders = executionData.RequestData.Headers,
                                    RequestBody = executionData.RequestData.DisplayBody,
                                    ResponseUrl = executionData.ResponseData.Url,
                                    ResponseHeaders = executionData.ResponseData.Headers,
                                    ResponseBody = executionData.ResponseData.Body,
                                    ReceivedCookies = executionData.ResponseData.ReceivedCookies,
                                    RequestEncoding = executionData.RequestData.Encoding,
                                    ResponseEncoding = executionData.ResponseData.CharacterSet
                                };
                            }
                        }
                    }
                    finally
                    {
                        _executionDataManager.CloseWriter();
                    }
                    // Only an item that ran to the end gets here; it is Executing, or still
                    // Cancelled when resumed after all its executions had already run.
                    if (currentExecutingItem.ExecutionStatus == ExecutionStatusEnum.Executing || currentExecutingItem.ExecutionStatus == ExecutionStatusEnum.Cancelled)
                    {
                        // Resetting here makes every following item start at its first execution.
                        executionStartIndex = 0;
                        // A single failed execution makes the whole item FailedToPass.
                        currentExecutingItem.ExecutionStatus = currentExecutingItem.FailedCount > 0 ? ExecutionStatusEnum.FailedToPass : ExecutionStatusEnum.SuccessfullyPassed;
                        ReportProgress(currentExecutingItem.CurrentExecutionCount, currentExecutingItem);
                    }
                    // Post actions run after the final status is set, so their conditions see
                    // whether the item passed or failed.
                    if (!currentExecutingItem.PostActionCompleted && !SkipExecutionActions)
                    {
                        foreach (var postAction in correspondingProjectItem.PostActions)
                        {
                            if (string.IsNullOrWhiteSpace(postAction.ActionPath))
                            {
                                continue;
                            }
                            if (postAction.ActionSupport != 0 && postAction.ActionSupport != (int)ExecutionApplication)
                            {
                                continue;
                            }
                            // Runs when ActionCondition is 1, when it is 2 and the item passed, or
                            // when it is 3 and the item failed; any other value skips the action.
                            if (postAction.ActionCondition != 1 && (postAction.ActionCondition != 2 || currentExecutingItem.ExecutionStatus != ExecutionStatusEnum.SuccessfullyPassed) &&
                                (postAction.ActionCondition != 3 || currentExecutingItem.ExecutionStatus != ExecutionStatusEnum.FailedToPass))
                            {
                                continue;
                            }
                            if (!await ExecutePreOrPostAction(postAction.ActionPath, postAction.ActionArguments, postAction.ActionWorkingDirectory, executionToken))
                            {
                                // The abort points past the item's last execution. Passing these
                                // indices back sends nothing more for this item, recomputes its
                                // status from FailedCount and runs all its post actions again.
                                ManuallyAbortExecution(currentExecutingItem, itemIndex, currentExecutingItem.ExecutionCount);
                                return;
                            }
                        }
                        currentExecutingItem.PostActionCompleted = true;
                    }
                }
                // Reached only when every item was processed without a return.
                PlayStopNotification();
                ExecutionCompleted = true;
            }
            finally
            {
                // Disposal happens on every exit, including early returns and exceptions.
                _executeCancellationTokenSource?.Dispose();
            }
        }

        /// <summary>
        /// False before any run has created a source.
        /// </summary>
        public bool IsCancellationRequested => _executeCancellationTokenSource != null && _executeCancellationTokenSource.IsCancellationRequested;

        /// <summary>
        /// Only a non-basic run with PlayExecutionStop set raises the notification.
        /// </summary>
        private void PlayStopNotification()
        {
            if (IsBasicRequest || !PlayExecutionStop)
            {
                return;
            }
            OnPlayStopNotification?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// ItemIndex and ExecutionIndex point at the first step not completed, matching
        /// StartExecution's itemStartIndex and executionStartIndex.
        /// </summary>
        private void ManuallyAbortExecution(ExecutingItem executingItem, int itemIndex, int executionIndex)
        {
            executingItem.ExecutionStatus = ExecutionStatusEnum.Cancelled;
            OnExecutionManualAbort?.Invoke(this, new ExecutionManualAbortEventArgs
            {
                ItemIndex = itemIndex,
                ExecutionIndex = executionIndex
            });
        }

        /// <summary>
        /// Unlike a manual abort, this carries no position.
        /// </summary>
        private void AutomaticallyAbortExecution(ExecutingItem executingItem)
        {
            executingItem.ExecutionStatus = ExecutionStatusEnum.Cancelled;
            OnExecutionAutomaticAbort?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Condition 0 runs the item and 1 skips it. With 2, 3 or 4 the item runs only if the
        /// monitored item's status is SuccessfullyPassed, FailedToPass or NotExecuted respectively.
        /// Any other value runs the item.
        /// </summary>
        private bool SkipItemExecution(int condition, string monitoredItem)
        {
            if (condition == 0)
            {
                return false;
            }
            if (condition == 1)
            {
                return true;
            }
            if (condition is 2 or 3 or 4)
            {
                // An empty monitored id, or one not found in the list, lets the item run.
                if (string.IsNullOrEmpty(monitoredItem) || !ExecutingItems.Select(x => x.Id).Contains(monitoredItem, StringComparer.OrdinalIgnoreCase))
                {
                    return false;
                }
                // The status is read when this item is reached. A monitored item later in a fresh
                // run is still NotExecuted, so condition 4 runs this item and condition 2 skips
                // it.
                var status = ExecutingItems.First(x => string.Compare(x.Id, monitoredItem, StringComparison.OrdinalIgnoreCase) == 0).ExecutionStatus;
                switch (condition)
                {
                    case 2: //passed
                        if (status != ExecutionStatusEnum.SuccessfullyPassed)
                        {
                            return true;
                        }
                        break;
                    case 3: //failed
                        if (status != ExecutionStatusEnum.FailedToPass)
                        {
                            return true;
                        }
                        break;
                    case 4: //not executed
                        if (status != ExecutionStatusEnum.NotExecuted)
                        {
                            return true;
                        }
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates the main folder and then the execution folder; if the first fails, the second is
        /// not tried and false is returned.
        /// </summary>
        public bool CreateExecutionFolder()
        {
            _executionDataManager.ParentFolder = InputOutputUtils.GetParentExecutionFolder(ParentExecutionFolder);
            if (_executionDataManager.CreateMainFolder() && _executionDataManager.CreateExecutionFolder())
            {
                return true;
            }
            return false;
        }

        public void DeleteExecutionData(bool newThread)
        {
            _executionDataManager?.DeleteExecutionData(newThread);
        }

        /// <summary>
        /// The signal reaches whichever delay, request or action is waiting on the token.
        /// </summary>
        public void CancelExecution()
        {
            _executeCancellationTokenSource?.Cancel();
        }

        private void ReportProgress(int executionCount, ExecutingItem executingItem)
        {
            OnExecutionProgress?.Invoke(this, new ExecutionProgressEventArgs
            {
                ExecutionCount = executionCount,
                ExecutingItem = executingItem
            });
        }
        #endregion

        #region Writing to files
        /// <summary>
        /// Without a name, the file takes the execution folder's last path segment, so a folder
        /// run1 gives run1/run1.hmprimary. It writes version 71, then seven fields per item in the
        /// order ReadPrimaryExecutionFile reads them.
        /// </summary>
        public void WritePrimaryExecutionFile(string primaryFileName = null)
        {
            if (string.IsNullOrWhiteSpace(primaryFileName))
            {
                _primaryFileName = Path.Combine(ExecutionFolder, $"{ExecutionFolder.Split(Path.DirectorySeparatorChar).Last()}.hmprimary");
            }
            else
            {
                _primaryFileName = primaryFileName;
            }
            using var outputFileWriter = new OutputFileWriter();
            outputFileWriter.Create(_primaryFileName);
            outputFileWriter.Write(71);
            foreach (var item in ExecutedItems)
            {
                outputFileWriter.Write(item.Id);
                outputFileWriter.Write(item.Name);
                outputFileWriter.Write((int)item.ExecutionStatus);
                outputFileWriter.Write(item.ExecutionCount);
                outputFileWriter.Write(item.CurrentExecutionCount);
                outputFileWriter.Write(item.FailedCount);
                outputFileWriter.Write(item.MostRecentError);
            }
        }

        public bool ReadPrimaryExecutionFile()
        {
            // Takes the first file in the folder whose name ends with hmprimary, ignoring case.
            var primaryFile = Directory.GetFiles(ExecutionFolder).FirstOrDefault(x => x.EndsWith("hmprimary", StringComparison.OrdinalIgnoreCase));
            // The list is reset first, so a folder with no primary file yields an empty list and
            // true.
            ExecutedItems = [];
            if (primaryFile == null)
            {
                return true;
            }
            using var outputFileReader = new OutputFileReader();
            outputFileReader.Initialize(primaryFile);
            var i = 0;
            while (!outputFileReader.IsAtTheEnd)
            {
                if (i == 0)
                {
                    // The version is read once, before the first record; a value above 71 returns
                    // false with the list still empty.
                    var executionVersion = outputFileReader.ReadInteger();
                    if (executionVersion > 71)
                    {
                        return false;
                    }
                }
                // The fields are read in the order WritePrimaryExecutionFile writes them.
                var executingItem = new ExecutingItem
                {
                    Id = outputFileReader.ReadString(),
                    Name = outputFileReader.ReadString(),
                    ExecutionStatus = (ExecutionStatusEnum)outputFileReader.ReadInteger(),
                    ExecutionCount = outputFileReader.ReadInteger(),
                    CurrentExecutionCount = outputFileReader.ReadInteger(),
                    FailedCount = outputFileReader.ReadInteger(),
                    MostRecentError = outputFileReader.ReadString()
                };
                ExecutedItems.Add(executingItem);
                i++;
            }
            return true;
        }

        public void CreateExecutionFile()
        {
            var parentDirectoryName = Path.GetDirectoryName(HmexFile);
            if (!string.IsNullOrEmpty(parentDirectoryName))
            {
                Directory.CreateDirectory(parentDirectoryName);
            }
            // This creates the archive's parent directory first, so a nested HmexFile path can be
            // written.
            _hmexOutputArchive = ZipFile.Open(HmexFile, ZipArchiveMode.Create);
        }

        public void CloseExecutionFile()
        {
            // The archive is completed on disk only when it is disposed here.
            _hmexOutputArchive?.Dispose();
        }

        public void SaveItemExecution(ExecutingItem executingItem)
        {
            AddItemDirectoryToHmex(_hmexOutputArchive, executingItem);
            // The item folder is always deleted from under ExecutionFolder, and only after its
            // files are in the archive.
            Directory.Delete(Path.Combine(ExecutionFolder, executingItem.Id), true); //Delete after add
        }

        public void SavePrimaryFile(bool delete)
        {
            // This needs _primaryFileName from an earlier WritePrimaryExecutionFile call.
            AddPrimaryFileToHmex(_hmexOutputArchive);
            if (delete)
            {
                File.Delete(_primaryFileName); //Delete after add
            }
        }

        public void SaveExecution()
        {
            // Create mode needs a file that does not exist yet, so an old archive is removed
            // first.
            if (File.Exists(HmexFile))
            {
                File.Delete(HmexFile);
            }
            using var hmexOutputArchive = ZipFile.Open(HmexFile, ZipArchiveMode.Create);
            // The primary file goes in first, then one folder per executed item; this also needs
            // _primaryFileName to be set already.
            AddPrimaryFileToHmex(hmexOutputArchive);
            foreach (var executingItem in ExecutedItems)
            {
                AddItemDirectoryToHmex(hmexOutputArchive, executingItem);
            }
        }

        private void AddPrimaryFileToHmex(ZipArchive outputFile)
        {
            outputFile.CreateEntryFromFile(_primaryFileName, Path.GetFileName(_primaryFileName), CompressionLevel.NoCompression);
        }

        private void AddItemDirectoryToHmex(ZipArchive outputFile, ExecutingItem executingItem)
        {
            // An explicit directory entry, ending in a separator, is added even if the folder has
            // no files.
            outputFile.CreateEntry($"{executingItem.Id}{Path.DirectorySeparatorChar}", CompressionLevel.NoCompression);
            // An item with its own ExecutionFolder is read from there; otherwise the manager's
            // folder is used.
            var executingDirectory = string.IsNullOrWhiteSpace(executingItem.ExecutionFolder) ? ExecutionFolder : executingItem.ExecutionFolder;
            // Only files directly in the item folder are added; subfolders are not.
            var files = Directory.GetFiles(Path.Combine(executingDirectory, executingItem.Id));
            foreach (var file in files)
            {
                outputFile.CreateEntryFromFile(file, $"{executingItem.Id}{Path.DirectorySeparatorChar}{Path.GetFileName(file)}", CompressionLevel.NoCompression);
            }
        }
        #endregion

        #region Reading from file (hmex)

        public void OpenExecution()
        {
            // ExtractToDirectory does not overwrite, so files already present in ExecutionFolder
            // make it throw.
            ZipFile.ExtractToDirectory(HmexFile, ExecutionFolder);
        }
        #endregion

        private async Task<bool> ExecutePreOrPostAction(string specifiedFilePath, string arguments, string specifiedWorkingDirectory, CancellationToken token)
        {
            // Relative action paths resolve against the project file's folder, or against the
            // application work folder when the project has no folder.
            var projectPath = Path.GetDirectoryName(ExecutingProject.FileLocation);
            if (string.IsNullOrWhiteSpace(projectPath))
            {
                projectPath = InputOutputUtils.GetApplicationWorkFolder();
            }
            var exactFile = InputOutputUtils.CreateFullFilePath(projectPath, specifiedFilePath);
            var exactWorkingDirectory = InputOutputUtils.CreateFullDirectoryPath(projectPath, specifiedWorkingDirectory);
            // An empty working directory falls back to the same base folder.
            if (string.IsNullOrWhiteSpace(exactWorkingDirectory))
            {
                exactWorkingDirectory = projectPath;
            }
            _actionExecutor.ProcessFile = exactFile;
            _actionExecutor.WorkingDirectory = exactWorkingDirectory;
            _actionExecutor.Arguments = arguments;
            // A false result makes the caller abort the run; the token lets CancelExecution stop
            // the action too.
            return await _actionExecutor.Execute(token);
        }
    }

    /// <summary>
    /// Carries the position where a manual abort stopped, used to resume.
    /// </summary>
    public class ExecutionManualAbortEventArgs : EventArgs
    {
        public int ItemIndex { get; set; }
        public int ExecutionIndex { get; set; }
    }

    /// <summary>
    /// ExecutionCount is the number of executions completed for ExecutingItem at the time of the
    /// report.
    /// </summary>
    public class ExecutionProgressEventArgs : EventArgs
    {
        public int ExecutionCount { get; set; }
        public ExecutingItem ExecutingItem { get; set; }
    }
}
