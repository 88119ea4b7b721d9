/*
 * Drives the execution windows and the request window of the desktop application end to end. Each
 * test writes a project file into its own temporary folder, opens the main window on it and
 * invokes its handlers by name, while a local TestServer records the requests that arrive. Execute
 * calls a handler and pumps the message loop until every executing item has left NotStarted and
 * the form's _executionInProgress flag is cleared. AnswerMessages runs a Windows Forms timer on
 * the same UI thread, so it can close message boxes and fill in modal dialogs that would otherwise
 * block the action. Dispose disposes every tracked and open form, then stops the server and
 * deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Windows;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Controls;
using HttpMaster.Windows.Other;
using Newtonsoft.Json.Linq;
using Xunit;
using static HttpMaster.Tests.WindowsTestHelpers;

namespace HttpMaster.Tests
{
    /// <summary>
    /// The execution window (runs, Lite runs, options, execution files, reports, results,
    /// comparison) and the request window, entered through the main window's handlers against a
    /// listener on 127.0.0.1. Dialogs are answered from a timer.
    /// </summary>
    [Collection("Windows")]
    public class WindowsExecutionTests : IDisposable
    {
        /// <summary>
        /// The Guid makes a separate folder for each test instance, and xUnit builds a new instance
        /// for each test. Project files, execution work files and exported files from different
        /// tests therefore do not collide.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "hm_execution_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Project items hold only paths, which are joined to this listener's Url. Its Paths() and
        /// Requests show what each test actually sent.
        /// </summary>
        private readonly TestServer _server = new TestServer();
        /// <summary>
        /// Dispose disposes these forms even after they have left Application.OpenForms, for
        /// example after Close.
        /// </summary>
        private readonly List<Form> _forms = new List<Form>();

        public WindowsExecutionTests()
        {
            Directory.CreateDirectory(_folder);
            PrepareApplication();
            // Executions write their working files under the per-test folder, so the recursive
            // delete in Dispose removes them along with everything else.
            AppData.ApplicationSettings.ExecutionFolder = Path.Combine(_folder, "work");
        }

        public void Dispose()
        {
            // Distinct keeps a form that is both still open and tracked from being disposed twice.
            // The forms are disposed before the global project is cleared and the server and
            // folder are removed.
            DisposeForms(Application.OpenForms.Cast<Form>().Concat(_forms).Distinct());
            // Clears the global project so that the next test does not start with this test's
            // data.
            AppData.CurrentProject = null;
            _server.Dispose();
            Directory.Delete(_folder, true);
        }

        #region helpers
        /// <summary>
        /// A project on the listener with relative items (path, execution count), saved to a file.
        /// </summary>
        private string CreateProjectFile(params (string Name, string Path, int Count)[] items)
        {
            var projectManager = new ProjectManager { DefaultEncoding = "utf-8", DefaultTimeout = 30 };
            projectManager.CreateNewProject();
            var project = projectManager.CurrentProject;
            project.Name = "Execution";
            project.Url = _server.Url;
            var order = 0;
            // Each tuple becomes one enabled item. The pre-incremented order numbers the items 1,
            // 2, 3 in the order they are given.
            foreach (var (name, path, count) in items)
            {
                var itemManager = new ProjectItemManager { CurrentProject = project };
                itemManager.CreateNewProjectItem();
                var projectItem = itemManager.ProjectItem;
                itemManager.SetCommonProperties(DateTime.UtcNow.Ticks, ++order, true);
                projectItem.Name = name;
                // The path is stored as the item's URL. Runs send it joined to project.Url, so
                // "/first" reaches the server as _server.Url + "/first".
                projectItem.Url = projectItem.DisplayUrl = path;
                // With ManualExecutionCount set, ExecutionCount is the number of times the item is
                // sent. ("First", "/first", 2) therefore produces two requests to /first.
                projectItem.ManualExecutionCount = true;
                projectItem.ExecutionCount = count;
                project.ProjectItems.Add(projectItem);
            }
            project.Version = GlobalValues.CurrentProjectVersion;
            // Every call writes to the same execution.hmpr path, so a second call in one test
            // overwrites the first file.
            var file = Path.Combine(_folder, "execution.hmpr");
            new ProjectSerializer { CurrentProject = project }.SerializeProject(file, false);
            return file;
        }

        private MainForm ShowMainForm(string projectFile) => WindowsTestHelpers.ShowMainForm(projectFile, _forms);

        /// <summary>
        /// Polls the condition while pumping the message loop with Application.DoEvents. The tests
        /// run on the UI thread, and work posted to that thread only runs while messages are
        /// processed. When the time is up (30 seconds by default), the final assert fails instead
        /// of hanging.
        /// </summary>
        private static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The condition is checked once more, so one that turned true during the last sleep
            // still passes.
            Assert.True(condition());
        }

        private static T OpenForm<T>() where T : Form
        {
            // Returns the last open window of the given type in Application.OpenForms, or null
            // when none is open. ExecutingWithNoItemsSelected relies on that null.
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>
        /// Runs the main window's handler and waits until its execution window has run the items.
        /// </summary>
        private ExecutionForm Execute(MainForm mainForm, string handler)
        {
            // Handlers take the usual sender and EventArgs pair, so the main form is passed in as
            // its own sender.
            Call(mainForm, handler, mainForm, EventArgs.Empty);
            var executionForm = OpenForm<ExecutionForm>();
            _forms.Add(executionForm);
            // Both parts of the condition are needed. Every item can have left NotStarted while
            // the last one is still running, and the flag alone could read false before the run
            // has begun.
            WaitFor(() => executionForm.ExecutingItems.All(x => x.ExecutionStatus != GlobalValues.ExecutionStatusEnum.NotStarted) && !Field<bool>(executionForm, "_executionInProgress"));
            return executionForm;
        }

        /// <summary>
        /// Closes each message box shown while the action runs, and returns their texts.
        /// </summary>
        private static List<string> AnswerMessages(Action action, Action<Form> answerForm = null)
        {
            var texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread, even inside the modal loop of a
            // message box or dialog that the action opened. That is why it can close those
            // windows, which would otherwise keep the action from returning.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (_, _) =>
            {
                // The list is copied because closing a form changes Application.OpenForms during
                // the loop.
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The type is matched by name rather than by a type reference, so any message
                    // box window is caught.
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        // The message box keeps its text in a field of its own.
                        texts.Add(string.Join(" ", form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(form))));
                        form.Close();
                    }
                    else if (form.Modal && answerForm != null)
                    {
                        answerForm(form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is stopped in finally, so a failing action does not leave a timer
                // closing dialogs in later tests.
                timer.Stop();
            }
            // One text is added for each message box, in the order the boxes were closed.
            return texts;
        }
        #endregion

        [Fact]
        public void ExecuteAllRunsTheItemsShowsTheirProgressAndSavesTheRun()
        {
            var mainForm = ShowMainForm(CreateProjectFile(("First", "/first", 2), ("Second", "/second", 1)));

            var executionForm = Execute(mainForm, "MenuExecuteAll");

            // Items run in project order and each is repeated ExecutionCount times: First twice,
            // then Second once.
            Assert.Equal(new[] { "/first", "/first", "/second" }, _server.Paths());
            var rows = Field<ListView>(executionForm, "progressListView").Items.Cast<ListViewItem>().ToList();
            Assert.Equal(new[] { "First", "Second" }, rows.Select(x => x.Text));
            // The third column shows the count done against the total for each item.
            Assert.Equal(new[] { "2 / 2", "1 / 1" }, rows.Select(x => x.SubItems[2].Text));
            var hmexFile = Path.Combine(_folder, "run.hmex");
            // An hmex file is a zip archive. Here it holds one .hmchild entry for each of the
            // three requests sent and a single .hmprimary entry.
            executionForm.SaveExecution(hmexFile);
            using var archive = ZipFile.OpenRead(hmexFile);
            Assert.Equal(3, archive.Entries.Count(x => x.FullName.EndsWith(".hmchild", StringComparison.Ordinal)));
            Assert.Single(archive.Entries, x => x.FullName.EndsWith(".hmprimary", StringComparison.Ordinal));
        }

        [Fact]
        public void ExecutingWithNoItemsSelectedSaysSoAndOpensNoWindow()
        {
            var mainForm = ShowMainForm(CreateProjectFile(("First", "/first", 1)));

            // Nothing is selected in the item list, so the handler shows a message instead of
            // opening the execution window.
            var messages = AnswerMessages(() => Call(mainForm, "MenuExecuteSelected", mainForm, EventArgs.Empty));

            // Assert.Single also checks that exactly one message box appeared.
            Assert.Contains(HttpMaster.Texts.Messages.noItemsToExecute, Assert.Single(messages));
            Assert.Null(OpenForm<ExecutionForm>());
            Assert.Empty(_server.Requests);
        }

        [Fact]
        public void LiteRunSendsTheRequestsButStoresNothing()
        {
            var mainForm = ShowMainForm(CreateProjectFile(("First", "/first", 1)));

            var executionForm = Execute(mainForm, "MenuExecuteAllWithout");

            // A Lite run still sends the request and records its status. However, no item tab can
            // be opened and Save stays disabled, because nothing is stored.
            Assert.Equal(new[] { "/first" }, _server.Paths());
            Assert.Equal(GlobalValues.ExecutionStatusEnum.SuccessfullyPassed, executionForm.ExecutingItems[0].ExecutionStatus);
            Assert.Null(executionForm.OpenItemTab(executionForm.ExecutingItems[0]));
            Assert.False(Field<ToolStripItem>(executionForm, "saveButton").Enabled);

            // Again with the server gone: the error and its cause stand on one line of the row.
            executionForm.Close();
            // The loopback address on port 1 has no listener in this test, so the second run's
            // connection is refused.
            AppData.CurrentProject.Url = "http://127.0.0.1:1";
            // The fifth column (index 4) holds the item's error text, which must stay on a single
            // line.
            var error = Field<ListView>(Execute(mainForm, "MenuExecuteAllWithout"), "progressListView").Items[0].SubItems[4].Text;
            Assert.Contains("refused", error);
            Assert.DoesNotContain("\n", error);
        }

        [Fact]
        public void GroupConditionsRunOrSkipItemsByTheMonitoredItem()
        {
            ShowMainForm(CreateProjectFile(("Missing", "/missing", 1), ("OnFailure", "/onfailure", 1), ("OnSuccess", "/onsuccess", 1)));
            var ids = AppData.CurrentProject.ProjectItems.Select(x => x.Id).ToList();
            // The window is built directly instead of through a menu handler, so that each item's
            // Condition and MonitoredItem can be set. Both conditional items watch the first item.
            var executionForm = new ExecutionForm
            {
                ExecutingItems = new List<ExecutingItem>
                {
                    new ExecutingItem { Id = ids[0], Name = "Missing", ExecutionCount = 1 },
                    new ExecutingItem { Id = ids[1], Name = "OnFailure", ExecutionCount = 1, Condition = 3, MonitoredItem = ids[0] },
                    new ExecutingItem { Id = ids[2], Name = "OnSuccess", ExecutionCount = 1, Condition = 2, MonitoredItem = ids[0] }
                },
                MonitorData = true
            };
            _forms.Add(executionForm);
            executionForm.FillData();

            executionForm.Show();
            // Missing fails, so the item with Condition 3 runs and passes, while the item with
            // Condition 2 is left NotExecuted. Waiting for the first of these and for the run to
            // end covers both outcomes.
            WaitFor(() => executionForm.ExecutingItems[1].ExecutionStatus == GlobalValues.ExecutionStatusEnum.SuccessfullyPassed && !Field<bool>(executionForm, "_executionInProgress"));

            Assert.Equal(new[] { "/missing", "/onfailure" }, _server.Paths());
            Assert.Equal(new[] { GlobalValues.ExecutionStatusEnum.FailedToPass, GlobalValues.ExecutionStatusEnum.SuccessfullyPassed, GlobalValues.ExecutionStatusEnum.NotExecuted }.Cast<int>(),
                executionForm.ExecutingItems.Select(x => (int)x.ExecutionStatus));
        }

        [Fact]
        public void ExecutionOptionsSetTheTimeoutAndDelaysThatRunsUse()
        {
            var mainForm = ShowMainForm(CreateProjectFile(("Twice", "/twice", 2), ("Slow", "/slow", 1)));

            // The options dialog is modal, so its fields are filled in and OK is pressed from the
            // timer's answerForm callback.
            AnswerMessages(() => Call(mainForm, "MenuExecutionOptions", mainForm, EventArgs.Empty), form =>
            {
                if (form is ChangeExecutionTimeOptionsForm optionsForm)
                {
                    Field<TextBox>(optionsForm, "executionTimeoutTextBox").Text = "1";
                    Field<TextBox>(optionsForm, "executionDelayTextBox").Text = "1";
                    Field<TextBox>(optionsForm, "firstDelayTextBox").Text = "0";
                    Call(optionsForm, "OkClick");
                }
            });
            // After OK the project holds a timeout of 1 and an ExecutionDelay of 1.0.
            Assert.Equal((1, 1.0), (AppData.CurrentProject.Timeout, AppData.CurrentProject.ExecutionDelay));

            var executionForm = Execute(mainForm, "MenuExecuteAll");

            var twice = _server.Requests.Where(x => x.Path == "/twice").Select(x => x.Time).ToList();
            // The two requests to /twice must be about one second apart, which shows the delay
            // between repeats. The 0.9 lower bound leaves room for timer and clock rounding.
            Assert.True((twice[1] - twice[0]).TotalSeconds >= 0.9);
            var slow = executionForm.ExecutingItems.Single(x => x.Name == "Slow");
            // Under the one-second timeout, the test expects Slow to fail and to keep an error
            // text.
            Assert.Equal(GlobalValues.ExecutionStatusEnum.FailedToPass, slow.ExecutionStatus);
            Assert.False(string.IsNullOrEmpty(slow.MostRecentError));
        }

        [Fact]
        public void OpenExecutionFileShowsTheSavedRunsAndTheirResponses()
        {
            // In the dark theme (the next test's start sets the theme of the settings again).
            AppData.SelectedTheme = ThemeProcedures.DarkTheme;
            ThemeProcedures.PrepareThemeData();
            var mainForm = ShowMainForm(CreateProjectFile(("First", "/first", 2)));
            var hmexFile = Path.Combine(_folder, "saved.hmex");
            var runForm = Execute(mainForm, "MenuExecuteAll");
            // Saved before closing, because the saved file is what the view window opens next.
            runForm.SaveExecution(hmexFile);
            runForm.Close();

            // The handler returns true when the file has been opened in a new execution window.
            Assert.True((bool)Call(mainForm, "OpenExecutionFile", hmexFile));

            var viewForm = OpenForm<ExecutionForm>();
            _forms.Add(viewForm);
            var savedItem = Assert.Single(viewForm.ExecutingItems);
            // CurrentExecutionCount 2 stands for both stored runs of First.
            Assert.Equal(("First", 2, GlobalValues.ExecutionStatusEnum.SuccessfullyPassed), (savedItem.Name, savedItem.CurrentExecutionCount, savedItem.ExecutionStatus));
            // OpenItemTab returns the item's list of runs. Its ExecutionData holds the stored
            // request and response.
            var executionList = viewForm.OpenItemTab(savedItem);
            Assert.Equal(2, Field<ListView>(executionList, "executionListView").Items.Count);
            // The stored request URL is absolute: the project Url joined with the item path.
            Assert.Equal(_server.Url + "/first", executionList.ExecutionData.RequestData.Url);
            // The server echoes the requested path in its response body.
            Assert.Contains("/first", Encoding.UTF8.GetString(executionList.ExecutionData.ResponseData.Body));
            // The response viewer's page takes the theme, so its note that no view is available
            // is not drawn light on the light page.
            var viewerPage = Field<TabPage>(Field<ExecutionDataControl>(executionList, "executionDataControl"), "browserViewTabPage");
            ((TabControl)viewerPage.Parent).SelectedTab = viewerPage;
            Application.DoEvents();
            // UseVisualStyleBackColor false means the page draws with its own BackColor, which the
            // theme sets, instead of the system's visual style.
            Assert.False(viewerPage.UseVisualStyleBackColor);
        }

        [Fact]
        public void FileNotAnExecutionFileIsRefused()
        {
            var notHmex = Path.Combine(_folder, "project.hmex");
            File.WriteAllText(notHmex, "not a zip");
            var executionForm = new ExecutionForm { ExecutionType = GlobalValues.ExecutionTypeEnum.ViewFile };
            _forms.Add(executionForm);

            // The execution folder is created first, as in the other view-file test. Then a file
            // that is plain text rather than a zip archive makes OpenHmexFile return null instead
            // of a list of items.
            Assert.True(executionForm.CreateExecutionFolder());
            Assert.Null(executionForm.OpenHmexFile(notHmex));
        }

        [Fact]
        public void ReportResultsAndComparisonOfARun()
        {
            var mainForm = ShowMainForm(CreateProjectFile(("First", "/first", 1), ("Missing", "/missing", 1)));
            var executionForm = Execute(mainForm, "MenuExecuteAll");

            var reportFile = Path.Combine(_folder, "report.pdf");
            // The export form reads each item's stored results from the folder used by the run's
            // execution manager.
            var exportForm = new ExportForm
            {
                RequestItems = executionForm.ExecutingItems.Select(x => new ExportRequestItem { Id = x.Id, Name = x.Name, ExecutionFolder = Field<ExecutionManager>(executionForm, "_executionManager").ExecutionFolder, Selected = true }).ToList()
            };
            _forms.Add(exportForm);
            exportForm.FillData();
            exportForm.CreateReport(reportFile);
            // Every PDF file begins with the %PDF signature.
            Assert.StartsWith("%PDF", File.ReadAllText(reportFile));

            var jsonFile = Path.Combine(_folder, "results.json");
            executionForm.WriteResults(jsonFile, GlobalValues.ExecutionResultExportTypeEnum.JSON);
            var results = JObject.Parse(File.ReadAllText(jsonFile));
            // Each item is written with its name and a pass flag: First passed and Missing did
            // not.
            Assert.Equal(new[] { "First:True", "Missing:False" }, results["items"].Select(x => x["name"] + ":" + x["status"]));
            var xmlFile = Path.Combine(_folder, "results.xml");
            executionForm.WriteResults(xmlFile, GlobalValues.ExecutionResultExportTypeEnum.XML);
            Assert.Contains("Missing", System.Xml.Linq.XDocument.Load(xmlFile).ToString());

            var first = executionForm.OpenItemTab(executionForm.ExecutingItems[0]).ExecutionData;
            var missing = executionForm.OpenItemTab(executionForm.ExecutingItems[1]).ExecutionData;
            var compareForm = new CompareExecutionsForm { FirstExecutionName = "First", FirstExecutionData = first, SecondExecutionName = "Missing", SecondExecutionData = missing };
            _forms.Add(compareForm);
            // Tab sync is switched on, so selecting tab 1 in the first data control must also
            // select it in the second.
            AppData.ApplicationSettings.DisableCompareWindowTabSync = false;
            compareForm.FillData();
            compareForm.Show();
            Field<ExecutionDataControl>(compareForm, "firstExecutionDataControl").SetSelectedTab(1);
            Assert.Equal(1, Field<ExecutionDataControl>(compareForm, "secondExecutionDataControl").GetSelectedTab());
        }

        [Fact]
        public void RequestWindowSendsTheRequestAndShowsStatusHeadersCookiesAndBody()
        {
            var mainForm = ShowMainForm(null);
            AppData.ApplicationSettings.BasicRequestUrl = _server.Url + "/basic";
            AppData.ApplicationSettings.BasicRequestMethod = "POST";
            // The line starting with // is left out of the request, as the curl check below
            // confirms. The Cookie header is sent as typed.
            AppData.ApplicationSettings.BasicRequestHeaders = "X-Test: hello" + Environment.NewLine + "Cookie: sent=1" + Environment.NewLine + "//X-Skip: no";
            AppData.ApplicationSettings.BasicRequestBodySource = (byte)GlobalValues.RequestBodySource.Text;
            AppData.ApplicationSettings.BasicRequestContentType = "application/json";
            AppData.ApplicationSettings.BasicRequestBody = "{\"a\":1}";

            Call(mainForm, "MenuBasicRequest", mainForm, EventArgs.Empty);
            var basicRequestForm = OpenForm<BasicRequestForm>();
            _forms.Add(basicRequestForm);
            // The window opens with a single tab, read through its private list of key and control
            // pairs.
            var tab = Field<List<KeyValuePair<string, BasicRequestControl>>>(basicRequestForm, "_basicRequestControls").Single().Value;
            Call(basicRequestForm, "executeButton_Click", basicRequestForm, EventArgs.Empty);
            WaitFor(() => tab.ExecutionDataControl.IsTabExecuted);

            var request = Assert.Single(_server.Requests);
            // request.Test and request.Cookie hold the X-Test and Cookie header values that the
            // server received.
            Assert.Equal(("/basic", "hello", "sent=1", "{\"a\":1}"), (request.Path, request.Test, request.Cookie, request.Body));
            var executionData = tab.ExecutionDataControl.ExecutionData;
            Assert.Equal(200, executionData.StatusCode);
            Assert.Contains(executionData.ResponseData.Headers, x => x.Name == "Content-Type" && x.Value == "application/json");
            // session=abc123 is the cookie set by the test server's response.
            Assert.Contains(executionData.ResponseData.DisplayCookies, x => x.Name == "session" && x.Value == "abc123");
            Assert.Equal("{\"path\":\"/basic\"}", Encoding.UTF8.GetString(executionData.ResponseData.Body));
            // ExecutionInfo begins with the status code and reason phrase.
            Assert.StartsWith("200 OK", tab.ExecutionDataControl.ExecutionInfo);
            // The curl command leaves out the commented header, as the request did.
            string curlCommand = null;
            // The handler is registered before the click that opens the text window. It captures
            // the command and closes the window so that the test can continue.
            WhenShown<TextDataForm>(form => { curlCommand = Field<TextBox>(form, "textDataTextBox").Text; form.Close(); });
            Field<AppToolStripMenuItem>(Field<CurlButton>(basicRequestForm, "curlButton"), "viewCommandSplitMenu").PerformClick();
            Assert.Contains("-H \"X-Test: hello\"", curlCommand);
            Assert.DoesNotContain("X-Skip", curlCommand);

            // A query parameter value typed into the URL builder reaches the tab's URL once committed.
            tab.Url = _server.Url + "/basic?q=1";
            Call(basicRequestForm, "openUrlBuilderButton_ButtonClickEvent", basicRequestForm, EventArgs.Empty);
            var urlBuildForm = Field<UrlBuildForm>(basicRequestForm, "_urlBuildForm");
            var grid = Field<DataGridView>(urlBuildForm, "parametersGrid");
            // Column 2 of row 0 holds q's value. Editing it through the grid's editing control and
            // calling EndEdit commits the change as typing would, and q=1 becomes q=2.
            grid.CurrentCell = grid[2, 0];
            grid.BeginEdit(false);
            grid.EditingControl.Text = "2";
            grid.EndEdit();
            Assert.Equal(_server.Url + "/basic?q=2", tab.Url);
            // A parameter added to an emptied list is included.
            Call(urlBuildForm, "removeAllButton_ButtonClickEvent", urlBuildForm, EventArgs.Empty);
            // After Remove all and Add, the new row's cell is already in edit mode. The text typed
            // there is committed by EndEdit as parameter n.
            Call(urlBuildForm, "addButton_ButtonClickEvent", urlBuildForm, EventArgs.Empty);
            grid.EditingControl.Text = "n";
            grid.EndEdit();
            Assert.StartsWith(_server.Url + "/basic?n", tab.Url);

            // Escape on the toolbar (where Mono leaves the keyboard after Escape closes one of its
            // drop-downs) keeps the window, whose closing left Mono's keyboard capture on it.
            var toolbarEscape = Message.Create(Field<ToolStrip>(basicRequestForm, "executeToolStrip").Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
            Call(basicRequestForm, "ProcessCmdKey", toolbarEscape, Keys.Escape);
            Assert.False(basicRequestForm.IsDisposed);
            // So does the URL builder on its parameter toolbar.
            var parametersEscape = Message.Create(Field<ToolStrip>(urlBuildForm, "parametersToolStrip").Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
            Call(urlBuildForm, "ProcessCmdKey", parametersEscape, Keys.Escape);
            Assert.False(urlBuildForm.IsDisposed);
        }

        [Fact]
        public void SingleListItemExecutesInTheRequestWindowOnTheChosenGlobalUrl()
        {
            var projectFile = CreateProjectFile(("Item", "/item", 1));
            var mainForm = ShowMainForm(projectFile);
            // localhost reaches the same listener, which gives the project a second, distinct
            // global URL.
            var otherUrl = _server.Url.Replace("127.0.0.1", "localhost");
            AppData.CurrentProject.GlobalUrlList.Add(otherUrl);
            // Exactly one item is selected, so the handler runs it in the request window.
            Field<ListView>(mainForm, "projectItemsListView").Items[0].Selected = true;

            Call(mainForm, "MenuExecuteItemAsBasicRequest", mainForm, EventArgs.Empty);
            var basicRequestForm = OpenForm<BasicRequestForm>();
            _forms.Add(basicRequestForm);
            var tab = Field<List<KeyValuePair<string, BasicRequestControl>>>(basicRequestForm, "_basicRequestControls").Single().Value;
            WaitFor(() => tab.ExecutionDataControl.IsTabExecuted);
            Assert.Equal(new[] { "/item" }, _server.Paths());
            basicRequestForm.Close();

            // Item ids are mapped to display names, and each request is rebuilt on the chosen base
            // URL, so /item becomes otherUrl + "/item".
            var requests = AppProcedures.PrepareItemsForBasicRequest(new Dictionary<string, string> { [AppData.CurrentProject.ProjectItems[0].Id] = "Item" }, otherUrl);
            Assert.Equal(otherUrl + "/item", requests.Single().Value.Url);
        }

        [Fact]
        public void EmptyUrlCannotBeExecuted()
        {
            var basicRequestManager = new BasicRequestManager { DefaultEncoding = "utf-8", DefaultTimeout = 30 };
            basicRequestManager.CreateNewDefaultProject();
            basicRequestManager.CreateNewDefaultProjectItem();
            // A URL of only whitespace keeps Execute disabled.
            var basicRequestControl = new BasicRequestControl { Url = " ", RequestEncoding = "utf-8" };

            Assert.False(basicRequestControl.EnableExecute);
            // The manager's new default item does not pass validation and reports InvalidData.
            Assert.Equal(GlobalValues.ErrorValuesEnum.InvalidData, basicRequestManager.Validate().ErrorValue);
        }

        [Fact]
        public void RequestWindowSavesItsResultsAsHmexAndItsTabsAsAProject()
        {
            var mainForm = ShowMainForm(null);
            AppData.ApplicationSettings.BasicRequestUrl = _server.Url + "/tab";
            AppData.ApplicationSettings.BasicRequestMethod = "GET";
            Call(mainForm, "MenuBasicRequest", mainForm, EventArgs.Empty);
            var basicRequestForm = OpenForm<BasicRequestForm>();
            _forms.Add(basicRequestForm);
            var tabPair = Field<List<KeyValuePair<string, BasicRequestControl>>>(basicRequestForm, "_basicRequestControls").Single();
            Call(basicRequestForm, "executeButton_Click", basicRequestForm, EventArgs.Empty);
            WaitFor(() => tabPair.Value.ExecutionDataControl.IsTabExecuted);
            var hmexFile = Path.Combine(_folder, "tabs.hmex");
            var projectFile = Path.Combine(_folder, "tabs.hmpr");

            // SaveBasicRequestForm is answered on a tick only while its DialogResult is None, so a
            // later tick does not fill it a second time. SelectedItems and FileLocation are set by
            // reflection, unlike ProjectName.
            void AnswerSaveForm(Form form, string file)
            {
                if (form is SaveBasicRequestForm saveForm && saveForm.DialogResult == DialogResult.None)
                {
                    typeof(SaveBasicRequestForm).GetProperty("SelectedItems").SetValue(saveForm, new Dictionary<string, string> { [tabPair.Key] = "Saved tab" });
                    typeof(SaveBasicRequestForm).GetProperty("FileLocation").SetValue(saveForm, file);
                    saveForm.ProjectName = "From tabs";
                    saveForm.DialogResult = DialogResult.OK;
                }
            }

            var messages = AnswerMessages(() => Call(basicRequestForm, "saveAsHmexButton_ButtonClickEvent", basicRequestForm, EventArgs.Empty), form => AnswerSaveForm(form, hmexFile));
            messages.AddRange(AnswerMessages(() => Call(basicRequestForm, "saveAsProjectButton_ButtonClickEvent", basicRequestForm, EventArgs.Empty), form => AnswerSaveForm(form, projectFile)));

            // One message box is expected for each save.
            Assert.Equal(2, messages.Count);
            // The saved hmex file is put at the front of the recent execution files.
            Assert.Equal(hmexFile, AppData.ApplicationSettings.RecentExecutionFiles.First());
            var viewForm = new ExecutionForm { ExecutionType = GlobalValues.ExecutionTypeEnum.ViewFile };
            _forms.Add(viewForm);
            viewForm.CreateExecutionFolder();
            Assert.Equal("Saved tab", Assert.Single(viewForm.OpenHmexFile(hmexFile)).Name);
            var projectSerializer = new ProjectSerializer();
            // An empty string from DeserializeProject means the file loaded without error.
            Assert.Equal(string.Empty, projectSerializer.DeserializeProject(projectFile, null));
            var project = projectSerializer.CurrentProject;
            Assert.Equal("From tabs", project.Name);
            var savedItem = Assert.Single(project.ProjectItems);
            // The saved item keeps the tab's name, its full URL and its method.
            Assert.Equal(("Saved tab", _server.Url + "/tab", "GET"), (savedItem.Name, savedItem.Url, savedItem.Method));
        }
    }
}
