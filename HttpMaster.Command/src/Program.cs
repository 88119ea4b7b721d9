using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
namespace HttpMaster.Command
{
    internal class Program
    {
        #region private members

        private static HttpMaster.Data.Project _activeProject = null;
        private static ExecutionManager _executionManager = null;
        private static ExecutionResultManager _resultManager = null;
        private static ExecutionExportManager _exportManager = null;
        private static StreamWriter _logWriter = null;
        private static bool _storeExecutionData = false;
        private static bool _createResultFile = false;
        private static bool _createReportFile = false;
        private static string _hmexFile = string.Empty;

        #endregion

        #region exception handling

        /// <summary>
        /// Exceptions handling.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Console.WriteLine(string.Format(CommandLineStrings.unexpectedError, ((Exception)e.ExceptionObject).Message));

            // Terminate the program
            Environment.Exit(1);
        }

        #endregion

        /// <summary>
        /// HttpMaster.Command is a standalone program, which works based on :
        /// the project file that is selected for execution,
        /// the location of the HMEX file.
        /// if result file, data is written to result file in the selected format
        /// if report file, data is written to report
        /// </summary>
        /// <param name="args"></param>
        static async Task Main(string[] args)
        {
            #region Program variables

            // Project variables
            string projectFile = string.Empty;

            // Optional login / domain credentials to be used in application-defined basic authentication
            string username = string.Empty;
            string encryptedPassword = string.Empty;
            string domain = string.Empty;

            // proxy parameters
            string proxyAddress = string.Empty;
            string proxyUsername = string.Empty;
            string proxyEncryptedPassword = string.Empty;
            string proxyDomain = string.Empty;

            // execution data parameter
            bool logging = false;
            bool encryptedPasswords = false;

            // result file parameters
            string resultFile = string.Empty;
            string resultFormat = string.Empty;

            // monitoring data parameters
            string execGroup = string.Empty;
            bool plain = false;

            // report file parameters
            string reportFile = string.Empty;

            // general parameters
            bool overwriteOutput = false;
            bool overwriteResult = false;
            bool overwriteReport = false;

            // report parameters
            string reportForm = string.Empty;
            string reportTitle = string.Empty;

            // report export parameters
            bool addPageFooter = true;
            bool addItemBookmarks = true;
            bool addExecutionBookmarks = true;

            #endregion

            // Register the code pages encodings provider
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

            // Register unhandled exception handler
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.UnhandledException += CurrentDomainOnUnhandledException;

            // Register the JSON schema component
            OtherUtils.RegisterJsonSchemaComponent();

            // set up product data
            Assembly executing = Assembly.GetExecutingAssembly();
            ProductDataManager productDataManager = new ProductDataManager();
            productDataManager.ProductVersion = executing.GetName().Version.ToString();
            productDataManager.ExecutingAssembly = Assembly.GetExecutingAssembly();
            productDataManager.ParseData();
            Console.WriteLine(productDataManager.Product + " - " + CommandLineStrings.version + " " + productDataManager.Version);
            Console.WriteLine(CommandLineStrings.copyright + " " + productDataManager.Copyright + " - " + CommandLineStrings.rights);
            Console.WriteLine();

            if (args is null || args.Length == 0)
            {
                Console.WriteLine(ComposeError(CommandLineStrings.noParametersError));
                return;
            }

            if (IsArgumentPresent("help", args))
            {
                Console.WriteLine(CommandLineStrings.help);
                return;
            }

            // parsing arguments
            foreach (KeyValuePair<string, bool> parameter in GlobalValues.ProjectExecutionCommandParameters)
            {
                // The loop walks the known parameter table, not args, so unknown arguments are
                // silently ignored. The first error found stops the program before any file is
                // touched.
                bool isParameterPresent = IsArgumentPresent(parameter.Key, args);
                string parameterValue = string.Empty;
                if (isParameterPresent)
                {
                    parameterValue = GetArgumentValue(parameter.Key, args);
                }
                string errorMessage = string.Empty;
                // errors 
                if (parameter.Value) // mandatory
                {
                    // A mandatory parameter must be present and must have a non-blank value.
                    if (!isParameterPresent || string.IsNullOrWhiteSpace(parameterValue))
                    {
                        errorMessage = string.Format(CommandLineStrings.missingParameterError, parameter.Key);
                    }
                }
                else // optional
                {
                    // An optional parameter may be left out. If it is given, it must carry a
                    // value.
                    if (isParameterPresent && string.IsNullOrWhiteSpace(parameterValue))
                    {
                        errorMessage = string.Format(CommandLineStrings.missingParameterValueError, parameter.Key);
                    }
                }
                switch (parameter.Key)
                {
                    case "execute":
                        // This also runs when "execute" is absent, with an empty value. It then
                        // fails and replaces the missing-parameter message with the invalid-value
                        // message.
                        if (!IsValidHmpr(parameterValue))
                        {
                            errorMessage = string.Format(CommandLineStrings.invalidValueError, parameter.Key, CommandLineStrings.projectFile);
                            break;
                        }
                        projectFile = parameterValue;
                        break;
                    case "output":
                        // "output" is only checked for its extension. The file does not need to
                        // exist, because it is created later.
                        if (!IsValidHmex(parameterValue))
                        {
                            errorMessage = string.Format(CommandLineStrings.invalidValueError, parameter.Key, CommandLineStrings.executionFile);
                            break;
                        }
                        _hmexFile = parameterValue;
                        break;
                    case "username":
                        username = parameterValue;
                        break;
                    case "password":
                        encryptedPassword = parameterValue;
                        break;
                    case "domain":
                        domain = parameterValue;
                        break;
                    case "proxy":
                        proxyAddress = parameterValue;
                        break;
                    case "proxy_username":
                        proxyUsername = parameterValue;
                        break;
                    case "proxy_password":
                        proxyEncryptedPassword = parameterValue;
                        break;
                    case "proxy_domain":
                        proxyDomain = parameterValue;
                        break;
                    case "logging":
                    case "plain":
                    case "encrypted_passwords":
                    case "overwrite_output":
                    case "overwrite_result":
                    case "overwrite_report":
                        // A flag that is absent keeps false. A flag that is present must parse as
                        // "true" or "false", in any letter case.
                        bool blValue = false;
                        if (isParameterPresent && !bool.TryParse(parameterValue, out blValue))
                        {
                            errorMessage = string.Format(CommandLineStrings.invalidValueError, parameter.Key, CommandLineStrings.value);
                            break;
                        }
                        switch (parameter.Key)
                        {
                            case "logging":
                                logging = blValue;
                                break;
                            case "encrypted_passwords":
                                encryptedPasswords = blValue;
                                break;
                            case "plain":
                                plain = blValue;
                                break;
                            case "overwrite_output":
                                overwriteOutput = blValue;
                                break;
                            case "overwrite_result":
                                overwriteResult = blValue;
                                break;
                            case "overwrite_report":
                                overwriteReport = blValue;
                                break;
                        }
                        break;
                    case "add_page_footer":
                    case "add_item_bookmarks":
                    case "add_execution_bookmarks":
                        // The report options default to true, unlike the flags above. They are set
                        // to false only when "false" is given explicitly.
                        blValue = true;
                        if (isParameterPresent && !bool.TryParse(parameterValue, out blValue))
                        {
                            errorMessage = string.Format(CommandLineStrings.invalidValueError, parameter.Key, CommandLineStrings.value);
                            break;
                        }
                        switch (parameter.Key)
                        {
                            case "add_page_footer":
                                addPageFooter = blValue;
                                break;
                            case "add_item_bookmarks":
                                addItemBookmarks = blValue;
                                break;
                            case "add_execution_bookmarks":
                                addExecutionBookmarks = blValue;
                                break;
                        }
                        break;
                    case "result_file":
                        resultFile = parameterValue;
                        break;
                    case "report_title":
                        reportTitle = parameterValue;
                        break;
                    case "result_format":
                        if (string.IsNullOrWhiteSpace(parameterValue)) // defaults to JSON
                        {
                            break;
                        }
                        // The value is lower-cased because the ResultFormats lookup below uses the
                        // lower-case key.
                        parameterValue = parameterValue.ToLowerInvariant();
                        if (!GlobalValues.ResultFormats.ContainsKey(parameterValue))
                        {
                            errorMessage = string.Format(CommandLineStrings.invalidValueError, parameter.Key, CommandLineStrings.value);
                            break;
                        }
                        resultFormat = parameterValue;
                        break;
                    case "group":
                        execGroup = parameterValue;
                        break;
                    case "report_file":
                        reportFile = parameterValue;
                        break;
                    case "report_form":
                        if (!string.IsNullOrWhiteSpace(parameterValue))
                        {
                            // The value is lower-cased before the ReportForms check. A blank value
                            // leaves reportForm empty, and "complete" is applied later.
                            parameterValue = parameterValue.ToLowerInvariant();
                            if (!GlobalValues.ReportForms.Contains(parameterValue))
                            {
                                errorMessage = string.Format(CommandLineStrings.invalidValueError, parameter.Key, CommandLineStrings.value);
                                break;
                            }
                            reportForm = parameterValue;
                        }
                        break;
                }
                // This aborts on the first failing parameter, in the order of the parameter table.
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    Console.WriteLine(ComposeError(errorMessage));
                    return;
                }
            }

            // basic verifications done, start execution

            // parsing HMPR file
            string error = OpenProject(projectFile);
            if (!string.IsNullOrEmpty(error))
            {
                Console.WriteLine(ComposeError(error));
                return;
            }

            // check if the project has items for projectwide execution / verify group
            bool hasProjectItems = _activeProject.ProjectItems != null && _activeProject.ProjectItems.Any(x => x.IncludeWithCommandLine);
            if (!string.IsNullOrWhiteSpace(execGroup))
            {
                // A named group that does not exist, or has no command-line items, also ends the
                // run with the no-items error.
                if (!GroupHasItems(execGroup))
                {
                    hasProjectItems = false;
                }
            }
            if (!hasProjectItems)
            {
                Console.WriteLine(ComposeError(CommandLineStrings.noProjectItemsError));
                return;
            }

            // set execution settings
            _storeExecutionData = _activeProject.MonitorData && !plain;
            if (_storeExecutionData)
            {
                if (overwriteOutput)
                {
                    // The existing file is deleted first so DetermineFilename keeps the given
                    // name. Without overwrite, a timestamped name is chosen instead.
                    if (File.Exists(_hmexFile))
                    {
                        File.Delete(_hmexFile);
                    }
                }
                // This must come after the optional delete. Otherwise an existing file would
                // always cause a renamed output.
                _hmexFile = DetermineFilename(_hmexFile); // make sure to not overwrite the output file
            }
            // A result file needs stored execution data, because results are gathered from saved
            // item executions.
            _createResultFile = _storeExecutionData && !string.IsNullOrWhiteSpace(resultFile);
            if (_createResultFile)
            {
                if (overwriteResult)
                {
                    if (File.Exists(resultFile))
                    {
                        File.Delete(resultFile);
                    }
                }
                if (string.IsNullOrWhiteSpace(resultFormat))
                {
                    // JSON is the default when result_format is absent or blank.
                    resultFormat = "json";
                }
                resultFile = DetermineFilename(resultFile); // make sure to not overwrite the result file
            }
            _createReportFile = _storeExecutionData && !string.IsNullOrWhiteSpace(reportFile);
            if (_createReportFile)
            {
                if (overwriteReport)
                {
                    if (File.Exists(reportFile))
                    {
                        File.Delete(reportFile);
                    }
                }
                if (string.IsNullOrWhiteSpace(reportForm)) // set default form
                {
                    reportForm = "complete";
                }
                reportFile = DetermineFilename(reportFile); // make sure to not overwrite the report file
            }

            // set execution authentication and execution items
            _activeProject.ExecutionAuthenticationData = AddAuthentication(username, encryptedPassword, domain, encryptedPasswords);
            List<ExecutingItem> executingItems = string.IsNullOrWhiteSpace(execGroup) ? CreateProjectExecutingItems() : CreateGroupExecutingItems(execGroup);

            // set execution manager
            _executionManager = new ExecutionManager()
            {
                ExecutingProject = _activeProject,
                ParentExecutionFolder = Path.GetDirectoryName(_hmexFile),
                StoreData = _storeExecutionData,
                ExecutionProxy = AddProxy(proxyAddress, proxyUsername, proxyEncryptedPassword, proxyDomain, encryptedPasswords),
                ExecutingItems = executingItems,
                HmexFile = _hmexFile,
                ExecutionApplication = GlobalValues.ExecutionApp.CommandLine
            };
            _executionManager.OnExecutionFolderCreateFailure += (o, e) =>
            {
                Console.WriteLine(ComposeError(CommandLineStrings.executionFolderCreateFailedError));
                // This return only leaves the handler. It does not stop Main.
                return;
            };

            // cancellation
            Console.CancelKeyPress += new ConsoleCancelEventHandler((sender, consoleCancelEventArgs) =>
            {
                // Setting Cancel keeps the process alive, so the run can stop cleanly and the
                // finally block can remove partial data.
                consoleCancelEventArgs.Cancel = true;
                _executionManager?.CancelExecution();
            });

            // events
            _executionManager.OnExecutionProgress += OnExecutionProgressHandler;

            // final steps - execution and output
            try
            {
                if (logging)
                {
                    // The log file is opened before execution, so progress from the first item is
                    // already logged.
                    CreateLogFile(projectFile, _hmexFile);
                }
                if (_storeExecutionData)
                {
                    _executionManager.CreateExecutionFile();
                }
                if (_createResultFile)
                {
                    _resultManager = new ExecutionResultManager();
                    _resultManager.InitializeData();
                }
                if (_createReportFile)
                {
                    // The comparison ignores letter case. Any form other than "basic" exports
                    // cookies and request and response bodies.
                    bool basic = string.Compare(reportForm, "basic", true) == 0;
                    _exportManager = new ExecutionExportManager()
                    {
                        ExportFont = "Segoe UI",
                        EmbedFont = false,
                        ExportGeneral = true,
                        ExportHeaders = true,
                        ExportCookies = !basic, // except the 'basic' report, all other forms will have request data
                        ExportRequestBody = !basic,
                        ExportResponseBody = !basic,
                        ExportValidations = true,
                        AddReportTitle = !string.IsNullOrWhiteSpace(reportTitle),
                        ReportTitle = reportTitle,
                        AddPageFooter = addPageFooter,
                        AddRequestItemBookmarks = addItemBookmarks,
                        AddRequestItemExecutionBookmarks = addItemBookmarks & addExecutionBookmarks,
                    };
                    _exportManager.CreateExportManager();
                    _exportManager.WriteReportTitle();
                }
                // This awaits the whole run. Progress and per-item output happen inside
                // OnExecutionProgressHandler while it runs.
                await _executionManager.StartExecution(false, 0, 0); // execute 
                // A cancelled run writes no final HMEX, result or report. The HMEX is deleted in
                // finally.
                if (!_storeExecutionData || _executionManager.IsCancellationRequested)
                {
                    return;
                }
                _executionManager.ExecutedItems = executingItems;
                // The HMEX is written only after all items, using the executing items list as the
                // executed set.
                _executionManager.WritePrimaryExecutionFile(null); // write HMEX execution data
                _executionManager.SavePrimaryFile(true); // save HMEX execution data
                if (_createResultFile)
                {
                    _resultManager.FinalizeData(); // write result data
                    // The format was already validated or defaulted, so this lookup is expected to
                    // succeed.
                    if (GlobalValues.ResultFormats.TryGetValue(resultFormat, out GlobalValues.ExecutionResultExportTypeEnum resultType))
                    {
                        ExecutionResultWriter writer = new ExecutionResultWriter()
                        {
                            ExecutionResultData = _resultManager.ExecutionResultData,
                            ResultExportType = resultType,
                            ExportFile = resultFile,
                            WriteCompact = true
                        };
                        writer.Save();
                    }
                }
                if (_createReportFile)
                {
                    // The report's folder is made as the result writer makes its own; a bare name
                    // has no folder.
                    string reportFolder = Path.GetDirectoryName(reportFile);
                    if (!string.IsNullOrEmpty(reportFolder))
                        Directory.CreateDirectory(reportFolder);
                    _exportManager.SaveReport(reportFile); // write report data
                }
            }
            catch (Exception exc)
            {
                string errorMessage = string.Format(CommandLineStrings.unexpectedError, exc.Message);
                Console.WriteLine(errorMessage);
                WriteLineToLog(errorMessage);
            }
            finally
            {
                // CleanData runs even after an exception. It closes the log, report and cached
                // clients, and finalizes the execution file.
                CleanData();

                // This must come after CleanData, which closes the execution file. Deleting an
                // open file could fail.
                if (_executionManager.IsCancellationRequested && _storeExecutionData)
                {
                    File.Delete(_hmexFile); // clean execution data
                }
            }
        }

        /// <summary>
        /// Create a file name based on the given name, appending a time-based suffix while the file already exists.
        /// Used to avoid overwriting existing files.
        /// </summary>
        /// <param name="specifiedName"></param>
        /// <returns></returns>
        private static string DetermineFilename(string specifiedName)
        {
            // The loop appends the current tick count until the name is free. For example, with a
            // separator "_", "out.hmex" becomes "out_638...123.hmex". The extension is kept, and
            // the directory stays that of the given path.
            string directory = Path.GetDirectoryName(specifiedName);
            string extension = Path.GetExtension(specifiedName);
            while (File.Exists(specifiedName))
            {
                string uniqueName = Path.GetFileNameWithoutExtension(specifiedName) + GlobalValues.OutputFilenameSeparator + DateTime.Now.Ticks + extension;
                specifiedName = Path.Combine(directory, uniqueName);
            }
            return specifiedName;
        }

        /// <summary>
        /// Clean generated execution data at the end of execution
        /// </summary>
        private static void CleanData()
        {
            // The log is closed first. Nothing written to the log after this point is kept.
            _logWriter?.Dispose();
            _exportManager?.Dispose();

            // Cached HTTP clients are shared across items, so they are disposed only once, at the
            // end.
            foreach (KeyValuePair<RequestDefinition, CachedClient> kvp in EngineData.CachedClients)
            {
                kvp.Value.Dispose();
            }
            // This only applies when data was stored, because only then did CreateExecutionFile
            // run.
            if (_storeExecutionData)
            {
                _executionManager.DeleteExecutionData(false);
                _executionManager.CloseExecutionFile();
            }
        }

        /// <summary>
        /// Create / clear the log file (to be followed by the StreamWriter for simple data writing)
        /// </summary>
        /// <param name="hmprFile"></param>
        /// <param name="hmexFile"></param>
        private static void CreateLogFile(string hmprFile, string hmexFile)
        {
            string projectName = Path.GetFileNameWithoutExtension(hmprFile);
            // The log name is derived from the project file name through the CommandLineLogFile
            // pattern. It is opened in append mode, so repeated runs add to the same log.
            string logFileName = string.Format(GlobalValues.CommandLineLogFile, projectName);
            string executionFolder = Path.GetDirectoryName(hmexFile);
            // The execution folder may not exist yet, because this runs before the execution file
            // is created. A bare file name has no folder: the log goes beside it.
            if (!string.IsNullOrEmpty(executionFolder))
                Directory.CreateDirectory(executionFolder);
            _logWriter = new StreamWriter(Path.Combine(executionFolder, logFileName), true, Encoding.UTF8);
        }

        /// <summary>
        /// Handling execution progress at console level.
        /// Called when a project item starts and ends execution.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private static void OnExecutionProgressHandler(object o, ExecutionProgressEventArgs e)
        {
            // Events that arrive after Ctrl+C are ignored, so no further result, report or
            // execution data is saved.
            if (_executionManager.IsCancellationRequested)
            {
                return;
            }
            string message;
            if (e.ExecutingItem.ExecutionStatus == GlobalValues.ExecutionStatusEnum.Executing) // beginning execution item
            {
                // A count of zero marks the first start of an item. Later starts show the running
                // tally: total, passed (total minus failed) and failed.
                if (e.ExecutingItem.CurrentExecutionCount == 0)
                {
                    message = string.Format(CommandLineStrings.executionStart, e.ExecutingItem.Name, e.ExecutingItem.ExecutionCount);
                }
                else
                {
                    // For example, CurrentExecutionCount 5 with FailedCount 1 reports 5, 4 passed
                    // and 1 failed.
                    message = string.Format(CommandLineStrings.executionProgress, e.ExecutingItem.CurrentExecutionCount, e.ExecutingItem.CurrentExecutionCount - e.ExecutingItem.FailedCount, e.ExecutingItem.FailedCount);
                }
            }
            else
            {
                // add execution data to result
                if (_createResultFile)
                {
                    // the execution manager directory is set at the end of tests execution but results are prepares multiple times
                    if (string.IsNullOrWhiteSpace(_resultManager.ExecutionFolder))
                    {
                        _resultManager.ExecutionFolder = _executionManager.ExecutionFolder;
                    }
                    // Each completed item is added to the result on its own. FinalizeData in Main
                    // closes the data at the end.
                    _resultManager.ExportItems = new List<ExecutingItem> { e.ExecutingItem };
                    _resultManager.PrepareData();
                }
                // add execution data to report
                if (_createReportFile)
                {
                    // the execution manager directory is set at the end of tests execution but reports are prepared multiple times
                    bool executionFolderGenerated = !string.IsNullOrWhiteSpace(_exportManager.ExecutionFolder);
                    if (string.IsNullOrWhiteSpace(_exportManager.ExecutionFolder))
                    {
                        _exportManager.ExecutionFolder = _executionManager.ExecutionFolder;
                    }
                    _exportManager.ItemId = e.ExecutingItem.Id;
                    _exportManager.ExportItemData(e.ExecutingItem.Name, executionFolderGenerated); // export data in appropriate file
                }
                if (_storeExecutionData) // write execution data
                {
                    // Each item's execution is saved as it completes, before the final HMEX write.
                    _executionManager.SaveItemExecution(e.ExecutingItem);
                }
                message = string.Format(CommandLineStrings.executionCompleted, e.ExecutingItem.CurrentExecutionCount - e.ExecutingItem.FailedCount, e.ExecutingItem.FailedCount);
            }
            WriteLineToLog(message);
            Console.WriteLine(message);
        }

        /// <summary>
        /// Writes data on a separate line in the log file.
        /// </summary>
        /// <param name="data"></param>
        private static void WriteLineToLog(string data)
        {
            if (_logWriter is null)
            {
                return;
            }
            // Timestamps are UTC in the invariant culture, so logs look the same across locales.
            // Flushing on every line keeps the log complete if the process exits abruptly.
            _logWriter.WriteLine(DateTime.UtcNow.ToString(CultureInfo.InvariantCulture) + " " + data);
            _logWriter.Flush();
        }

        /// <summary>
        /// Checks if parameter is included in the argument set.
        /// </summary>
        /// <param name="argumentName"></param>
        /// <param name="arguments"></param>
        /// <returns></returns>
        private static bool IsArgumentPresent(string argumentName, IEnumerable<string> arguments)
        {
            // Matches by prefix only, so "proxy" is also found when only "proxy_username:..." or
            // "proxy_password:..." is given. A bare "help" anywhere also counts, including a token
            // like "helpful".
            return arguments.FirstOrDefault(x => x.StartsWith(argumentName, StringComparison.OrdinalIgnoreCase)) is not null;
        }

        /// <summary>
        /// Extracts the parameter value from parameterName:parameterValue tuple.
        /// Returns empty string if parameter not found.
        /// </summary>
        /// <param name="argumentName"></param>
        /// <param name="arguments"></param>
        /// <returns></returns>
        private static string GetArgumentValue(string argumentName, IEnumerable<string> arguments)
        {
            // The colon is appended so "proxy" does not pick up the value of "proxy_username:".
            // This is unlike IsArgumentPresent, which has no colon.
            string argument = arguments.FirstOrDefault(x => x.StartsWith(argumentName + ":", StringComparison.OrdinalIgnoreCase));
            if (string.IsNullOrWhiteSpace(argument))
            {
                return string.Empty;
            }
            RegexOptions options = RegexOptions.IgnoreCase;
            // The lazy first group stops at the first colon, so the value keeps any later colons.
            // For example, "output:C:\runs\a.hmex" gives "C:\runs\a.hmex".
            Regex rx = new Regex("^.+?:(.+)$", options);
            Match m = rx.Match(argument);
            // With no text after the colon, as in "output:", the pattern fails and the value is
            // empty. The caller then reports a missing value.
            if (!m.Success || m.Groups.Count < 2)
            {
                return string.Empty;
            }
            return m.Groups[1].Value;
        }

        /// <summary>
        /// Compose the error message to be sent to the screen.
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private static string ComposeError(string errorMessage)
        {
            return string.Format(CommandLineStrings.error, errorMessage);
        }

        /// <summary>
        /// Check the validity of project file.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private static bool IsValidHmpr(string filePath)
        {
            // The project file must exist and have the .hmpr extension, in any letter case.
            return File.Exists(filePath) && string.Compare(Path.GetExtension(filePath), ".hmpr", StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// Check the validity of execution file.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private static bool IsValidHmex(string filePath)
        {
            return string.Compare(Path.GetExtension(filePath), ".hmex", StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// Deserialize project file data, returning an error message if found.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static string OpenProject(string fileName)
        {
            ProjectSerializer projectSerializer = new ProjectSerializer();
            string error = projectSerializer.DeserializeProject(fileName, null);
            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }
            _activeProject = projectSerializer.CurrentProject;
            return string.Empty;
        }

        /// <summary>
        /// Creates the list of project items to be executed from a complete project execution.
        /// Only the items that can be included with command line are considered.
        /// </summary>
        /// <returns></returns>
        private static List<ExecutingItem> CreateProjectExecutingItems()
        {
            // Items run in ExecutionOrder. Those not included for the command line are dropped.
            List<ProjectItem> executionItems = _activeProject.ProjectItems.Where(projectItem => projectItem.IncludeWithCommandLine).OrderBy(projectItem => projectItem.ExecutionOrder).ToList();
            List<ExecutingItem> executingItems = new List<ExecutingItem>();
            foreach (ProjectItem projectItem in executionItems)
            {
                ExecutingItem executingItem = new ExecutingItem
                {
                    Id = projectItem.Id,
                    Name = projectItem.Name,
                    ExecutionStatus = GlobalValues.ExecutionStatusEnum.Ready,
                    ExecutionCount = projectItem.ExecutionCount,
                };
                executingItems.Add(executingItem);
            }
            return executingItems;
        }

        /// <summary>
        /// Creates the list of project items to be executed from an execution group.
        /// Only the items that can be included with the command line are considered.
        /// </summary>
        /// <param name="groupName"></param>
        /// <returns></returns>
        private static List<ExecutingItem> CreateGroupExecutingItems(string groupName)
        {
            // The join keeps group order and drops group items that are not enabled for the
            // command line. The id match here is ordinal and case-sensitive, while GroupHasItems
            // ignores case.
            var executionItems = from groupItem in GetExecutingGroup(groupName).ExecutionItems
                                 join projectItem in _activeProject.ProjectItems.Where(item => item.IncludeWithCommandLine) on groupItem.Id equals projectItem.Id
                                 select new { groupItem, projectItem };
            List<ExecutingItem> executingItems = new List<ExecutingItem>();
            foreach (var pair in executionItems)
            {
                ExecutingItem executingItem = new ExecutingItem
                {
                    Id = pair.projectItem.Id,
                    Name = pair.projectItem.Name,
                    ExecutionStatus = GlobalValues.ExecutionStatusEnum.Ready,
                    ExecutionCount = pair.projectItem.ExecutionCount,
                    Condition = pair.groupItem.Condition,
                    MonitoredItem = pair.groupItem.MonitoredItem
                };
                executingItems.Add(executingItem);
            }
            return executingItems;
        }

        /// <summary>
        /// Optionally add proxy data to the internal proxy mechanism.
        /// Parameters are optional.
        /// </summary>
        /// <param name="proxyAddress"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="domain"></param>
        private static Proxy AddProxy(string proxyAddress, string username, string password, string domain, bool encrypted)
        {
            Proxy proxy = new Proxy
            {
                ProxyAddress = proxyAddress,
                UserName = username,
                Password = encrypted ? password : EncryptionUtils.Encrypt(password),
                Domain = domain
            };
            // Any one of username, password or domain enables the Network scheme. Otherwise no
            // scheme is set.
            if (!string.IsNullOrEmpty(username) || !string.IsNullOrEmpty(password) || !string.IsNullOrEmpty(domain))
            {
                proxy.AuthenticationScheme = "Network";
            }
            return proxy;
        }

        /// <summary>
        /// Optionally add server authentication via login/password and maybe domain.
        /// Parameters are optional. If neither is found, execution authentication is disabled.
        /// </summary>
        /// <param name="username">Username used for login.</param>
        /// <param name="password">Password used for login. Encrypted if encrypted is true.</param>
        /// <param name="domain">Domain used for login.</param>
        /// <param name="encrypted">True if it's encrypted</param>
        private static ExecutionAuthentication AddAuthentication(string username, string password, string domain, bool encrypted)
        {
            // Authentication is enabled if any one of the three values is given, even a domain
            // alone.
            bool enableLogin = !string.IsNullOrEmpty(username) || !string.IsNullOrEmpty(password) || !string.IsNullOrEmpty(domain);
            ExecutionAuthentication executionAuthentication = new ExecutionAuthentication { IsEnabled = enableLogin };
            if (!enableLogin)
            {
                return executionAuthentication;
            }
            executionAuthentication.AuthenticationCredentials = "Network";
            executionAuthentication.AuthenticationUserName = username;
            // The password is stored encrypted, as the project's own credentials are, because the
            // engine decrypts it when it builds the request.
            executionAuthentication.AuthenticationPassword = encrypted ? password : EncryptionUtils.Encrypt(password);
            executionAuthentication.AuthenticationDomain = domain;
            executionAuthentication.CredentialsSpecified = true;
            return executionAuthentication;
        }

        /// <summary>
        /// Check if the execution group includes at least one project item that can be executed via command line.
        /// An execution group will not be used if it does not contain items that can be executed.
        /// NOTE: Execution groups that do pass this condition should still be checked to contain items via
        /// the standard condition.
        /// </summary>
        /// <param name="groupName"></param>
        /// <returns></returns>
        private static bool GroupHasItems(string groupName)
        {
            ExecutionGroup executionGroup = GetExecutingGroup(groupName);
            if (executionGroup is null)
            {
                return false;
            }
            var groupItemIds = from groupItem in executionGroup.ExecutionItems
                               select groupItem.Id;
            // Ids are compared ignoring case. A group counts only if at least one command-line
            // item belongs to it.
            if (!_activeProject.ProjectItems.Any(projectItem => projectItem.IncludeWithCommandLine && groupItemIds.Contains(projectItem.Id, StringComparer.OrdinalIgnoreCase)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds execution group by name.
        /// </summary>
        /// <param name="groupName"></param>
        /// <returns></returns>
        private static ExecutionGroup GetExecutingGroup(string groupName)
        {
            // Group names are matched ignoring case using the current culture. The first match
            // wins, and the result is null when no group has the name.
            return _activeProject.ExecutionGroups.FirstOrDefault(group => string.Compare(groupName, group.Name, StringComparison.CurrentCultureIgnoreCase) == 0);
        }
    }
}
