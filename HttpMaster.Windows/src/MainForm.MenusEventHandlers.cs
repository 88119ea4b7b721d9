/*
 * Menu handlers for the main window's project item list. Most handlers follow one pattern: ask for
 * confirmation or show a modal dialog, work on AppData.CurrentProject directly or through a
 * ProjectManager bound to it, and on success mark the project dirty and refresh the item list or
 * the main UI. Item ids come from the list view items' Tag values. The group dialogs edit a clone
 * of the current project, and on OK the clone replaces it, with the item list captured before
 * cloning attached back. The execution file and basic request paths call PrepareUiForExecution
 * after showing their window.
 */
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    public partial class MainForm : BaseForm
    {
        #region Execution Groups

        // Manage Items
        private void MenuAddItemsToDisplayGroup(object sender, EventArgs e)
        {
            // Get currently selected items
            var selectedItems = GetRequestItemIds(ExecuteItemsTypeEnum.Selected).Select((id, index) => { return new Tuple<string, int>(id, index); });

            // The selected ids are paired with their position in the selection, so the third
            // selected id gets index 2, and handed to the dialog as its SelectedItems.
            using (var form = new CreateGroupForm { HeaderTitle = FormHeaderTitles.CreateDisplayGroupForm, SelectedItems = selectedItems })
            {
                // Fill data
                form.FillData(GlobalValues.GroupType.Display);

                // Show
                if (form.ShowDialog() != DialogResult.OK) return;

                // Nothing below runs when the dialog is cancelled, so a cancelled dialog leaves
                // the project clean and the list untouched.
                try
                {
                    // The wait cursor is set inside the try, so the finally restores the default
                    // cursor even if a refresh step throws.
                    Cursor.Current = Cursors.WaitCursor;

                    // Set project as dirty
                    SetProjectAsDirty();

                    // Store last selected group
                    AppData.LastSelectedDisplayGroup = form.GroupId;

                    // Refresh main list
                    RefreshActions(GlobalValues.RefreshActionsEnum.ItemList);

                    // Update UI
                    var selectedIds = GetSelectedItemIds();
                    // The selected ids are read after the list refresh and passed to UpdateMainUi.
                    UpdateMainUi(false, false, selectedIds);

                    // Open Windows
                    if (AppData.ApplicationSettings.OpenManageExecutionGroupsWindow && form.IsNewGroup) ManageDisplayGroups(false);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Each selected item's Tag holds the project item id and must be set, because ToString is
        /// called on it without a null check.
        /// </summary>
        private List<string> GetSelectedItemIds()
        {
            return projectItemsListView.SelectedItems.Cast<ThemedListViewItem>().Select(x => x.Tag.ToString()).ToList();
        }

        /// <summary>
        /// This is the complement of GetSelectedItemIds: ids of every list item whose Selected flag
        /// is false, in list order.
        /// </summary>
        private List<string> GetNotSelectedItemIds()
        {
            return projectItemsListView.Items.Cast<ThemedListViewItem>().Where(x => !x.Selected).Select(x => x.Tag.ToString()).ToList();
        }

        private void MenuRemoveItemsFromDisplayGroup(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The ids come from GetRequestItemIds with the Selected scope, the same source the
                // add-to-group handler uses.
                var ids = GetRequestItemIds(ExecuteItemsTypeEnum.Selected);

                var pm = new ProjectManager { CurrentProject = AppData.CurrentProject };
                var executed = pm.RemoveItemsFromDisplayGroup(ids);
                // When the manager reports that nothing changed, the handler returns before
                // marking the project dirty, and the finally still resets the cursor.
                if (!executed) return;

                SetProjectAsDirty();

                var selectedIds = GetSelectedItemIds();
                UpdateMainUi(false, false, selectedIds);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        // Manage Execution Groups
        private bool MenuManageExecutionGroups()
        {
            // The handler returns a bool so MenuGroupMembership can hand it to UsageInfoForm as
            // its ManageProcedure; the result is true only when the dialog ends with OK.
            using (var form = new ManageExecutionGroupsForm { HeaderTitle = TextManager.GetFormHeaderTitle(nameof(ManageExecutionGroupsForm)) })
            {
                // The item list reference is kept before cloning so the same list object can be
                // put back on whichever project ends up current.
                var auxCurrentProjectItems = AppData.CurrentProject.ProjectItems;
                form.ClonedProject = (Project)AppData.CurrentProject.Clone();
                form.ProjectItems = auxCurrentProjectItems;
                // The form's SaveExecutionData event is wired to ExecutionSaveHandler for the
                // lifetime of this dialog, which is disposed at the end of the using block.
                form.SaveExecutionData += ExecutionSaveHandler;
                form.FillData();

                if (form.ShowDialog() != DialogResult.OK) return false;

                // On OK the edited clone becomes the current project and gets the original item
                // list back; on cancel the clone is dropped and the current project is unchanged.
                AppData.CurrentProject = form.ClonedProject;
                AppData.CurrentProject.ProjectItems = auxCurrentProjectItems;
                RefreshActions(GlobalValues.RefreshActionsEnum.ExecutionGroupMembershipWindow);
                return true;
            }
        }

        // Display group membership
        private void MenuGroupMembership(object sender, EventArgs eventArgs)
        {
            using (var form = new UsageInfoForm())
            {
                // This uses the first selected list item, so at least one item must be selected
                // when the handler runs.
                var projectItemId = projectItemsListView.SelectedItems[0].Tag.ToString();
                var elements = GetExecutionGroupMembership(projectItemId);

                form.UsageInfoType = GlobalValues.UsageInfoType.ExecutionGroupMembership;
                form.Text = FormHeaderTitles.GroupMembershipForm;
                form.HeaderTitle = TextManager.GetFormHeaderTitle("ExecutionGroupMembership");
                form.ImageIndex = 8;
                form.DisplayItems = elements;
                // ManageProcedure opens the execution groups dialog from inside this one, and
                // RefreshProcedure recomputes the list for the same captured item id after such
                // changes.
                form.ManageProcedure = MenuManageExecutionGroups;
                form.RefreshProcedure = () => GetExecutionGroupMembership(projectItemId);
                form.FillData();
                form.ShowDialog();
            }
        }

        private List<BasicItem> GetExecutionGroupMembership(string projectItemId)
        {
            var pm = new ProjectManager { CurrentProject = AppData.CurrentProject };
            var itemMemberships = pm.GetItemGroupMembership(projectItemId);

            // Groups are sorted by name case-insensitively under the current culture, so "beta",
            // "Alpha" and "gamma" come out as Alpha, beta, gamma; each group is reduced to its id
            // and name.
            var elements = itemMemberships.OrderBy(x => x.Name, StringComparer.CurrentCultureIgnoreCase).Select(x => new BasicItem { Id = x.Id, Name = x.Name }).ToList();
            return elements;
        }

        #endregion

        #region Other Menu options

        private void MenuAuthenticationData(object sender, EventArgs eventArgs)
        {
            AppProcedures.ShowCredentialsForm(AppData.CurrentProject);
        }

        private void MenuAuthorizationCode(object sender, EventArgs eventArgs)
        {
            AppProcedures.ShowAuthorizationCodeForm(AppData.CurrentProject);
        }

        private void MenuAuthorizationCodeSet(object sender, EventArgs eventArgs)
        {
            AppProcedures.ShowAuthorizationCodeSetForm(AppData.CurrentProject);
        }

        private void MenuCliOpenCommand(object sender, EventArgs eventArgs)
        {
            // The command interpreter starts in the application directory with the fixed
            // command-line arguments shown here.
            var pm = new ProcessManager { ProcessFile = "cmd.exe", WorkingDirectory = AppProcedures.GetApplicationDirectory(), Arguments = "HttpMaster.Command.exe help" };
            pm.Open();
        }

        private void MenuCliOpenWizard(object sender, EventArgs eventArgs)
        {
            // When no project is loaded, the wizard gets an empty string as its project file
            // instead of a location.
            using (var form = new CommandLineWizardForm { HeaderTitle = TextManager.GetFormHeaderTitle(nameof(CommandLineWizardForm)), ProjectFile = AppData.CurrentProject == null ? string.Empty : AppData.CurrentProject.FileLocation })
            {
                form.ShowDialog();
            }
        }

        private void MenuCliHelp(object sender, EventArgs eventArgs)
        {
            // A fixed documentation address is passed to OtherUtils.OpenUrl.
            OtherUtils.OpenUrl("https://www.product.example/docs/command_line_interface");
        }

        private void MenuReloadProject(object sender, EventArgs eventArgs)
        {
            // Unsaved changes in the project or in item tabs trigger a Yes/No question whose
            // default button is No; answering No keeps the current state.
            if (IsProjectDirty() || AreProjectItemsDirty())
            {
                var question = MessageBox.Show(Messages.reloadDirtyProject, "HttpMaster", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (question == DialogResult.No) return;
            }

            // Check project file exists
            if (!File.Exists(AppData.CurrentProject.FileLocation))
            {
                MessageBox.Show(Messages.projectFileDoesNotExist, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var opened = OpenProject(AppData.CurrentProject.FileLocation);
            // If OpenProject reports failure, the stored selection is not restored and the UI is
            // not updated.
            if (!opened) return;

            // Get stored ids
            var storedIds = GetLastSelectedStoredItems();

            // After a reload, the list selection is rebuilt from the stored last-selected ids
            // rather than from the ids selected before the reload.
            UpdateMainUi(true, false, storedIds);
        }

        private bool OpenExecutionFile(string hmexFile)
        {
            // The execution viewer is shown modeless, so it is not wrapped in a using block; it
            // lives until the user closes it.
            var form = new ExecutionForm
            {
                Text = string.Format(FormStrings.viewExecutionFile, Path.GetFileName(hmexFile)),
                HeaderTitle = TextManager.GetFormHeaderTitle("ExecutionFormStoredFile"),
                ExecutionType = GlobalValues.ExecutionTypeEnum.ViewFile
            };

            // The form needs its execution folder before the file can be opened into it; if the
            // folder cannot be created, the method reports an error and returns false.
            var created = form.CreateExecutionFolder();
            if (!created)
            {
                MessageBox.Show(Messages.cannotOpenExecutionFile, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Open file
            var items = form.OpenHmexFile(hmexFile);
            // A null item list is reported with the message for a file written by a newer
            // application, and the form is never shown.
            if (items == null)
            {
                MessageBox.Show(string.Format(Messages.newFileOldApplication, hmexFile), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            form.ExecutingItems = items;

            // Fill data
            form.FillData();

            // Closing the viewer resets the main UI, which mirrors the PrepareUiForExecution call
            // made right after Show.
            form.FormClosed += (s, e) => { ResetUiAfterExecution(); };
            // The main form is passed as owner of the modeless viewer.
            form.Show(this);
            PrepareUiForExecution();
            return true;
        }

        private void MenuApplyAllItems(object sender, EventArgs eventArgs)
        {
            ApplyAllItems();
        }

        private void MenuResetAllWindows(object sender, EventArgs eventArgs)
        {
            // Ask
            var question = MessageBox.Show(Messages.resetAllWindows, "HttpMaster", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (question == DialogResult.No) return;

            // Clear windows
            AppData.ApplicationSettings.Forms.Clear();
            AppData.ExecutionSplitterVerticalOffset = null;
            AppData.BasicRequestHorizontalSplitterDistance = null;
            AppData.BasicRequestVerticalSplitterDistance = null;
        }

        private void MenuResetColumns(object sender, EventArgs eventArgs)
        {
            // Ask
            var question = MessageBox.Show(Messages.resetColumns, "HttpMaster", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (question == DialogResult.No) return;

            // Reset column widths
            for (var i = 0; i < projectItemsListView.Columns.Count; i++)
            {
                var column = (AppColumnHeader)projectItemsListView.Columns[i];
                column.Width = _mainListDefaultColumnWidths[i];
            }
        }

        private void MenuChangeExecutionCount(object sender, EventArgs eventArgs)
        {
            // Validate project item
            if (GetSelectedProjectItem().IsLocked)
            {
                MessageBox.Show(Messages.requestItemLocked, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The dialog edits the first selected item, identified by its Tag id.
            using (var form = new ChangeExecutionCountForm { HeaderTitle = TextManager.GetFormHeaderTitle(nameof(ChangeExecutionCountForm)), SelectedProjectItemId = projectItemsListView.SelectedItems[0].Tag.ToString() })
            {
                form.FillData();
                var result = form.ShowDialog();
                if (result != DialogResult.OK) return;

                SetProjectAsDirty();
                RefreshItemList(false, true);
            }
        }

        private void MenuChangeExecutionOrder(object s, EventArgs e)
        {
            // Get project item selected
            var projectItem = GetSelectedProjectItem();

            // Set actual execution order
            var actualExecutionOrder = projectItem.ExecutionOrder;

            // Show form
            using (var form = new ChangeExecutionOrderForm { HeaderTitle = TextManager.GetFormHeaderTitle(nameof(ChangeExecutionOrderForm)), SelectedProjectItemId = projectItem.Id })
            {
                form.FillData(actualExecutionOrder);
                var result = form.ShowDialog();
                if (result != DialogResult.OK) return;

                SetProjectAsDirty();
                RefreshItemList(false, true);
            }
        }

        private void MenuCompactExecutionOrder(object s, EventArgs e)
        {
            // Ask
            var question = MessageBox.Show(Messages.executionOrderCompact, "HttpMaster", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            // Both compact and align ask first with No as the default button, and only a Yes
            // answer changes the project.
            if (question == DialogResult.No) return;

            var pm = new ProjectManager { CurrentProject = AppData.CurrentProject };
            pm.CompactExecutionOrder();
            SetProjectAsDirty();

            RefreshItemList(false, false);
        }

        private void MenuAlignExecutionOrder(object s, EventArgs e)
        {
            // Ask
            var question = MessageBox.Show(Messages.executionOrderAlign, "HttpMaster", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (question == DialogResult.No) return;

            var pm = new ProjectManager();
            pm.CurrentProject = AppData.CurrentProject;
            // Align takes every request item id, not just the selection, and hands them to the
            // manager in the order GetRequestItemIds returns them.
            var ids = GetRequestItemIds(ExecuteItemsTypeEnum.All);
            pm.AlignExecutionOrder(ids);
            SetProjectAsDirty();

            RefreshItemList(false, false);
        }

        private void MenuManageExecutionOrder(object s, EventArgs eventArgs)
        {
            // Opened from the menu, the window is not tied to a group, so the group id is null.
            OpenMenuManageExecutionOrderWindow(null);
        }

        private void OpenMenuManageExecutionOrderWindow(string groupId)
        {
            using (var form = new ManageExecutionOrderForm { HeaderTitle = TextManager.GetFormHeaderTitle(nameof(ManageExecutionOrderForm)), GroupId = groupId })
            {
                // The variable holds an id string, not a flag: it is empty when nothing is
                // selected or the first selected item has no Tag, and otherwise it is that item's
                // id.
                var isRequestItem = projectItemsListView.SelectedItems == null || projectItemsListView.SelectedItems.Count == 0 ? string.Empty : projectItemsListView.SelectedItems[0].Tag == null ? string.Empty : projectItemsListView.SelectedItems[0].Tag.ToString();

                // Fill controls
                form.FillData(isRequestItem);

                // Show form
                var result = form.ShowDialog();
                if (result != DialogResult.OK) return;

                SetProjectAsDirty();
                RefreshItemList(false, false);
            }
        }

        private void MenuManageDisplayGroupItems(object s, EventArgs eventArgs)
        {
            // Check if no display groups
            var noDisplayGroups = AppData.CurrentProject.DisplayGroups == null || !AppData.CurrentProject.DisplayGroups.Any();
            // With no display groups, the user can open the group manager instead, and the handler
            // returns after either answer, so the items dialog never opens in the same click.
            if (noDisplayGroups)
            {
                var question = MessageBox.Show(Messages.noDisplayGroups, "HttpMaster", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (question == DialogResult.Yes)
                {
                    ManageDisplayGroups(false);
                }
                return;
            }

            var ids = GetSelectedItemIds();
            // The first selected id, or null when nothing is selected, tells the dialog which item
            // to preselect.
            var itemToSelectId = ids.Any() ? ids.First() : null;
            using (var form = new ManageDisplayGroupItemsForm { HeaderTitle = TextManager.GetFormHeaderTitle(nameof(ManageDisplayGroupItemsForm)), ItemToSelectId = itemToSelectId })
            {
                // Fill data
                form.FillData();

                // Show
                if (form.ShowDialog() != DialogResult.OK) return;

                SetProjectAsDirty();
                RefreshItemList(false, false);
            }
        }

        private void ManageDisplayGroups(bool rename)
        {
            // In rename mode, the display group of the first selected item is stored as
            // LastSelectedDisplayGroup before the dialog opens, or null when the item belongs to
            // no group.
            if (rename)
            {
                var selectedItems = projectItemsListView.SelectedItems;
                var selectedItem = selectedItems[0];
                if (selectedItem == null) return;

                // Get group of item
                var pm = new ProjectManager { CurrentProject = AppData.CurrentProject };
                var projectItemId = selectedItem.Tag.ToString();
                var displayGroup = pm.GetDisplayGroupOfItem(projectItemId);
                AppData.LastSelectedDisplayGroup = displayGroup == null ? null : displayGroup.Id;
            }

            using (var form = new ManageDisplayGroupsForm { HeaderTitle = TextManager.GetFormHeaderTitle(nameof(ManageDisplayGroupsForm)) })
            {
                // The clone-and-swap steps match MenuManageExecutionGroups: the dialog edits a
                // copy, and the original item list is attached back to it on OK.
                var auxCurrentProjectItems = AppData.CurrentProject.ProjectItems;
                form.ClonedProject = (Project)AppData.CurrentProject.Clone();
                form.ProjectItems = auxCurrentProjectItems;
                form.FillData(rename);

                // Show
                if (form.ShowDialog() != DialogResult.OK) return;

                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    AppData.CurrentProject = form.ClonedProject;
                    AppData.CurrentProject.ProjectItems = auxCurrentProjectItems;

                    // Selected ids are read after the swap and passed to UpdateMainUi.
                    var selectedIds = GetSelectedItemIds();
                    UpdateMainUi(false, false, selectedIds);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        #endregion

        #region Open item as Basic Request

        // Execute item as basic request
        private void openTabItemsAsBasicRequestMenu_MenuClickEvent(object sender, EventArgs e)
        {
            OpenTabsAsBasicRequest(ExecuteItemsTypeEnum.OpenTabs, false);
        }

        private void OpenTabsAsBasicRequest(ExecuteItemsTypeEnum executeType, bool executeImmediately)
        {
            IEnumerable<AppTabPage> tabs;
            // OpenTabs takes every request item tab; any other value takes only the current tab,
            // which is null in the array if it is not an AppTabPage.
            if (executeType == ExecuteItemsTypeEnum.OpenTabs)
            {
                tabs = GetRequestItemTabs();
            }
            else
            {
                var selected = new[] { mainTabControl.SelectedTab as AppTabPage };
                tabs = selected;
            }

            // Validate tabs
            foreach (var tab in tabs)
            {
                // Validation stops at the first tab that is not ready, and then no tab is opened.
                var tabStatus = IsTabReadyForExecution(tab);
                if (!tabStatus) return;
            }

            // Open
            var ids = tabs.Select(x => x.ItemId);
            OpenAsBasicWithDefault(ids, executeImmediately);
        }

        // Open item as basic request
        private void MenuOpenItemAsBasicRequest(object s, EventArgs eventArgs)
        {
            var ids = GetRequestItemIds(ExecuteItemsTypeEnum.Selected);
            OpenAsBasicWithDefault(ids, false);
        }

        // Execute item as a basic request
        private void MenuExecuteItemAsBasicRequest(object s, EventArgs eventArgs)
        {
            var ids = GetRequestItemIds(ExecuteItemsTypeEnum.Selected);
            OpenAsBasicWithDefault(ids, true);
        }

        private void OpenAsBasicWithDefault(IEnumerable<string> requestItemIds, bool executeImmediately)
        {
            // Get request items info
            var requestItemsInfo = requestItemIds.Select((id, index) => { return new Tuple<string, int>(id, index); });

            // Check if dirty tabs
            var applied = ApplyDirtyItemTabs(requestItemIds);
            if (!applied) return;

            // Prepare execution
            var requestItems = AppData.CurrentProject.ProjectItems.Join(requestItemsInfo, pi => pi.Id, si => si.Item1, (pi, si) => new { pi, si }).OrderBy(x => x.si.Item2).ToDictionary(x => x.pi.Id, x => x.pi.Name);
            var requestItemsList = AppProcedures.PrepareItemsForBasicRequest(requestItems, null, executeImmediately);
            // A null list from the preparation step cancels the open before the confirmation is
            // asked.
            if (requestItemsList == null) return;

            var confirm = AppProcedures.ConfirmBasicRequestForm(executeImmediately);
            if (!confirm) return;

            // Open basic request form
            AppProcedures.OpenBasicRequestForm(requestItemsList, Global.GlobalValues.OpenBasicRequestTypeEnum.OpenTabs, null, executeImmediately, PrepareBasicRequestForm());

            // The main UI is switched to its execution state only after the basic request form has
            // been opened.
            PrepareUiForExecution();
        }

        #endregion

        #region Url operations

        private void MenuCopyUrl(object s, EventArgs eventArgs)
        {
            // Copying works only when exactly one item is selected.
            if (projectItemsListView.SelectedItems.Count != 1) return;

            var url = GetSelectedProjectItem().DisplayUrl;
            // An empty or null URL is skipped because Clipboard.SetText rejects both.
            if (!string.IsNullOrEmpty(url))
            {
                Clipboard.SetText(url);
            }
        }

        private void ConvertUrl(bool toRelative)
        {
            var pm = new ProjectManager { CurrentProject = AppData.CurrentProject };
            var ids = GetSelectedItemIds();
            // When any selected item is locked, the conversion is refused for all of them.
            if (pm.IsAnyItemLocked(ids))
            {
                MessageBox.Show(Messages.requestItemLocked, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Get recommended url
            if (toRelative)
            {
                var recommended = pm.GetRecommendedGlobalUrl(ids);

                using (var form = new UrlForm { HeaderTitle = TextManager.GetFormHeaderTitle(nameof(UrlForm)), SpecifiedUrl = recommended })
                {
                    var result = form.ShowDialog();
                    if (result != DialogResult.OK) return;

                    Cursor.Current = Cursors.WaitCursor;
                    pm.AddGlobalUrl(form.SpecifiedUrl);
                }
            }

            // Converting to absolute skips the dialog and converts straight away.
            pm.ConvertItemsUrl(ids, toRelative);

            SetProjectAsDirty();
            RefreshItemList(false, true);
        }

        #endregion

        #region Other main menu options

        private void MenuSelectAll(object sender, EventArgs eventArgs)
        {
            SelectAllRequestItems(null);
        }

        private void SelectAllRequestItems(string method)
        {
            // The selection handler is detached so that changing each item's Selected flag does
            // not run it once per item; it is called once by hand below and attached again in the
            // finally.
            projectItemsListView.SelectionChange -= RequestItemSelectionChange;

            try
            {
                // With no method given, every item is selected; with a method, only items whose id
                // is among that method's request items are selected.
                IEnumerable<string> mi = null;
                var methodIsSpecified = !string.IsNullOrWhiteSpace(method);
                if (methodIsSpecified)
                {
                    var pm = new ProjectManager { CurrentProject = AppData.CurrentProject };
                    var requestItemsByMethod = pm.GetRequestItemsByMethod(method);
                    mi = requestItemsByMethod.Select(x => x.Id);
                }

                foreach (ThemedListViewItem item in projectItemsListView.Items)
                {
                    item.Selected = methodIsSpecified ? mi.Contains(item.Tag.ToString()) : true;
                }

                // Only the filtered selection moves focus and scrolls to the first selected item.
                if (methodIsSpecified && projectItemsListView.SelectedItems.Count > 0)
                {
                    projectItemsListView.SelectedItems[0].Focused = true;
                    projectItemsListView.SelectedItems[0].EnsureVisible();
                }

                // The single manual call passes the final selected count, so listeners see one
                // change instead of many.
                RequestItemSelectionChange(projectItemsListView, new Other.ListViewSelectionChangeEventArgs { SelectedItemsCount = projectItemsListView.SelectedItems.Count });
            }
            finally
            {
                projectItemsListView.SelectionChange += RequestItemSelectionChange;
            }
        }

        private void MenuRename(object sender, EventArgs eventArgs)
        {
            // In-place label editing starts only when exactly one item is selected.
            if (projectItemsListView.SelectedItems.Count != 1) return;
            projectItemsListView.SelectedItems[0].BeginEdit();
        }

        private void MenuProjectWizard(object sender, EventArgs eventArgs)
        {
            // Check dirty project
            if (IsDirtyProjectCancel()) return;

            using (var form = new ProjectWizardForm { HeaderTitle = TextManager.GetFormHeaderTitle(nameof(ProjectWizardForm)) })
            {
                var result = form.ShowDialog();
                if (result != DialogResult.OK) return;

                // Reset tabs
                ResetProjectTabs();

                AppData.CurrentProject = form.CreatedProject;
                // The new project is shown with its first item selected, so the wizard's project
                // must contain at least one item.
                UpdateMainUi(true, false, new List<string> { AppData.CurrentProject.ProjectItems.First().Id });

                // Post action after wizard
                switch (form.PostAction)
                {
                    case GlobalValues.ProjectWizardPostActionEnum.OpenItem:
                        editItemMenu.PerformClick();
                        break;
                    case GlobalValues.ProjectWizardPostActionEnum.OpenProject:
                        projectPropertiesMenu.PerformClick();
                        break;
                }
            }
        }

        #endregion
    }
}
