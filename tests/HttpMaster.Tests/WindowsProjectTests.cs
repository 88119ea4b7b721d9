/*
 * Drives the main window's project handlers end to end, against a local TestServer and files in a
 * temporary folder, and checks the resulting project in AppData, the files written and the
 * requests the server received. Most tests build a project file with WriteProject, which uses the
 * manager classes and ProjectSerializer, and open it through ShowMainForm. Each test registers a
 * WhenShown callback that fills and confirms a form before it invokes the menu handler that shows
 * that form. The callback therefore has to exist before the call. AppData is static state shared
 * by every test, so the constructor and Dispose reset it, and the "Windows" collection keeps these
 * tests from running in parallel with the others in that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Windows;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
using Xunit;
using static HttpMaster.Tests.WindowsTestHelpers;

namespace HttpMaster.Tests
{
    /// <summary>
    /// The project files and properties, the OpenAPI import, the authentication,
    /// OAuth and proxy data and the command line wizard, through the main window's handlers and
    /// the forms they open. Dialogs are answered from a timer, as a user would answer them.
    /// </summary>
    [Collection("Windows")]
    public class WindowsProjectTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder. The "N"
        /// format gives 32 hex digits with no hyphens, which keeps the name free of separators.
        /// Dispose deletes the folder with everything in it.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "hm_project_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Serves as the project base URL, the proxy address and the authentication target. Its
        /// recorded requests and credentials are what the execution and command line tests assert
        /// on.
        /// </summary>
        private readonly TestServer _server = new TestServer();
        /// <summary>
        /// Collects the main windows that ShowMainForm opens, so Dispose can close them even when a
        /// test fails halfway.
        /// </summary>
        private readonly List<Form> _forms = new List<Form>();

        public WindowsProjectTests()
        {
            // The folder has to exist before WriteProject saves a project file into it.
            Directory.CreateDirectory(_folder);
            PrepareApplication();
            // AppData is static, so a project tab selected in an earlier test would otherwise
            // carry over into this one.
            AppData.SelectedProjectTab = null;
        }

        public void Dispose()
        {
            // Disposal errors are collected first and asserted last, so the project reset, the
            // server shutdown and the folder deletion still run when a form failed to close.
            var errors = DisposeForms(_forms);
            // Leaves no open project for the next test, which would otherwise see this test's
            // project in AppData.
            AppData.CurrentProject = null;
            _server.Dispose();
            // The recursive delete also removes subfolders such as the command line test's "out
            // dir" and the files exported into it.
            Directory.Delete(_folder, true);
            Assert.Empty(errors);
        }

        #region helpers
        /// <summary>
        /// Passes this instance's form list along, so every main window a test opens is disposed
        /// with it.
        /// </summary>
        private MainForm ShowMainForm(string projectFile = null) => WindowsTestHelpers.ShowMainForm(projectFile, _forms);

        /// <summary>
        /// Runs the form's own OK handler by name, the same path a click on its OK button takes.
        /// </summary>
        private static void Ok(Form form) => Call(form, "OkClick");

        /// <summary>
        /// Types the file name into the next file dialog and presses its button.
        /// </summary>
        private static void AnswerFileDialog(string fileName, string buttonText)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, and a modal dialog runs
            // its own loop. The timer therefore keeps ticking while the file dialog blocks the
            // code that opened it.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Polls every 100 ms until a visible form of the file dialog's nested type exists.
                // Until then the tick returns and waits for the next one.
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm");
                if (dialog == null)
                {
                    return;
                }
                // The timer is stopped and disposed before the dialog is answered, so a later tick
                // cannot find the same dialog again and click a second time.
                timer.Stop();
                timer.Dispose();
                // The file name box is the one combo box that accepts typed text. Drop-down lists,
                // such as a file type chooser, are skipped. First throws if the dialog has no such
                // box.
                AllControls(dialog).OfType<ComboBox>().First(x => x.DropDownStyle != ComboBoxStyle.DropDownList).Text = fileName;
                // The button is matched by its visible text, for example "Save". If no button has
                // that text, First throws inside the tick.
                AllControls(dialog).OfType<Button>().First(x => x.Text == buttonText).PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// A saved project with a manual parameter used in the URL of its one item.
        /// </summary>
        private string WriteProject(string name, Action<Project> configure = null)
        {
            // Default encoding and timeout are set here because the project is built without the
            // application's settings.
            var projectManager = new ProjectManager { DefaultEncoding = "utf-8", DefaultTimeout = 30 };
            projectManager.CreateNewProject();
            var project = projectManager.CurrentProject;
            project.Name = name;
            project.Url = _server.Url;
            // The parameter's id is p1 and its name is userId. The item URL below refers to it by
            // id, while the open item tab shows it by name, as the properties test checks with
            // "{userId}".
            projectManager.AddDefaultParameter("p1", "userId", "42");
            var itemManager = new ProjectItemManager { CurrentProject = project };
            itemManager.CreateNewProjectItem();
            itemManager.ProjectItem.Name = "Get user";
            // Url and DisplayUrl get the same text. With userId set to 42, the request goes to
            // /items?user=42, which the authentication test asserts.
            itemManager.ProjectItem.Url = itemManager.ProjectItem.DisplayUrl = "/items?user={p1}";
            itemManager.ProjectItem.ExecutionOrder = 1;
            // The command line wizard test expects exactly one request, and it comes from this
            // item.
            itemManager.ProjectItem.IncludeWithCommandLine = true;
            itemManager.SetCommonProperties(DateTime.UtcNow.Ticks, 1, true);
            project.ProjectItems.Add(itemManager.ProjectItem);
            // The configure callback runs after the default item is added, so it can refer to
            // project.ProjectItems[0], as the save test does for the monitored item.
            configure?.Invoke(project);
            // Project properties are set after configure, so they are stamped after anything the
            // callback added.
            projectManager.SetCommonProperties(DateTime.UtcNow.Ticks);
            // The file is named after the project, so a name must also be a valid file name.
            var file = Path.Combine(_folder, name + ".hmpr");
            // Success is an empty return string. Any other text fails the assertion and shows up
            // in its message.
            Assert.Equal(string.Empty, new ProjectSerializer { CurrentProject = project }.SerializeProject(file, false));
            return file;
        }

        /// <summary>
        /// Reads a file back through the same serializer the application uses. The saved result is
        /// checked rather than the project still in memory.
        /// </summary>
        private static Project ReadProject(string file)
        {
            var serializer = new ProjectSerializer();
            // As with saving, an empty string means the file was read. Any other text fails the
            // test.
            Assert.Equal(string.Empty, serializer.DeserializeProject(file, null));
            return serializer.CurrentProject;
        }
        #endregion

        #region project files
        [Fact]
        public void NewProjectIsMadeInTheProjectForm()
        {
            var mainForm = ShowMainForm();
            // The callback must be registered before the menu handler shows the project form,
            // because the handler only returns after the form closes.
            WhenShown<ProjectForm>(form =>
            {
                Field<TextBox>(form, "projectNameTextBox").Text = "Fresh";
                Ok(form);
            });

            Call(mainForm, "MenuNewProject", mainForm, EventArgs.Empty);

            Assert.Equal("Fresh", AppData.CurrentProject.Name);
            Assert.True(AppData.CurrentProject.IsNew);
            Assert.Equal(71, AppData.CurrentProject.Version);
            // The save menu becomes available only once a current project exists.
            Assert.True(Field<ToolStripItem>(mainForm, "saveProjectMenu").Enabled);
        }

        [Fact]
        public void WizardMakesTheProjectWithItsItemAndOpensTheItem()
        {
            var mainForm = ShowMainForm();
            WhenShown<ProjectWizardForm>(form =>
            {
                Field<TextBox>(form, "projectNameTextBox").Text = "Wizard";
                Field<TextBox>(form, "itemNameTextBox").Text = "First";
                Field<TextBox>(form, "itemUrlTextBox").Text = "127.0.0.1/first";
                // OK is pressed twice to take the wizard through its steps to the end, where it
                // creates the project and its item.
                form.okButton.PerformClick();
                form.okButton.PerformClick();
            });

            Call(mainForm, "MenuProjectWizard", mainForm, EventArgs.Empty);

            var item = AppData.CurrentProject.ProjectItems.Single();
            Assert.Equal(("Wizard", "First", "http://127.0.0.1/first"), (AppData.CurrentProject.Name, item.Name, item.Url));
            // The post action opened the item in a tab beside the list.
            Assert.Contains(Field<TabControl>(mainForm, "mainTabControl").TabPages.Cast<TabPage>(), x => x.Text.Contains("First"));
        }

        [Fact]
        public void OpenAndRecentAndReloadReadTheFile()
        {
            var first = WriteProject("First");
            var second = WriteProject("Second");
            var mainForm = ShowMainForm();

            // This is the path a project file takes when it is given as a program argument, called
            // directly with the file path.
            Call(mainForm, "OpenProjectFileArgument", first);
            Assert.Equal("First", AppData.CurrentProject.Name);
            Call(mainForm, "OpenProjectFileArgument", second);
            // The most recently opened file is placed first. Opening First and then Second gives
            // [Second, First].
            Assert.Equal(new[] { second, first }, AppData.ApplicationSettings.RecentProjects.Take(2));

            // The recent-file handler takes the path from the sender's Tag, so a bare menu item
            // carrying the path is enough.
            Call(mainForm, "MenuOpenRecentFile", new ToolStripMenuItem { Tag = first }, EventArgs.Empty);
            Assert.Equal("First", AppData.CurrentProject.Name);

            // The file on disk is changed behind the application's back. Only a real reread can
            // show the new name.
            File.WriteAllText(first, File.ReadAllText(first).Replace("<Name>First</Name>", "<Name>Changed</Name>"));
            Call(mainForm, "MenuReloadProject", mainForm, EventArgs.Empty);
            Assert.Equal("Changed", AppData.CurrentProject.Name);

            // A file that is no project shows its error and keeps the open project.
            var invalid = Path.Combine(_folder, "invalid.hmpr");
            File.WriteAllText(invalid, "no project");
            // AnswerMessageBox is set up before the call that shows the message box. Its result
            // collects the message texts shown.
            var messages = AnswerMessageBox("OK");
            Call(mainForm, "OpenProjectFileArgument", invalid);
            Assert.Contains(HttpMaster.Texts.Messages.projectFileInvalid, messages);
            // A failed open leaves the reloaded project open, still under its changed name.
            Assert.Equal("Changed", AppData.CurrentProject.Name);
        }

        [Fact]
        public void SaveAndSaveAsAdvancedWriteTheFileInTheChosenEncoding()
        {
            // Besides the default item, the callback adds a second item and an execution group
            // that links the two items.
            var file = WriteProject("Saved", project =>
            {
                // Group Main runs "Missing" when "Get user" failed.
                var itemManager = new ProjectItemManager { CurrentProject = project };
                itemManager.CreateNewProjectItem();
                itemManager.ProjectItem.Name = "Missing";
                itemManager.ProjectItem.Url = itemManager.ProjectItem.DisplayUrl = "/missing";
                itemManager.SetCommonProperties(DateTime.UtcNow.Ticks, 2, true);
                project.ProjectItems.Add(itemManager.ProjectItem);
                var groups = new ProjectManager { CurrentProject = project };
                groups.AddDefaultExecutionGroup("g", "Main");
                groups.AddItemsToExecutionGroup("g", project.ProjectItems.Select(x => x.Id).ToList());
                // Condition 3 and the monitored item are set on "Missing" only. The later save of
                // the selected items checks what happens to them when "Get user" is left out.
                groups.SetExecutionGroupItemCondition("g", itemManager.ProjectItem.Id, 3);
                groups.SetExecutionGroupItemMonitoredItem("g", itemManager.ProjectItem.Id, project.ProjectItems[0].Id);
            });
            var mainForm = ShowMainForm(file);
            // The description is changed only in memory. Reading the file after the save shows
            // whether the save wrote it.
            AppData.CurrentProject.Description = "kept";

            Call(mainForm, "MenuSaveProject", mainForm, EventArgs.Empty);
            Assert.Equal("kept", ReadProject(file).Description);

            var copy = Path.Combine(_folder, "copy.hmpr");
            WhenShown<SaveProjectAsForm>(form =>
            {
                Field<TextBox>(form, "projectNameTextBox").Text = "Copy";
                Field<ComboBox>(form, "encodingComboBox").SelectedValue = "utf-16";
                // The timer is started before OK, so it is already polling when the save dialog
                // appears.
                AnswerFileDialog(copy, "Save");
                Ok(form);
            });
            Call(mainForm, "MenuSaveProjectAsAdvanced", mainForm, EventArgs.Empty);

            var bytes = File.ReadAllBytes(copy);
            // FF FE is the byte order mark of little-endian UTF-16, the byte order that
            // Encoding.Unicode decodes on the next line.
            Assert.Equal(new byte[] { 0xFF, 0xFE }, bytes.Take(2));
            Assert.Contains("encoding=\"utf-16\"", Encoding.Unicode.GetString(bytes));
            Assert.Equal(("Copy", "kept"), (ReadProject(copy).Name, ReadProject(copy).Description));
            // Save as writes a copy. The open project keeps its own name, while only the file
            // carries "Copy".
            Assert.Equal("Saved", AppData.CurrentProject.Name);

            // A copy of "Missing" alone runs it with the default condition, not monitoring an item it left out.
            var list = Field<ListView>(mainForm, "projectItemsListView");
            // Only "Missing" is selected. Every other row is deselected, so the
            // selected-items-only save has exactly one item.
            list.Items.Cast<ListViewItem>().ToList().ForEach(x => x.Selected = x.Text == "Missing");
            var sub = Path.Combine(_folder, "sub.hmpr");
            WhenShown<SaveProjectAsForm>(form =>
            {
                Field<CheckBox>(form, "saveSelectedItemsOnlyCheckBox").Checked = true;
                AnswerFileDialog(sub, "Save");
                Ok(form);
            });
            Call(mainForm, "MenuSaveProjectAsAdvanced", mainForm, EventArgs.Empty);
            var groupItem = ReadProject(sub).ExecutionGroups.Single().ExecutionItems.Single();
            // With its monitored item left out of the copy, the group entry falls back to
            // condition 0 and no monitored item.
            Assert.Equal((0, null), (groupItem.Condition, groupItem.MonitoredItem));
            // The open project is untouched: "Missing" is the second item of the group and still
            // has condition 3.
            Assert.Equal(3, AppData.CurrentProject.ExecutionGroups.Single().ExecutionItems[1].Condition);
        }

        [Fact]
        public void ExitAsksForTheUnsavedChangesAndCloseProjectEndsIt()
        {
            var mainForm = ShowMainForm(WriteProject("Dirty"));
            AppData.CurrentProject.IsDirty = true;

            // Cancel on the unsaved-changes question stops the close, so the window stays visible.
            var question = AnswerMessageBox("Cancel");
            mainForm.Close();
            Assert.Contains(HttpMaster.Texts.Messages.projectDirtyConfirm, question);
            Assert.True(mainForm.Visible);

            // No answers the same question for the close, declining to save, after which no
            // project is current.
            AnswerMessageBox("No");
            Call(mainForm, "MenuCloseProject", mainForm, EventArgs.Empty);
            Assert.Null(AppData.CurrentProject);
        }
        #endregion

        #region project properties
        [Fact]
        public void SplitEntryOpensItsPageAndARenamedParameterReachesTheOpenItemTab()
        {
            var mainForm = ShowMainForm(WriteProject("Props", project =>
            {
                // The list gets a second URL, so the form's URL drop-down has another entry to
                // switch to.
                project.GlobalUrlList.AddRange(new[] { project.Url, "http://localhost:1" });
                project.Validations.Add(new Validation { Id = "v1", Name = "check", Type = "bodycontains", TextValue = "ok" });
            }));
            // Opening an item tab first lets the test see a parameter rename reach a tab that is
            // already open.
            Field<ListView>(mainForm, "projectItemsListView").Items[0].Selected = true;
            Call(mainForm, "MenuEditItem", mainForm, EventArgs.Empty);
            var itemControl = Field<List<KeyValuePair<string, ProjectItemControl>>>(mainForm, "_projectItemControls").Single().Value;
            var urlTextBox = Field<TextBox>(itemControl, "itemUrlTextBox");
            // The stored URL uses the parameter id {p1}, but the item's text box shows the
            // parameter name.
            Assert.Contains("{userId}", urlTextBox.Text);

            // Starts at -1 so the assertion fails if the callback never ran. Otherwise it records
            // the page the form opened on.
            var page = -1;
            WhenShown<ProjectForm>(form =>
            {
                page = Field<TabControl>(form, "projectTabControl").SelectedIndex;
                // Choosing another global URL is a change of the form (Mono raises no TextChanged for a drop-down list's choice).
                Field<ComboBox>(form, "urlComboBox").SelectedItem = "http://localhost:1";
                Assert.True(Field<Button>(form, "okButton").Enabled);
                // Renames the parameter at index 0, userId, to "uid" through the same handler that
                // ends a label edit in the list.
                Call(form, "parametersControl_AfterLabelEditList", form, new LabelEditEventArgs(0, "uid"));
                // The user's choice of a parameter's data source is taken without the drop-down list having the focus.
                var generateType = Field<ComboBox>(form, "parameterGenerateTypeComboBox");
                generateType.SelectedValue = "list";
                // Setting SelectedValue from code does not raise the commit event, so it is raised
                // by name, as a user's choice would raise it.
                Call(generateType, "OnSelectionChangeCommitted", EventArgs.Empty);
                ((DynamicParameter)Call(form, "GetSelectedParameter")).ListValues.Add("7");
                var behavior = Field<ComboBox>(form, "parameterListBehaviorComboBox");
                // The enum is stored as its int value. The assertion below expects ListBehavior 1.
                behavior.SelectedValue = (int)GlobalValues.ParameterListBehavior.Random;
                Call(behavior, "OnSelectionChangeCommitted", EventArgs.Empty);
                // The user's choice of a validation type is taken without the drop-down list having the focus.
                Field<TabControl>(form, "projectTabControl").SelectedTab = Field<TabPage>(form, "validationsTabPage");
                // The page shows the definition of its selected validation as it opens.
                Assert.True(Field<Control>(form, "validationDefinitionGroupBox").Visible);
                Call(Field<Control>(form, "validationsControl"), "SelectItem", 0);
                var validationType = Field<ComboBox>(form, "validationTypeComboBox");
                validationType.SelectedValue = "statuscode";
                Call(validationType, "OnSelectionChangeCommitted", EventArgs.Empty);
                // Adds a second validation, which is then selected at index 1 and made a JSON
                // validation.
                Call(form, "validationsControl_AddClick", form, EventArgs.Empty);
                // So is the condition of a JSON validation.
                Call(Field<Control>(form, "validationsControl"), "SelectItem", 1);
                validationType.SelectedValue = "bodyisvalidjson";
                Call(validationType, "OnSelectionChangeCommitted", EventArgs.Empty);
                var jsonForm = Field<ComboBox>(form, "jsonValidationFormComboBox");
                jsonForm.SelectedValue = 1;
                Call(jsonForm, "OnSelectionChangeCommitted", EventArgs.Empty);
                // So are a chaining's choices of what to do when it is empty and of URL encoding.
                Field<TabControl>(form, "projectTabControl").SelectedTab = Field<TabPage>(form, "chainingsTabPage");
                Call(form, "chainingsControl_AddClick", form, EventArgs.Empty);
                Call(Field<Control>(form, "chainingsControl"), "SelectItem", 0);
                var options = Field<Control>(form, "chainingOptionsControl");
                var whenEmpty = Field<ComboBox>(options, "executionBehaviorComboBox");
                // Index 1 of the when-empty choice becomes ExecutionBehavior 1, as asserted below.
                whenEmpty.SelectedIndex = 1;
                Call(whenEmpty, "OnSelectionChangeCommitted", EventArgs.Empty);
                var urlEncode = Field<ComboBox>(Field<Control>(options, "urlEncodeControl"), "urlEncodeComboBox");
                // The index of false in the URL encoding options is chosen, so PercentEncode is
                // expected to be false.
                urlEncode.SelectedIndex = GlobalValues.UrlEncodeOptions.FindIndex(x => x == false);
                Call(urlEncode, "OnSelectionChangeCommitted", EventArgs.Empty);
                Ok(form);
            });
            Call(mainForm, "MenuProjectParameters", mainForm, EventArgs.Empty);

            // The parameters menu opens the form on page index 2.
            Assert.Equal(2, page);
            Assert.Equal("http://localhost:1", AppData.CurrentProject.Url);
            Assert.Equal("uid", AppData.CurrentProject.DynamicParameters.Single().Name);
            Assert.Equal(("list", 1), (AppData.CurrentProject.DynamicParameters.Single().GenerationType, AppData.CurrentProject.DynamicParameters.Single().ListBehavior));
            // The rename reached the open item tab without it being reopened, because the URL text
            // now shows {uid}.
            Assert.Contains("{uid}", urlTextBox.Text);
            Assert.Equal("statuscode", AppData.CurrentProject.Validations.Single(x => x.Name == "check").Type);
            Assert.Equal((1, (bool?)false), (AppData.CurrentProject.Chainings.Single().ExecutionBehavior, AppData.CurrentProject.Chainings.Single().PercentEncode));
            Assert.Equal(("bodyisvalidjson", 1), (AppData.CurrentProject.Validations.Last().Type, AppData.CurrentProject.Validations.Last().Form));
            // A validation added there is in the open item's validation designer list.
            Assert.Equal(2, ((System.Collections.IList)Field<DataGridViewComboBoxColumn>(itemControl, "validationColumn").DataSource).Count);
            // Accepting changes in the form marks the project as needing a save.
            Assert.True(AppData.CurrentProject.IsDirty);
        }

        /// <summary>
        /// Every kind of property goes through the form (its pages filled from the project and read
        /// back by OK) and the project file, and comes back the same.
        /// </summary>
        [Fact]
        public void ProjectRoundTripKeepsEveryPropertyKindThroughTheForm()
        {
            // One property of each kind is set: parameters of each data source, validations of
            // several types, a chaining, authentication, OAuth data, a certificate and the
            // connection options.
            var file = WriteProject("Round", project =>
            {
                project.QueryString = "a=1";
                project.Headers.Add(new Header { Id = "h1", Name = "X-Demo", Value = "hello" });
                project.DynamicParameters.Add(new DynamicParameter { Id = "p2", Name = "colors", GenerationType = "list", DataType = "text", ListValues = { "red", "blue" }, ListBehavior = 1 });
                project.DynamicParameters.Add(new DynamicParameter { Id = "p3", Name = "count", GenerationType = "increment", DataType = "number", NumberType = "10", DecimalSymbol = ",", MinimumValue = "1.5", MaximumValue = "3", Increment = "0.5" });
                // The dates are written with the invariant culture, so the stored text does not
                // depend on the machine's culture.
                project.DynamicParameters.Add(new DynamicParameter { Id = "p4", Name = "day", GenerationType = "random", DataType = "date", DateFormat = "yyyy-MM-dd", MinimumValue = new DateTime(2024, 1, 1).ToString(System.Globalization.CultureInfo.InvariantCulture), MaximumValue = new DateTime(2024, 2, 1).ToString(System.Globalization.CultureInfo.InvariantCulture) });
                project.DynamicParameters.Add(new DynamicParameter { Id = "p5", Name = "file", GenerationType = "file", DataType = "text", Filename = "in.json", FileEncoding = "utf-8", JsonPathExpression = "$.a" });
                project.Validations.Add(new Validation { Id = "v1", Name = "codes", Type = "statuscode", HttpErrorCodes = { 200, 204 } });
                project.Validations.Add(new Validation { Id = "v2", Name = "size", Type = "bodysize", MinimumSize = "1", MaximumSize = "1000" });
                project.Validations.Add(new Validation { Id = "v3", Name = "schema", Type = "bodyisvalidjson", Form = 3, TextValue = "{\"type\":\"object\"}" });
                project.Validations.Add(new Validation { Id = "v4", Name = "header", Type = "headervalue", ListItemName = "X-Id", TextValue = "7", MatchCase = true });
                project.Chainings.Add(new Chaining { Id = "c1", Name = "token", Type = "responsebodyjsonpath", ItemName = "$.token", DefaultValue = "none" });
                project.UseAuthentication = true;
                project.AuthenticationData.AuthenticationCredentials = "Network";
                // The password is stored encrypted. The last assertion decrypts it from the
                // execution data to show it came through intact.
                project.AuthenticationData.SpecifiedCredentials.Add(new Credentials { Username = "alice", Password = EncryptionUtils.Encrypt("s3cret"), Domain = string.Empty });
                project.AuthorizationDataEnabled = true;
                project.AuthorizationUrl = "http://auth/authorize";
                project.AuthorizationRedirectUrl = "http://auth/cb";
                project.AuthorizationClientId = "client1";
                project.AuthorizationClientSecret = EncryptionUtils.Encrypt("secret1");
                project.AuthorizationExchangeUrl = "http://auth/token";
                project.AuthorizationUsePkce = true;
                project.Certificates.Add(new Certificate { Id = "k1", Name = "client", Filename = "client.pfx", Password = EncryptionUtils.Encrypt("pfx") });
                project.HttpProtocol = "2.0";
                project.MonitorData = false;
                project.KeepAlive = false;
                project.Timeout = 45;
                project.ExecutionDelay = 1.5;
            });
            // The file is read back and serialized again to form the baseline. Both sides of the
            // comparison then come from the same serializer.
            var loaded = ReadProject(file);
            var baseline = Path.Combine(_folder, "baseline.hmpr");
            Assert.Equal(string.Empty, new ProjectSerializer { CurrentProject = loaded }.SerializeProject(baseline, false));
            var before = File.ReadAllText(baseline);

            // The form is used directly with the loaded project, without the main window, so OK
            // writes straight into that project.
            using (var form = new ProjectForm { ClonedProject = loaded, ProjectItems = loaded.ProjectItems })
            {
                // The pages are filled before the form is shown, and OK then reads them all back
                // into the project.
                form.FillUiFromData();
                form.Show();
                Application.DoEvents();
                Ok(form);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // Nothing was edited, so none of the change flags may be set after OK.
                Assert.False(form.ProjectManager.ParametersChanged || form.ProjectManager.HeadersChanged || form.ProjectManager.CertificatesChanged);
            }

            var again = Path.Combine(_folder, "again.hmpr");
            Assert.Equal(string.Empty, new ProjectSerializer { CurrentProject = loaded }.SerializeProject(again, false));
            // The form adds the values as shown (the Display fields) and new change data.
            List<string> Stable(string text) => System.Text.RegularExpressions.Regex.Replace(text, "<(\\w+Display)>.*?</\\1>|<\\w+Display />", string.Empty, System.Text.RegularExpressions.RegexOptions.Singleline)
                .Split('\n').Select(x => x.Trim()).Where(x => x.Length > 0 && !System.Text.RegularExpressions.Regex.IsMatch(x, "^<(ChangeDate|CreateDate|Id)>")).ToList();
            Assert.Equal(Stable(before), Stable(File.ReadAllText(again)));
            // The authentication password reached the data used for execution and decrypts to the
            // original text.
            Assert.Equal("s3cret", EncryptionUtils.Decrypt(loaded.ExecutionAuthenticationData.AuthenticationPassword));
        }

        [Fact]
        public void DynamicDataNamesMustBeWordsAndUniqueAndUsedOnesStay()
        {
            var project = ReadProject(WriteProject("Names"));
            using var form = new ProjectForm { ClonedProject = project, ProjectItems = project.ProjectItems };
            form.FillUiFromData();
            form.Show();
            Application.DoEvents();

            // A new parameter gets the default name "parameter" and becomes the second entry,
            // index 1.
            Call(form, "AddDynamicData", GlobalValues.DynamicDataTypeEnum.Parameter);
            Assert.Equal("parameter", project.DynamicParameters.Last().Name);
            var messages = AnswerMessageBox("OK");
            // A name with a space is refused: the edit is cancelled, the name stays and a message
            // is shown.
            var rename = new LabelEditEventArgs(1, "user id");
            Call(form, "AfterLabelEdit", GlobalValues.DynamicDataTypeEnum.Parameter, rename);
            Assert.True(rename.CancelEdit);
            Assert.Equal("parameter", project.DynamicParameters.Last().Name);
            Assert.NotEmpty(messages);

            AnswerMessageBox("OK");
            // "USERID" differs from the existing userId only in case, and it is refused too.
            rename = new LabelEditEventArgs(1, "USERID");
            Call(form, "AfterLabelEdit", GlobalValues.DynamicDataTypeEnum.Parameter, rename);
            Assert.True(rename.CancelEdit);

            // userId is in the item's URL, so it is not deleted.
            Field<TabControl>(form, "projectTabControl").SelectedIndex = 2;
            Application.DoEvents();
            // After the refused names, the user's choices of data source and data type are taken.
            Field<HttpMaster.Windows.Controls.ListValuesControl>(form, "parametersControl").SelectItem(1);
            var source = Field<ComboBox>(form, "parameterGenerateTypeComboBox");
            source.SelectedValue = "increment";
            Call(source, "OnSelectionChangeCommitted", EventArgs.Empty);
            var dataType = Field<ComboBox>(Field<Control>(form, "parameterIncreasingValuesDataTypeControl"), "dynamicParameterDataTypeComboBox");
            dataType.SelectedValue = "date";
            Call(dataType, "OnSelectionChangeCommitted", EventArgs.Empty);
            Assert.Equal("date", project.DynamicParameters.Last().DataType);
            // Switching the source to file brings up the encoding and extraction options used
            // next.
            source.SelectedValue = "file";
            Call(source, "OnSelectionChangeCommitted", EventArgs.Empty);
            var encoding = Field<ComboBox>(form, "parameterFileEncodingComboBox");
            encoding.SelectedValue = "utf-16";
            Call(encoding, "OnSelectionChangeCommitted", EventArgs.Empty);
            var obtain = Field<ComboBox>(form, "parameterExtractFileOptionsCombobBox");
            // With this extraction option, the expression text box becomes visible, as asserted
            // below.
            obtain.SelectedValue = 3;
            Call(obtain, "OnSelectionChangeCommitted", EventArgs.Empty);
            Assert.Equal("utf-16", project.DynamicParameters.Last().FileEncoding);
            Assert.True(Field<Control>(form, "parameterExpressionFileTextBox").Visible);
            // Index 0 is userId, which the item URL uses.
            Field<HttpMaster.Windows.Controls.ListValuesControl>(form, "parametersControl").SelectItem(0);
            messages = AnswerMessageBox("OK");
            // The delete is refused with a message naming the item that uses the parameter, so
            // both parameters remain.
            Call(form, "DeleteDynamicData", GlobalValues.DynamicDataTypeEnum.Parameter);
            Assert.Equal(2, project.DynamicParameters.Count);
            Assert.Contains(messages, x => x.Contains("Get user"));
            // Called with true, this removes the parameters no item uses, which leaves userId.
            Call(form, "HandleUnusedDynamicData", GlobalValues.DynamicDataTypeEnum.Parameter, true);
            Assert.Equal("userId", project.DynamicParameters.Single().Name);
        }
        #endregion

        #region OpenAPI import
        /// <summary>
        /// Four operations on three paths. One has a JSON request body with a default value, one
        /// has a path parameter and one has two query parameters. Only listPets and addPet have a
        /// summary.
        /// </summary>
        private const string OpenApiJson = @"{ ""openapi"": ""3.0.1"", ""info"": { ""title"": ""Pets"", ""version"": ""1"" },
  ""servers"": [ { ""url"": ""http://127.0.0.1:9/api"" } ],
  ""paths"": {
    ""/pets"": { ""get"": { ""operationId"": ""listPets"", ""summary"": ""List pets"" },
                ""post"": { ""operationId"": ""addPet"", ""summary"": ""Add pet"",
                  ""requestBody"": { ""content"": { ""application/json"": { ""schema"": { ""type"": ""object"", ""properties"": { ""name"": { ""type"": ""string"", ""default"": ""rex"" } } } } } } } },
    ""/pets/{id}"": { ""get"": { ""operationId"": ""getPet"",
                ""parameters"": [ { ""name"": ""id"", ""in"": ""path"", ""required"": true, ""schema"": { ""type"": ""integer"" } } ] } },
    ""/stores"": { ""get"": { ""operationId"": ""listStores"",
                ""parameters"": [ { ""name"": ""city"", ""in"": ""query"", ""schema"": { ""type"": ""string"" } }, { ""name"": ""open"", ""in"": ""query"", ""schema"": { ""type"": ""boolean"" } } ] } } } }";

        /// <summary>
        /// Keeps listPets with a new summary and adds listOwners and a deleteOwners operation
        /// without a summary. It lists no servers, and getPet and listStores are absent.
        /// </summary>
        private const string OpenApiYaml = @"openapi: 3.0.1
info:
  title: Pets
  version: '2'
paths:
  /pets:
    get:
      operationId: listPets
      summary: List all pets
  /owners:
    get:
      operationId: listOwners
      summary: List owners
    delete:
      operationId: deleteOwners
";

        /// <summary>
        /// Runs the create or update import for source. When renamedOperationId is given, the first
        /// OK is expected to be refused, and that operation's row is renamed before OK is pressed
        /// again.
        /// </summary>
        private void Import(MainForm mainForm, GlobalValues.SwaggerProjectActionEnum action, string source, string renamedOperationId = null)
        {
            WhenShown<ImportSwaggerForm>(form =>
            {
                // On update the source box starts with the project's saved source. On create it
                // starts empty.
                Assert.Equal(action == GlobalValues.SwaggerProjectActionEnum.Update ? AppData.CurrentProject.SwaggerSource : string.Empty, form.Source);
                form.Source = source;
                // Operations the project has already are chosen too, so they are updated.
                Field<CheckBox>(form, "selectExistingCheckBox").Checked = true;
                Call(form, "parseButton_Click", form, EventArgs.Empty);
                if (renamedOperationId != null)
                {
                    // A new item named as an item it does not update is refused until it is renamed.
                    var messages = AnswerMessageBox("OK");
                    Ok(form);
                    Assert.Single(messages);
                    // Column 3 of the list holds the operation id, which picks out the row that
                    // needs a new name.
                    var row = Field<ListView>(form, "itemsListView").Items.Cast<ListViewItem>().Single(x => x.SubItems[3].Text == renamedOperationId);
                    Assert.True(row.Checked);
                    // The rename handler gets a null sender, so it works from the event arguments
                    // alone.
                    Call(form, "itemsListView_AfterLabelEdit", null, new LabelEditEventArgs(row.Index, "Renamed"));
                }
                // The second OK, after the rename, is accepted and runs the import.
                Ok(form);
            });
            Call(mainForm, action == GlobalValues.SwaggerProjectActionEnum.Create ? "MenuNewProjectSwagger" : "MenuUpdateProjectSwagger", mainForm, EventArgs.Empty);
        }

        [Fact]
        public void ImportMakesAProjectFromJsonAndUpdatesItFromYaml()
        {
            var json = Path.Combine(_folder, "pets.json");
            File.WriteAllText(json, OpenApiJson);
            var yaml = Path.Combine(_folder, "pets.yaml");
            File.WriteAllText(yaml, OpenApiYaml);
            var mainForm = ShowMainForm();

            Import(mainForm, GlobalValues.SwaggerProjectActionEnum.Create, json);

            var project = AppData.CurrentProject;
            Assert.Equal(("Pets", "http://127.0.0.1:9/api", json), (project.Name, project.Url, project.SwaggerSource));
            // A summary becomes the item name. Operations without one get "item", then "item_1",
            // and so on. Query parameters are appended to the URL as {name} placeholders.
            Assert.Equal(new[] { "List pets|GET|/pets|listPets", "Add pet|POST|/pets|addPet", "item|GET|/pets/{id}|getPet", "item_1|GET|/stores?city={city}&open={open}|listStores" },
                project.ProjectItems.Select(x => string.Join("|", x.Name, x.Method, x.Url, x.OperationId)));
            var post = project.ProjectItems.Single(x => x.OperationId == "addPet");
            Assert.Equal("application/json", post.ContentType);
            Assert.Contains("rex", post.RequestBody);
            // Items are numbered for execution in the order of the document, 1 to 4.
            Assert.Equal(new[] { 1, 2, 3, 4 }, project.ProjectItems.Select(x => x.ExecutionOrder));
            Assert.Equal(4, Field<ListView>(mainForm, "projectItemsListView").Items.Count);

            Import(mainForm, GlobalValues.SwaggerProjectActionEnum.Update, yaml, "deleteOwners");

            // listPets is the same operation and is updated in place; listOwners and deleteOwners
            // are added after the existing items, though deleteOwners has the default name of an
            // item with another operation id.
            Assert.Same(project, AppData.CurrentProject);
            // Six items: the four first imported, with listPets updated in place, plus listOwners
            // and deleteOwners.
            Assert.Equal(6, project.ProjectItems.Count);
            Assert.Equal("List all pets", project.ProjectItems.Single(x => x.OperationId == "listPets").Name);
            Assert.True(project.ProjectItems.Single(x => x.OperationId == "listOwners").ExecutionOrder > 4);
            // Items whose operations the YAML no longer has are kept unchanged.
            Assert.Equal(new[] { "GET|/pets/{id}", "GET|/stores?city={city}&open={open}", "DELETE|/owners" }, new[] { "getPet", "listStores", "deleteOwners" }.Select(id => project.ProjectItems.Single(x => x.OperationId == id)).Select(x => x.Method + "|" + x.Url));
            Assert.Equal(yaml, project.SwaggerSource);

            // Updated again, deleteOwners updates its item in place, and its name from the
            // document, taken by another item, is refused again.
            Import(mainForm, GlobalValues.SwaggerProjectActionEnum.Update, yaml, "deleteOwners");
            // Every name is still distinct after the second update, so the renamed item did not
            // take back the name "item".
            Assert.Equal(6, project.ProjectItems.Select(x => x.Name).Distinct().Count());
            Assert.True(project.IsDirty);
            // The YAML path is now the most recent entry of the remembered import sources.
            Assert.Equal(yaml, AppData.ApplicationSettings.SwaggerLocation.First());
        }
        #endregion

        #region authentication, OAuth, proxy
        [Fact]
        public void AuthenticationDataIsSentToTheServer()
        {
            var mainForm = ShowMainForm(WriteProject("Secured"));
            WhenShown<AuthenticationForm>(form =>
            {
                Field<RadioButton>(form, "networkRadioButton").Checked = true;
                form.AuthenticationUserName = "alice";
                form.AuthenticationPassword = "s3cret";
                Ok(form);
            });
            Call(mainForm, "MenuAuthenticationData", mainForm, EventArgs.Empty);

            // Credentials are required only from here on, after the dialog has stored them.
            _server.RequireAuthentication = true;
            var item = AppData.CurrentProject.ProjectItems.Single();
            item.IncludeProjectAuthentication = true;
            // Builds the request as execution does: project data first, then an empty ChainingData
            // because no earlier item ran, then the item's data, then the request data taken from
            // index 0.
            var requests = new RequestDataManager { CurrentProject = AppData.CurrentProject };
            requests.AddProjectData();
            requests.PreviousExecutionData = new ChainingData();
            requests.CurrentProjectItem = item;
            requests.AddItemData(false);
            requests.GetNextRequestData(0);
            // The request goes out as the execution window sends it, away from the window's thread.
            System.Threading.Tasks.Task.Run(() => new HttpManager { ExecutionData = requests.ExecutionData }.Execute(System.Threading.CancellationToken.None)).Wait();

            Assert.Equal(200, requests.ExecutionData.StatusCode);
            // The server records credentials as "user:password". The values are the ones typed
            // into the form.
            Assert.Equal("alice:s3cret", _server.Requests.Last().Credentials);
            // The item URL's parameter id was replaced by the parameter's value 42.
            Assert.EndsWith("/items?user=42", requests.ExecutionData.RequestData.Url);
        }

        [Fact]
        public void OAuthAccessDataIsObtainedFromTheTokenEndpointAndSetByHand()
        {
            var tokenEndpoint = new System.Net.HttpListener();
            // HttpListener prefixes must end with "/". The free port keeps the endpoint apart from
            // the TestServer.
            var tokenUrl = "http://127.0.0.1:" + TestServer.FreePort() + "/";
            tokenEndpoint.Prefixes.Add(tokenUrl);
            tokenEndpoint.Start();
            string tokenRequest = null, tokenAuthorization = null;
            // Serves exactly one request in the background. GetContext blocks until the token
            // exchange arrives.
            var served = System.Threading.Tasks.Task.Run(() =>
            {
                var context = tokenEndpoint.GetContext();
                tokenRequest = new StreamReader(context.Request.InputStream).ReadToEnd();
                tokenAuthorization = context.Request.Headers["Authorization"];
                var reply = Encoding.UTF8.GetBytes("{\"access_token\":\"AT-1\",\"refresh_token\":\"RT-1\"}");
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            });

            var mainForm = ShowMainForm(WriteProject("OAuth", project =>
            {
                project.AuthorizationDataEnabled = true;
                project.AuthorizationUrl = "http://auth/authorize";
                project.AuthorizationRedirectUrl = "http://app/cb";
                project.AuthorizationClientId = "client1";
                project.AuthorizationClientSecret = EncryptionUtils.Encrypt("secret1");
                project.AuthorizationExchangeUrl = tokenUrl;
                // With state validation on, the code address given later must carry the same state
                // as the authorization address.
                project.AuthorizationValidateState = true;
            }));
            WhenShown<ProjectForm>(form =>
            {
                // The user's choice of how the client is sent is a change that OK keeps.
                var method = Field<ComboBox>(Field<Control>(form, "authorizationDataControl"), "clientAuthenticationMethodComboBox");
                // Index 1 of the client authentication method sends the client id and secret in
                // the request body, as the assertions on the token request show.
                method.SelectedIndex = 1;
                Call(method, "OnSelectionChangeCommitted", EventArgs.Empty);
                Assert.True(Field<Button>(form, "okButton").Enabled);
                Ok(form);
            });
            Call(mainForm, "MenuProjectAuthentication", mainForm, EventArgs.Empty);
            WhenShown<AuthorizationCodeForm>(form =>
            {
                var address = Field<TextBox>(form, "authorizationAddressTextBox").Text;
                // Reads the state from the authorization address's query, so the pasted callback
                // address can echo it and pass validation.
                var state = System.Web.HttpUtility.ParseQueryString(new Uri(address).Query)["state"];
                Field<TextBox>(form, "codeTextBox").Text = "http://app/cb?code=CODE42&state=" + state;
                Ok(form);
            });
            Call(mainForm, "MenuAuthorizationCode", mainForm, EventArgs.Empty);
            // Waits at most five seconds, so a missing token request fails the assertions instead
            // of hanging the test.
            served.Wait(5000);
            tokenEndpoint.Stop();

            Assert.Contains("code=CODE42", tokenRequest);
            Assert.Contains("client_id=client1&client_secret=secret1", tokenRequest);
            // With the client sent in the body, the token request has no Authorization header.
            Assert.Null(tokenAuthorization);
            Assert.Equal(("CODE42", "AT-1", "RT-1"), (AppData.CurrentProject.AuthorizationCode, AppData.CurrentProject.AccessToken, AppData.CurrentProject.RefreshToken));

            // Setting the access token by hand replaces the token obtained from the endpoint.
            WhenShown<AuthorizationCodeSetForm>(form =>
            {
                Field<TextBox>(form, "accessTokenTextBox").Text = "AT-by-hand";
                Ok(form);
            });
            Call(mainForm, "MenuAuthorizationCodeSet", mainForm, EventArgs.Empty);
            Assert.Equal("AT-by-hand", AppData.CurrentProject.AccessToken);
        }

        [Fact]
        public void UseProxyTogglesTheProxyThatTheRequestsGet()
        {
            var mainForm = ShowMainForm(WriteProject("Proxy"));
            // The proxy points at the TestServer, so the address the proxy object gets is easy to
            // compare.
            AppData.ApplicationSettings.ProxyAddress = _server.Url;
            AppData.ApplicationSettings.ProxyEnabled = false;

            // The same handler toggles the setting. The first call turns the proxy on and checks
            // the menu item.
            Call(mainForm, "MenuUseProxy", mainForm, EventArgs.Empty);
            Assert.True(AppData.ApplicationSettings.ProxyEnabled);
            Assert.True(Field<ToolStripMenuItem>(mainForm, "useProxyMenu").Checked);
            // The proxy object is built from the current settings, so it carries the address once
            // the proxy is enabled.
            Assert.Equal(_server.Url, AppProcedures.CreateProxyObject().ProxyAddress);

            // The second call turns the proxy off again and unchecks the menu item.
            Call(mainForm, "MenuUseProxy", mainForm, EventArgs.Empty);
            Assert.False(AppData.ApplicationSettings.ProxyEnabled);
            Assert.False(Field<ToolStripMenuItem>(mainForm, "useProxyMenu").Checked);
        }
        #endregion

        #region command line wizard
        [Fact]
        public void WizardBuildsACommandThatTheRunnerRuns()
        {
            var project = WriteProject("Cli");
            var mainForm = ShowMainForm(project);
            string command = null;
            WhenShown<CommandLineWizardForm>(form =>
            {
                // project, output, result, report, authentication, proxy, options, command
                form.okButton.PerformClick();
                // The space in the folder name checks that the command quotes its paths.
                Field<TextBox>(form, "outputFolderTextBox").Text = Path.Combine(_folder, "out dir");
                form.okButton.PerformClick();
                Field<CheckBox>(form, "exportResultCheckBox").Checked = true;
                form.okButton.PerformClick();
                form.okButton.PerformClick();
                Field<RadioButton>(form, "includeAuthenticationRadioButton").Checked = true;
                // A user name with a space also has to survive quoting in the command.
                Field<TextBox>(form, "authenticationUsernameTextBox").Text = "alice smith";
                Field<TextBox>(form, "authenticationPasswordTextBox").Text = "s3cret";
                form.okButton.PerformClick();
                form.okButton.PerformClick();
                // Encrypted passwords add "encrypted_passwords:true" to the command, as asserted
                // below.
                Field<CheckBox>(form, "encryptPasswordsCheckBox").Checked = true;
                form.okButton.PerformClick();
                command = Field<TextBox>(form, "commandTextBox").Text;
                // Copying puts the command text on the clipboard, which is compared with the text
                // box below.
                Call(form, "copyButton_Click", form, EventArgs.Empty);
                form.Close();
            });
            Call(mainForm, "MenuCliOpenWizard", mainForm, EventArgs.Empty);

            // The command starts with the quoted runner path from the program's folder, followed
            // by execute: and the quoted project file.
            Assert.StartsWith("\"" + Path.Combine(Application.StartupPath, "HttpMaster.Command.exe") + "\" execute:\"" + project + "\"", command);
            Assert.Contains(" encrypted_passwords:true", command);
            Assert.Equal(command, Clipboard.GetText());

            // The command as a shell splits it: the quoted executable, then name:value arguments.
            var arguments = System.Text.RegularExpressions.Regex.Matches(command, "(?:\"[^\"]*\"|[^ \"])+").Cast<System.Text.RegularExpressions.Match>().Select(x => x.Value.Replace("\"", string.Empty)).ToList();
            // Under the test host the program's folder is the host's; the runner stands beside the tests.
            arguments[0] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HttpMaster.Command.exe");
            _server.RequireAuthentication = true;
            // The runner is started under mono, with each argument quoted again so spaces survive
            // the process command line.
            var start = new System.Diagnostics.ProcessStartInfo("mono", string.Join(" ", arguments.Select(x => "\"" + x + "\"")))
            {
                // Redirecting standard output requires UseShellExecute to be false.
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            string output;
            using (var process = System.Diagnostics.Process.Start(start))
            {
                // Output is read to the end before waiting, so a full output pipe cannot stall the
                // child process while the test waits for it.
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
            // On failure the message shows the command and the runner's output.
            Assert.True(_server.Requests.Count == 1, command + Environment.NewLine + output);

            // The recorded path is /items without its query. The credentials show the typed user
            // name and password reached the server.
            Assert.Equal(("/items", "alice smith:s3cret"), (_server.Requests.Single().Path, _server.Requests.Single().Credentials));
            // The runner wrote the export file, named after the project, and the result file into
            // the chosen folder.
            Assert.True(File.Exists(Path.Combine(_folder, "out dir", "Cli.hmex")));
            Assert.True(File.Exists(Path.Combine(_folder, "out dir", "result.txt")));
        }
        #endregion
    }
}
