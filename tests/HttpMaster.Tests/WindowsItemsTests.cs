/*
 * UI and rule tests for request items. Each test copies the sample project into its own temporary
 * folder and opens main windows on it. The windows are kept in a list so Dispose can close them
 * before the folder is deleted. The first region drives the window's handlers and fields by name
 * through the Call and Field helpers. Dialogs are answered by WhenShown or AnswerMessageBox
 * callbacks, which must be registered before the call that opens them. The second region builds
 * projects in memory and checks ProjectManager and CurlManager directly. The xUnit collection
 * keeps these tests from running in parallel with others that share the static AppData state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Windows;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Controls;
using HttpMaster.Windows.Other;
using Xunit;
using static HttpMaster.Tests.WindowsTestHelpers;

namespace HttpMaster.Tests
{
    /// <summary>
    /// Request items, the item list, display and execution groups, curl
    /// commands and the item editors' tools, through the main window's handlers on a copy of the
    /// sample project (Get items, Post token, Missing page; execution group Main). Dialogs are
    /// answered from a timer.
    /// </summary>
    [Collection("Windows")]
    public class WindowsItemsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so the GUID in "N" form (32 hex digits, no
        /// hyphens) gives each test its own folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "hm_items_" + Guid.NewGuid().ToString("N"));
        private readonly string _projectFile;
        /// <summary>
        /// Every main window opened through ShowMainForm is added here, so Dispose can close each
        /// of them.
        /// </summary>
        private readonly List<Form> _forms = new List<Form>();

        public WindowsItemsTests()
        {
            Directory.CreateDirectory(_folder);
            PrepareApplication();
            // AppData.ApplicationSettings is static and shared across tests, so this setting is
            // written for every test rather than left as an earlier test set it.
            AppData.ApplicationSettings.OpenManageExecutionGroupsWindow = false;
            _projectFile = Path.Combine(_folder, "items.hmpr");
            // The sample is read from the test output folder; File.Copy would throw if the target
            // existed, but the folder was just created and is empty.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Samples", "SampleProject.hmpr"), _projectFile);
        }

        public void Dispose()
        {
            // Forms are disposed first and their errors are kept, so the project can be cleared
            // and the folder deleted before anything is asserted.
            var errors = DisposeForms(_forms);
            AppData.CurrentProject = null;
            Directory.Delete(_folder, true);
            // The assertion runs last, so a failure here cannot skip the cleanup above.
            Assert.Empty(errors);
        }

        #region helpers
        /// <summary>
        /// Passing _forms registers the new window for disposal.
        /// </summary>
        private MainForm ShowMainForm() => WindowsTestHelpers.ShowMainForm(_projectFile, _forms);

        /// <summary>
        /// Invokes a menu handler the way a click would, with the window as sender and empty event
        /// arguments.
        /// </summary>
        private static void Menu(MainForm mainForm, string handler) => Call(mainForm, handler, mainForm, EventArgs.Empty);

        private static ListView List(MainForm mainForm) => Field<ListView>(mainForm, "projectItemsListView");

        /// <summary>
        /// Single throws on a missing name or a duplicated one, so tests that clone items look up
        /// copies by Id or by a prefix instead.
        /// </summary>
        private static ProjectItem Item(string name) => AppData.CurrentProject.ProjectItems.Single(x => x.Name == name);

        /// <summary>
        /// Leaves exactly the rows whose text is in names selected; names with no row are ignored,
        /// and every other row is deselected.
        /// </summary>
        private static void Select(MainForm mainForm, params string[] names)
        {
            var list = List(mainForm);
            list.SelectedItems.Clear();
            foreach (ListViewItem row in list.Items)
            {
                row.Selected = names.Contains(row.Text);
            }
        }

        /// <summary>
        /// Saves through the menu, then reads the file into a fresh serializer, so assertions check
        /// what reached disk rather than the objects in memory.
        /// </summary>
        private Project SaveAndReadBack(MainForm mainForm)
        {
            Menu(mainForm, "MenuSaveProject");
            var serializer = new ProjectSerializer();
            // DeserializeProject reports success with an empty string; any other text is the load
            // error.
            Assert.Equal(string.Empty, serializer.DeserializeProject(_projectFile, null));
            return serializer.CurrentProject;
        }
        #endregion

        #region jobs
        [Fact]
        public void NewItemInADisplayGroupIsAppliedFromItsTabAndClosingAllTabsKeepsTheList()
        {
            var mainForm = ShowMainForm();
            // The group is added straight to the current project, bypassing the window; the tab
            // opened next puts its new item in it, as the group's RequestItems check below shows.
            new ProjectManager { CurrentProject = AppData.CurrentProject }.AddDefaultDisplayGroup("api", "Api");

            Call(mainForm, "OpenItem", true, "api");
            // Only one editor is open at this point, so Single picks the new item's control.
            var control = Field<List<KeyValuePair<string, ProjectItemControl>>>(mainForm, "_projectItemControls").Single().Value;
            Field<TextBox>(control, "itemNameTextBox").Text = "Status";
            Field<TextBox>(control, "itemUrlTextBox").Text = "status";
            // The validation and advanced pages are pages of the item's tab control.
            var validationsPage = Field<TabPage>(control, "validationsTabPage");
            Field<AppTabControl>(control, "projectItemTabControl").SelectedTab = validationsPage;
            Assert.Same(validationsPage, Field<AppTabControl>(control, "projectItemTabControl").SelectedTab);
            Field<RadioButton>(control, "customValidationRadioButton").Checked = true;
            // The page's insert buttons open the operator and validation lists.
            var opened = new List<GlobalValues.DynamicDataTypeEnum>();
            // The handler records the list type each button asks for, so the order of the two
            // calls fixes the expected array.
            Field<AppDynamicTextBox>(control, "validationTextBox").OpenItemList += (s, e) => opened.Add(e.DynamicDataType);
            Call(control, "openOperatorListButton_ButtonClickEvent", null, EventArgs.Empty);
            Call(control, "openValidationListButton_ButtonClickEvent", null, EventArgs.Empty);
            Assert.Equal(new[] { GlobalValues.DynamicDataTypeEnum.ValidationOperator, GlobalValues.DynamicDataTypeEnum.Validation }, opened.ToArray());
            Field<TextBox>(control, "validationTextBox").Text = "{status_ok} OR {token_echoed}";
            // In the designer the rows show the validations by name, and an operator chosen there
            // comes as its shown name (as Mono's combo cell gives it).
            Call(control, "switchValidationViewButton_ButtonClickEvent", null, EventArgs.Empty);
            var grid = Field<DataGridView>(control, "validationGrid");
            // Column 1 holds the validation name and column 0 the operator; row 1 is the second
            // validation of the expression.
            Assert.Equal("token_echoed", grid[1, 1].FormattedValue);
            Field<CheckBox>(control, "includeWithCommandLine").Checked = false;
            Menu(mainForm, "MenuApplyItem");
            // The operator is chosen in the applied item's row list, taken at once and marks the item
            // changed (Apply follows with no cell left); the first row's cell, entered and left, keeps its own.
            Assert.False(control.IsDirty);
            // The grid is focused and the operator cell made current so BeginEdit can create the
            // combo editing control.
            grid.Focus();
            grid.CurrentCell = grid[0, 1];
            grid.BeginEdit(false);
            var operatorList = (ComboBox)grid.EditingControl;
            operatorList.SelectedIndex = operatorList.FindStringExact("AND");
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted in WinForms,
            // so the handler is called directly, as if the user had picked the entry.
            Call(operatorList, "OnSelectionChangeCommitted", EventArgs.Empty);
            Assert.True(control.IsDirty);
            // Entering and leaving the first row's operator cell must not give it an operator; the
            // first validation has none, so its value stays empty.
            grid.CurrentCell = grid[0, 0];
            grid.BeginEdit(false);
            grid.CurrentCell = grid[0, 1];
            Assert.Equal(string.Empty, grid[0, 0].Value);
            Menu(mainForm, "MenuApplyItem");
            Call(control, "switchValidationViewButton_ButtonClickEvent", null, EventArgs.Empty);
            Assert.Equal("{status_ok} AND {token_echoed}", Field<TextBox>(control, "validationTextBox").Text);

            var item = Item("Status");
            string Id(string name) => AppData.CurrentProject.Validations.Single(x => x.Name == name).Id;
            // The stored rule joins validation ids with "&" for AND: "{status_ok} AND
            // {token_echoed}" becomes the id of status_ok, then "&", then the id of token_echoed.
            Assert.Equal(Id("status_ok") + "&" + Id("token_echoed"), item.ValidationRule);
            // The run describes the rule as the custom expression, not as the default.
            Assert.Equal((byte)GlobalValues.ItemValidationType.Single, item.ValidationType);
            Assert.False(item.IncludeWithCommandLine);
            // The new item is the only member of the "api" group.
            Assert.Equal(new[] { item.Id }, AppData.CurrentProject.DisplayGroups.Single().RequestItems);
            Assert.Contains("Status", List(mainForm).Items.Cast<ListViewItem>().Select(x => x.Text));
            // The window menu lists the open editor tab by the item's name.
            Assert.Contains("Status", Field<ToolStripMenuItem>(mainForm, "windowMenuGroup").DropDownItems.Cast<ToolStripItem>().Select(x => x.Text));

            Select(mainForm, "Get items", "Post token");
            // Two more editors open next to the Status tab, giving four tabs together with the one
            // left after closing all.
            Menu(mainForm, "MenuEditItem");
            var tabControl = Field<AppTabControl>(mainForm, "mainTabControl");
            Assert.Equal(4, tabControl.TabCount);
            Call(tabControl, "MenuCloseAllTabs", null, EventArgs.Empty);
            Assert.Equal(1, tabControl.TabCount);
            // The URL typed before Apply survives closing every editor and a save and reload.
            Assert.Equal("status", SaveAndReadBack(mainForm).ProjectItems.Single(x => x.Name == "Status").Url);
        }

        [Fact]
        public void DuplicateRenameToggleAndDeleteChangeTheItemsAndAnEmptyNameIsRefused()
        {
            var mainForm = ShowMainForm();
            Select(mainForm, "Get items");
            Menu(mainForm, "MenuCloneItem");
            // The clone's name starts with the source name but differs from it, which is how the
            // copy is found.
            var copy = AppData.CurrentProject.ProjectItems.Single(x => x.Name != "Get items" && x.Name.StartsWith("Get items", StringComparison.Ordinal));

            var list = List(mainForm);
            // Each row's Tag holds the item's Id, so the row is matched by Id, not by text.
            var row = list.Items.Cast<ListViewItem>().Single(x => x.Tag.ToString() == copy.Id);
            var messages = new List<string>();
            // The answer is registered before the handler runs, and messages collects the text of
            // every box shown.
            AnswerMessageBox("OK", messages);
            // A whitespace-only label is refused with exactly one message, and the name is kept.
            Call(mainForm, "projectItemsListView_AfterLabelEdit", list, new LabelEditEventArgs(row.Index, " "));
            Assert.Single(messages);
            Call(mainForm, "projectItemsListView_AfterLabelEdit", list, new LabelEditEventArgs(row.Index, "Copied items"));
            Assert.Equal("Copied items", copy.Name);

            // With display groups shown, toggling two items of the default group keeps every row and
            // the selection.
            var projectManager = new ProjectManager { CurrentProject = AppData.CurrentProject };
            projectManager.AddDefaultDisplayGroup("a", "Group A");
            projectManager.AddItemsToDisplayGroup("a", new List<string> { Item("Get items").Id, copy.Id });
            // The list is rebuilt so it shows display groups before the toggle; DoEvents lets
            // pending window messages run first.
            Call(mainForm, "RefreshItemList", false, false);
            Application.DoEvents();
            Select(mainForm, "Post token", "Missing page");
            Menu(mainForm, "MenuToggleActiveStatus");
            Assert.True(Item("Missing page").IgnoreExecution && Item("Post token").IgnoreExecution);
            // Four rows remain: the three sample items plus the clone.
            Assert.Equal(4, list.Items.Count);
            Assert.Equal(2, list.SelectedItems.Count);

            Application.DoEvents();
            // Both rows of Group A go, the focus on the second as after a click.
            Select(mainForm, "Copied items", "Get items");
            // The focused row is the second one selected, as after a click on it; both rows must
            // still be deleted.
            list.SelectedItems[1].Focused = true;
            // Confirms the delete question that MenuDeleteItem asks.
            AnswerMessageBox("Yes");
            Menu(mainForm, "MenuDeleteItem");
            Assert.DoesNotContain(AppData.CurrentProject.ProjectItems, x => x.Id == copy.Id || x.Name == "Get items");
            // Only Post token and Missing page remain.
            Assert.Equal(2, list.Items.Count);
            // The toggled state of Missing page is written by the save and read back.
            Assert.True(SaveAndReadBack(mainForm).ProjectItems.Single(x => x.Name == "Missing page").IgnoreExecution);
        }

        [Fact]
        public void FindSelectsTheItemsWhoseNameOrUrlHoldsTheText()
        {
            var mainForm = ShowMainForm();
            // The find dialog is modal, so the search runs from this callback, which also closes
            // the dialog so Menu can return.
            WhenShown<FindRequestItemsForm>(form =>
            {
                Field<ComboBox>(form, "findComboBox").Text = "miss";
                Call(form, "findButton_ButtonClickEvent", null, EventArgs.Empty);
                form.Close();
            });
            Menu(mainForm, "MenuFindItems");

            // Matching ignores case: "miss" selects Missing page, and no other item matches.
            Assert.Equal(new[] { "Missing page" }, List(mainForm).SelectedItems.Cast<ListViewItem>().Select(x => x.Text));
            // The new search term is stored first among the remembered searches.
            Assert.Equal("miss", AppData.ApplicationSettings.RequestItemSearches.First());
        }

        [Fact]
        public void SelectByMethodAndAHiddenColumn()
        {
            var mainForm = ShowMainForm();
            Call(mainForm, "SelectAllRequestItems", "GET");
            // Both GET items are selected; names are sorted before comparing so the order of the
            // selection does not matter.
            Assert.Equal(new[] { "Get items", "Missing page" }, List(mainForm).SelectedItems.Cast<ListViewItem>().Select(x => x.Text).OrderBy(x => x));

            var urlColumn = List(mainForm).Columns.Cast<AppColumnHeader>().Single(x => (string)x.Tag == "url");
            // The menu item's Tag names the column to toggle; the url column starts shown, so the
            // toggle hides it and sets its width to 0.
            Call(mainForm, "ColumnVisibilityChanged", new AppToolStripMenuItem { Tag = "url" }, EventArgs.Empty);
            Assert.Equal(0, urlColumn.Width);

            // Opened again at a start, the remembered selection of the eighteenth row comes back.
            var projectManager = new ProjectManager { CurrentProject = AppData.CurrentProject };
            var itemManager = new ProjectItemManager { CurrentProject = AppData.CurrentProject };
            // Fifteen clones bring the project to eighteen items; Clone is given all current names
            // so each copy gets a name not yet used.
            for (var i = 0; i < 15; i++)
            {
                itemManager.Clone(Item("Get items"), AppData.CurrentProject.ProjectItems.Select(x => x.Name).ToList());
                // After the loop, itemManager.ProjectItem is the last clone, which is the
                // eighteenth row.
                projectManager.AddRequestItemToProject(itemManager.ProjectItem);
            }
            AppData.ApplicationSettings.SelectLastRequestItem = true;
            // The selection is stored under the project's Id, which a window opened later reads
            // back because SelectLastRequestItem is on.
            new SettingsManager().SetSelectedItems(AppData.ApplicationSettings, AppData.CurrentProject.Id, new List<string> { itemManager.ProjectItem.Id });
            // Saving first lets the second window load the clones from the file.
            Menu(mainForm, "MenuSaveProject");
            var startedAgain = ShowMainForm();
            // The second window, opened on the same file, starts with only the remembered row
            // selected.
            Assert.Equal(itemManager.ProjectItem.Id, List(startedAgain).SelectedItems.Cast<ListViewItem>().Single().Tag);
        }

        [Fact]
        public void CountOrderCompactAndAlign()
        {
            var mainForm = ShowMainForm();
            Item("Get items").ExecutionOrder = 5;
            Item("Post token").ExecutionOrder = 9;
            Item("Missing page").ExecutionOrder = 7;
            AnswerMessageBox("Yes");
            // Orders 5, 9 and 7 become 1, 3 and 2: the gaps are closed, and the relative order Get
            // items < Missing page < Post token is kept.
            Menu(mainForm, "MenuCompactExecutionOrder");
            Assert.Equal(new[] { 1, 3, 2 }, new[] { "Get items", "Post token", "Missing page" }.Select(x => Item(x).ExecutionOrder));

            Select(mainForm, "Get items");
            // A step of 1 moves the selected item one place later: Get items (1) swaps with
            // Missing page (2), and Post token stays at 3.
            Call(mainForm, "ChangeSelectedItemExecutionOrder", 1);
            Assert.Equal(new[] { 2, 3, 1 }, new[] { "Get items", "Post token", "Missing page" }.Select(x => Item(x).ExecutionOrder));

            WhenShown<ChangeExecutionCountForm>(form =>
            {
                // Manual mode lets the typed count be applied to the selected item, Get items.
                Field<RadioButton>(form, "manualRadioButton").Checked = true;
                Field<TextBox>(form, "executionCountTextBox").Text = "4";
                Call(form, "OkClick");
            });
            Menu(mainForm, "MenuChangeExecutionCount");
            Assert.Equal(4, Item("Get items").ExecutionCount);

            // align: the list's order (by name) becomes the execution order
            AnswerMessageBox("Yes");
            // By name the list reads Get items, Missing page, Post token, so they get 1, 2 and 3,
            // which is 1, 3, 2 in the order checked.
            Menu(mainForm, "MenuAlignExecutionOrder");
            Assert.Equal(new[] { 1, 3, 2 }, new[] { "Get items", "Post token", "Missing page" }.Select(x => Item(x).ExecutionOrder));

            // manage order dialog: the last row moved up takes the place before it
            Select(mainForm, "Post token");
            WhenShown<ManageExecutionOrderForm>(form =>
            {
                Call(form, "moveUpButton_ButtonClickEvent", form, EventArgs.Empty);
                Call(form, "OkClick");
            });
            Menu(mainForm, "MenuManageExecutionOrder");
            // Post token, at 3, swaps with Missing page at 2.
            Assert.Equal(new[] { 1, 2, 3 }, new[] { "Get items", "Post token", "Missing page" }.Select(x => Item(x).ExecutionOrder));
        }

        [Fact]
        public void ItemsMoveBetweenDisplayGroupsAndTheGroupIsKept()
        {
            var mainForm = ShowMainForm();
            WhenShown<CreateGroupForm>(form =>
            {
                // Typing a name that does not exist yet makes the dialog create a new display
                // group with that name.
                Field<ComboBox>(form, "groupComboBox").Text = "Errors";
                Call(form, "OkClick");
            });
            Select(mainForm, "Missing page", "Get items");
            Menu(mainForm, "MenuAddItemsToDisplayGroup");
            // The Main display group is added to the project directly, so the manage dialog can
            // offer it as a target.
            new ProjectManager { CurrentProject = AppData.CurrentProject }.AddDefaultDisplayGroup("main", "Main");

            WhenShown<ManageDisplayGroupItemsForm>(form =>
            {
                var rows = Field<ListView>(form, "itemsListView");
                // Moving Get items to Main takes it out of Errors, because an item belongs to only
                // one display group.
                rows.Items.Cast<ListViewItem>().Single(x => x.Text == "Get items").Selected = true;
                var groups = Field<ComboBox>(form, "groupComboBox");
                groups.SelectedItem = groups.Items.Cast<BasicItem>().Single(x => x.Name == "Main");
                Call(form, "OkClick");
            });
            Select(mainForm, "Get items");
            Menu(mainForm, "MenuManageDisplayGroupItems");
            var projectManager = new ProjectManager { CurrentProject = AppData.CurrentProject };
            // Two groups with no items, which the delete-unused button below should remove.
            projectManager.AddDefaultDisplayGroup("spare", "Spare");
            projectManager.AddDefaultDisplayGroup("spare2", "Spare 2");
            WhenShown<ManageDisplayGroupsForm>(form =>
            {
                Call(form, "displayGroupsControl_DeleteUnusedClick", null, EventArgs.Empty);
                Call(form, "OkClick");
            });
            Call(mainForm, "ManageDisplayGroups", false);

            var saved = SaveAndReadBack(mainForm);
            // Only the groups that still hold items survive the delete and the save.
            Assert.Equal(new[] { "Errors", "Main" }, saved.DisplayGroups.Select(x => x.Name).OrderBy(x => x));
            Assert.Equal(new[] { Item("Missing page").Id }, saved.DisplayGroups.Single(x => x.Name == "Errors").RequestItems);
            Assert.Equal(new[] { Item("Get items").Id }, saved.DisplayGroups.Single(x => x.Name == "Main").RequestItems);
            // The list view's groups follow the saved display groups.
            Assert.Equal(new[] { "Errors", "Main" }, List(mainForm).Groups.Cast<ListViewGroup>().Select(x => x.Header).OrderBy(x => x));
        }

        [Fact]
        public void ExecutionGroupWithAConditionNeedsItsMonitoredItem()
        {
            var mainForm = ShowMainForm();
            WhenShown<CreateGroupForm>(form =>
            {
                Field<ComboBox>(form, "groupComboBox").Text = "Flow";
                Call(form, "OkClick");
            });
            Select(mainForm, "Post token", "Missing page");
            Menu(mainForm, "MenuAddItemsToExecutionGroup");
            var flowItems = AppData.CurrentProject.ExecutionGroups.Single(x => x.Name == "Flow").ExecutionItems;
            // The new Flow execution group holds both selected items.
            Assert.Equal(2, flowItems.Count);

            var messages = new List<string>();
            var addEnabledWithoutGroup = true;
            WhenShown<ManageExecutionGroupsForm>(form =>
            {
                var groups = Field<ListValuesControl>(form, "executionGroupsControl");
                groups.SelectItem(groups.Items.Cast<ListViewItem>().Single(x => x.Text == "Flow").Index);
                // The second item in Flow gets condition 2, which needs a monitored item.
                Field<ListView>(form, "requestItemListView").Items[1].Selected = true;
                Field<ComboBox>(form, "conditionComboBox").SelectedValue = 2;
                AnswerMessageBox("OK", messages);
                // With no monitored item chosen, OK is refused with one message and the dialog
                // stays open.
                Call(form, "OkClick");
                // The first item in the group becomes the item the second one watches.
                Field<ComboBox>(form, "monitoredItemComboBox").SelectedIndex = 0;
                // A click beside the groups leaves none selected: Add items must not act on the
                // group shown before (it failed with NullReferenceException).
                groups.SelectedItem.Selected = false;
                Call(form, "executionGroupsControl_SelectedIndexChangedList", groups, EventArgs.Empty);
                // The toolbar state is read right after the selection change, while no group is
                // selected.
                addEnabledWithoutGroup = Field<ToolStrip>(form, "itemsToolStrip").Enabled;
                Call(form, "OkClick");
            });
            // The handler returns true when the dialog is accepted.
            Assert.True((bool)Call(mainForm, "MenuManageExecutionGroups"));
            Assert.False(addEnabledWithoutGroup);

            Assert.Single(messages);
            var saved = SaveAndReadBack(mainForm).ExecutionGroups.Single(x => x.Name == "Flow").ExecutionItems;
            // The saved group keeps the condition on its second item and points it at the first
            // item's Id.
            Assert.Equal(2, saved[1].Condition);
            Assert.Equal(saved[0].Id, saved[1].MonitoredItem);
            var membership = (List<BasicItem>)Call(mainForm, "GetExecutionGroupMembership", Item("Post token").Id);
            // Post token belongs to both Flow and the sample's Main execution group, listed in
            // that order.
            Assert.Equal(new[] { "Flow", "Main" }, membership.Select(x => x.Name));
        }

        [Fact]
        public void UrlsTurnAbsoluteAndRelativeAndTheGlobalUrlListIsKept()
        {
            var mainForm = ShowMainForm();
            Select(mainForm, "Get items");
            // false converts to absolute by joining the project URL with the item's relative URL
            // "items".
            Call(mainForm, "ConvertUrl", false);
            Assert.Equal("http://127.0.0.1:5000/items", Item("Get items").DisplayUrl);

            // An absolute URL that begins with a chaining name is left as it is.
            Item("Missing page").DisplayUrl = Item("Missing page").Url = "{token}/missing";
            Item("Missing page").UrlOption = "absolute";
            Select(mainForm, "Get items", "Missing page");
            AppData.CurrentProject.Url = string.Empty;
            // With no project URL, no global URL can be recommended for a URL that starts with a
            // chaining name, so the result is null.
            Assert.Null(new ProjectManager { CurrentProject = AppData.CurrentProject }.GetRecommendedGlobalUrl(new[] { Item("Missing page").Id }));
            AppData.CurrentProject.Url = "http://127.0.0.1:5000";
            // The URL dialog is accepted with what it shows, after the project URL was restored
            // above.
            WhenShown<UrlForm>(form => Call(form, "OkClick"));
            Call(mainForm, "ConvertUrl", true);
            Assert.Equal("relative", Item("Get items").UrlOption);
            Assert.Equal("items", Item("Get items").DisplayUrl);
            // The Missing page URL, which starts with a chaining name, keeps its option and text
            // through the conversion to relative.
            Assert.Equal(new[] { "absolute", "{token}/missing" }, new[] { Item("Missing page").UrlOption, Item("Missing page").DisplayUrl });

            WhenShown<ManageListForm>(form =>
            {
                // The list is given a blank line and a trailing space to check how lines are
                // cleaned before they are stored.
                Field<TextBox>(form, "listValuesTextBox").Lines = new[] { "http://127.0.0.1:5000", " ", "http://localhost:5000 " };
                Call(form, "OkClick");
            });
            Call(mainForm, "OpenGlobalUrlListForm");
            // The blank line is dropped and the trailing space trimmed before the list is saved.
            Assert.Equal(new[] { "http://127.0.0.1:5000", "http://localhost:5000" }, SaveAndReadBack(mainForm).GlobalUrlList);
        }

        [Fact]
        public void CurlFormListsTheSelectedItemsAndPreparesTheirCommands()
        {
            var mainForm = ShowMainForm();
            var names = new List<string>();
            WhenShown<CurlForm>(form =>
            {
                // The combo box is read inside the callback, while the dialog is still open.
                names.AddRange(Field<ThemedToolStripComboBox>(form, "requestItemComboBox").ComboBoxControl.Items.Cast<string>());
                form.Close();
            });
            Select(mainForm, "Get items", "Post token");
            Menu(mainForm, "MenuCreateCurlSelected");
            // The first entry covers all the listed items, and the two selected items follow it.
            Assert.Equal(new[] { "(All request items)", "Get items", "Post token" }, names);

            // With the extension setting on, the command starts with "curl.exe"; the rule test
            // below turns it off and expects "curl".
            AppData.ApplicationSettings.CurlAppendExtension = true;
            var curlManager = new CurlManager();
            AppProcedures.PrepareCurlOptions(curlManager);
            // Commands are built from a copy of the project, not from the open one.
            curlManager.ExecutingProject = AppProcedures.CloneProject(AppData.CurrentProject);
            Assert.Equal("curl.exe http://127.0.0.1:5000/items -H \"Accept-Encoding: gzip, deflate\" -L", curlManager.CreateCurlCommand(Item("Get items").Id, 0));
        }

        [Fact]
        public void ItemEditorEncodesItsUrlAndBuildsABodyFromKeyValueRows()
        {
            var mainForm = ShowMainForm();
            Select(mainForm, "Post token");
            Menu(mainForm, "MenuEditItem");
            var control = Field<List<KeyValuePair<string, ProjectItemControl>>>(mainForm, "_projectItemControls").Single().Value;
            var url = Field<TextBox>(control, "itemUrlTextBox");
            url.Text = "/echo?q=a b";
            // Selects the 5 characters "q=a b" that follow "/echo?", so only they are encoded.
            url.Select(6, 5);
            Field<AppActionToolStrip>(control, "urlActionButton").TriggerAction(AppActionToolStrip.ConvertTextActionEnum.UrlEncode);
            // "=" becomes "%3d" and the space becomes "+", while "/echo?" is left as it was.
            Assert.Equal("/echo?q%3da+b", url.Text);

            var upload = Field<UploadDataControl>(control, "uploadDataControl");
            // The form content type makes the builder read the body as key=value pairs separated
            // by "&".
            upload.ContentType = "application/x-www-form-urlencoded";
            var body = Field<TextBox>(upload, "requestBodyTextBox");
            body.Text = "user=ann&note=hi";
            WhenShown<RequestBuildForm>(form =>
            {
                form.RequestBodyType = GlobalValues.RequestBodyTypeEnum.Json;
                Call(form, "OkClick");
            });
            Call(Field<AppActionToolStrip>(upload, "requestBodyActionButton"), "CreateRequestBodyContextOnMenuClickEvent", null, EventArgs.Empty);
            // Spaces and line breaks are stripped before comparing, so the check does not depend
            // on how the JSON is laid out.
            Assert.Equal("{\"user\":\"ann\",\"note\":\"hi\"}", body.Text.Replace(" ", string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty));

            // The body is reset because the JSON build above replaced it.
            body.Text = "user=ann&note=hi";
            WhenShown<RequestBuildForm>(form =>
            {
                form.RequestBodyType = GlobalValues.RequestBodyTypeEnum.FormMultiPart;
                Call(form, "OkClick");
            });
            Call(Field<AppActionToolStrip>(upload, "requestBodyActionButton"), "CreateRequestBodyContextOnMenuClickEvent", null, EventArgs.Empty);
            // The multipart build writes one key=value pair per line.
            Assert.Equal(new[] { "user=ann", "note=hi" }, body.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }
        #endregion

        #region rules
        /// <summary>
        /// Builds a project in memory, with no window and no file; each item gets an execution
        /// order from SetNewExecutionOrderIndex before it is added.
        /// </summary>
        private static Project NewProject(params string[] itemNames)
        {
            var projectManager = new ProjectManager { DefaultEncoding = "utf-8", DefaultTimeout = 30 };
            projectManager.CreateNewProject();
            var project = projectManager.CurrentProject;
            project.Url = "http://api.test:81/v1";
            foreach (var name in itemNames)
            {
                var itemManager = new ProjectItemManager { CurrentProject = project };
                itemManager.CreateNewProjectItem();
                itemManager.ProjectItem.Name = name;
                itemManager.SetNewExecutionOrderIndex();
                project.ProjectItems.Add(itemManager.ProjectItem);
            }
            return project;
        }

        [Fact]
        public void ExecutionOrderCompactKeepsTheRelativeOrderAndAlignFollowsTheGivenIds()
        {
            var project = NewProject("a", "b", "c", "d");
            var items = project.ProjectItems;
            items[0].ExecutionOrder = 10;
            items[1].ExecutionOrder = 3;
            items[2].ExecutionOrder = 7;
            items[3].ExecutionOrder = 7;
            var projectManager = new ProjectManager { CurrentProject = project };

            projectManager.CompactExecutionOrder();
            // 10, 3, 7, 7 become 4, 1, 2, 3: ties keep list order, so c (2) comes before d (3).
            Assert.Equal(new[] { 4, 1, 2, 3 }, items.Select(x => x.ExecutionOrder));

            projectManager.AlignExecutionOrder(new List<string> { items[3].Id, "unknown", items[0].Id });
            // Positions count the unknown id too: d gets 1 and a gets 3; b and c keep 1 and 2, so
            // b and d now share 1.
            Assert.Equal(new[] { 3, 1, 2, 1 }, items.Select(x => x.ExecutionOrder));

            // An order of "0" is refused and changes nothing.
            Assert.False(projectManager.ChangeExecutionOrder(items[1].Id, "0"));
            Assert.True(projectManager.ChangeExecutionOrder(items[1].Id, "3"));
            // b moves from 1 to 3; a (3) and c (2), which lie above b's old place up to 3, each
            // drop by one, and d, which shares b's old 1, stays.
            Assert.Equal(new[] { 2, 3, 1, 1 }, items.Select(x => x.ExecutionOrder));
        }

        [Fact]
        public void AnItemBelongsToOneDisplayGroupButToAnyNumberOfExecutionGroups()
        {
            var project = NewProject("a", "b");
            var projectManager = new ProjectManager { CurrentProject = project, ProjectItems = project.ProjectItems };
            projectManager.AddDefaultDisplayGroup("g1", "One");
            projectManager.AddDefaultDisplayGroup("g2", "Two");
            var a = project.ProjectItems[0].Id;
            var b = project.ProjectItems[1].Id;

            projectManager.AddItemsToDisplayGroup("g1", new List<string> { a, b });
            projectManager.AddItemsToDisplayGroup("g2", new List<string> { a });
            // Adding a to g2 removes it from g1, so g1 keeps only b.
            Assert.Equal(new[] { b }, projectManager.GetDisplayGroup("g1").RequestItems);
            Assert.Equal("g2", projectManager.GetDisplayGroupOfItem(a).Id);
            // Both items are now in a display group, so none is left to offer.
            Assert.Empty(projectManager.GetProjectItemsAvailableForDisplayGroup());
            // After both items are removed, g1 holds nothing and counts as not in use.
            Assert.True(projectManager.RemoveItemsFromDisplayGroup(new[] { a, b }));
            Assert.False(projectManager.IsDisplayGroupInUse("g1"));

            projectManager.AddDefaultExecutionGroup("e1", "First");
            projectManager.AddDefaultExecutionGroup("e2", "Second");
            projectManager.AddItemsToExecutionGroup("e1", new List<string> { a, b, a });
            projectManager.AddItemsToExecutionGroup("e2", new List<string> { a });
            Assert.Equal(new[] { "First", "Second" }, projectManager.GetItemGroupMembership(a).Select(x => x.Name));
            // The duplicate a in the list is added once, so e1 holds two items.
            Assert.Equal(2, projectManager.GetExecutionGroup("e1").ExecutionItems.Count);

            // a watching item must come after the item it watches
            projectManager.SetExecutionGroupItemCondition("e1", a, 2);
            // A condition with no monitored item makes the group invalid with ItemIsEmpty.
            Assert.Equal(GlobalValues.ExecutionGroupErrorEnum.ItemIsEmpty, projectManager.IsExecutionGroupValid().Item1);
            projectManager.SetExecutionGroupItemMonitoredItem("e1", a, b);
            // a now watches b but stands before it in e1, so the error becomes ItemAfterSource.
            Assert.Equal(GlobalValues.ExecutionGroupErrorEnum.ItemAfterSource, projectManager.IsExecutionGroupValid().Item1);
            // Moving b from index 1 to index 0 puts the watched item first and clears the error.
            projectManager.ReorderItemInGroup("e1", 1, 0);
            Assert.Equal(GlobalValues.ExecutionGroupErrorEnum.NoError, projectManager.IsExecutionGroupValid().Item1);
        }

        [Fact]
        public void UrlConversionUsesTheProjectUrlOrTheUrlsAuthority()
        {
            var project = NewProject("in", "out");
            var inside = project.ProjectItems[0];
            var outside = project.ProjectItems[1];
            inside.UrlOption = outside.UrlOption = "absolute";
            inside.Url = inside.DisplayUrl = "http://api.test:81/v1/users?id=2";
            outside.Url = outside.DisplayUrl = "https://other.test/x/y";
            var projectManager = new ProjectManager { CurrentProject = project };

            projectManager.ConvertItemsUrl(new[] { inside.Id, outside.Id }, true);
            // inside lies under the project URL, so only the part after "v1/" is kept.
            Assert.Equal("users?id=2", inside.DisplayUrl);
            // outside does not match the project URL, so only its scheme and authority are
            // removed.
            Assert.Equal("x/y", outside.DisplayUrl);
            Assert.All(project.ProjectItems, x => Assert.Equal("relative", x.UrlOption));

            projectManager.ConvertItemsUrl(new[] { inside.Id }, false);
            // Converting back joins the project URL with "users?id=2".
            Assert.Equal("http://api.test:81/v1/users?id=2", inside.DisplayUrl);
            Assert.Equal("absolute", inside.UrlOption);

            project.Url = string.Empty;
            // With no project URL, the recommendation is the scheme and authority of the item's
            // absolute URL.
            Assert.Equal("http://api.test:81", projectManager.GetRecommendedGlobalUrl(new[] { inside.Id }));
            // outside became relative ("x/y") above, so it has no authority to recommend.
            Assert.Null(projectManager.GetRecommendedGlobalUrl(new[] { outside.Id }));
        }

        [Fact]
        public void CurlTextFollowsTheBodyKind()
        {
            AppData.ApplicationSettings.CurlAppendExtension = false;
            var project = NewProject("json", "form", "file", "base64", "multi");
            project.Url = "http://h.test";
            var file = Path.Combine(_folder, "body.bin");
            File.WriteAllText(file, "abc");
            // source 0 sends the body text, 1 a file path and 2 form rows, as the expected
            // commands below show.
            void Body(int index, byte source, string contentType, string body, bool base64 = false)
            {
                var item = project.ProjectItems[index];
                item.Method = "POST";
                item.Url = item.DisplayUrl = "p" + index;
                item.BodySource = source;
                item.ContentType = contentType;
                item.RequestBody = item.DisplayRequestBody = body;
                item.UploadAsBase64 = base64;
            }
            Body(0, 0, "application/json", "{\"a\": \"x\"}");
            // The blank line between the pairs is dropped and the remaining pairs are joined with
            // "&".
            Body(1, 0, "application/x-www-form-urlencoded", "a=1" + Environment.NewLine + Environment.NewLine + "b=x y");
            Body(2, 1, "image/png", file);
            Body(3, 1, "text/plain", file, true);
            // A form row written as "name=path|type" adds a file part with its own content type.
            Body(4, 2, "multipart/form-data", "name=ann" + Environment.NewLine + "pic=" + file + "|image/png");

            var curlManager = new CurlManager();
            AppProcedures.PrepareCurlOptions(curlManager);
            curlManager.ExecutingProject = project;
            string Curl(int index) => curlManager.CreateCurlCommand(project.ProjectItems[index].Id, 0);

            // The URL comes first, then the method, then the Content-Type header.
            Assert.StartsWith("curl http://h.test/p0 -X POST -H \"Content-Type: application/json\"", Curl(0));
            // Quotes in the JSON body are escaped with backslashes; whitespace is stripped before
            // comparing.
            Assert.EndsWith("--data-raw\"{\\\"a\\\":\\\"x\\\"}\"", Curl(0).Replace("\r", string.Empty).Replace("\n", string.Empty).Replace(" ", string.Empty));
            Assert.EndsWith("--data-raw \"a=1&b=x y\"", Curl(1));
            Assert.EndsWith("-H \"Content-Type: image/png\" -H \"Accept-Encoding: gzip, deflate\" -L --data-binary \"@" + file + "\"", Curl(2));
            // With UploadAsBase64 on, the file's bytes "abc" are sent as their base64 text "YWJj".
            Assert.EndsWith("--data-raw \"YWJj\"", Curl(3));
            // The multipart command writes no Content-Type header of its own.
            Assert.DoesNotContain("Content-Type", Curl(4));
            // Each row becomes one -F part; the file row takes "@" before its path and ";type="
            // before its content type.
            Assert.EndsWith("-F \"name=ann\" -F \"pic=@" + file + ";type=image/png\"", Curl(4));
        }
        #endregion
    }
}
