/*
 * Manages the main form's list of project items, the tabs that open those items, and the dirty
 * state of the project and its open tabs. The project properties dialog edits a clone of the
 * current project; on OK the clone becomes the current project, and its changes to parameters,
 * chainings, headers, validations and certificates are pushed into the stored items and into every
 * open item control. UpdateMainUi rebuilds the list view from the current project's display groups
 * and items, then restores sort, selection and scroll. OpenItem and CreateItem open items in tabs,
 * each holding a ProjectItemControl registered in _projectItemControls under a new tab id, and its
 * events route back to this form. The dirty checks combine project and item-control state and ask
 * the user whether to save before going on.
 */
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Images;
using HttpMaster.Texts;
using Microsoft.Web.WebView2.WinForms;
using System.Globalization;
using System.Text.RegularExpressions;

// ReSharper disable ArgumentsStyleLiteral
// ReSharper disable AccessToStaticMemberViaDerivedType
// ReSharper disable IdentifierTypo

namespace HttpMaster.Windows
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// For an existing project the dialog edits a clone, so Cancel leaves the current project
        /// untouched; a new project passes null for both the clone and the item list.
        /// </summary>
        private void OpenProjectPropertiesForm(bool isNewProject)
        {
            using ProjectForm form = new();
            form.HeaderTitle = TextManager.GetFormHeaderTitle(form.Name);
            form.Text = isNewProject ? FormStrings.newProjectForm : FormStrings.projectProperties;
            form.IsExecutionOpen = _isExecutionOpen;

            // Captured before the dialog so the same list object can be put back on the accepted
            // project afterwards.
            List<ProjectItem> projectItems = isNewProject ? null : Other.AppData.CurrentProject.ProjectItems;

            form.ClonedProject = isNewProject ? null : (Project)Other.AppData.CurrentProject.Clone();
            form.ProjectItems = projectItems;
            form.FillUiFromData();

            // Any result other than OK discards the dialog's work and skips the list refresh.
            if (form.ShowDialog() != DialogResult.OK)
                return;

            Other.AppData.CurrentProject = form.ClonedProject;
            if (!isNewProject)
            {
                // The accepted clone gets the original item list back, so the stored items stay
                // the objects this form already lists and edits.
                Other.AppData.CurrentProject.ProjectItems = projectItems;

                // Stored items are rewritten only for changes that reach their dynamic data or
                // headers; validation and certificate changes skip this loop.
                if (form.ProjectManager.ParametersChanged || form.ProjectManager.ParametersExecutionCountChanged || form.ProjectManager.HeadersChanged || form.ProjectManager.ChainingsChanged)
                {
                    // One manager serves every item; only its ProjectItem is swapped on each pass.
                    ProjectItemManager projectItemManager = new()
                    {
                        CurrentProject = Other.AppData.CurrentProject
                    };
                    foreach (ProjectItem projectItem in projectItems)
                    {
                        projectItemManager.ProjectItem = projectItem;
                        // Parameter and chaining changes share the first flag, so a chaining-only
                        // change passes true here and false for the execution-count flag.
                        projectItemManager.UpdateDynamicDataChanges(form.ProjectManager.ParametersChanged || form.ProjectManager.ChainingsChanged, form.ProjectManager.ParametersExecutionCountChanged);
                        if (form.ProjectManager.HeadersChanged)
                            projectItemManager.UpdateHeadersChanges();
                    }
                }

                // Each rename list stays null when its kind did not change, and the null checks
                // below rely on that.
                List<RenamedDynamicDataItem> renamedParameters = null, renamedValidations = null, renamedChainings = null;
                if (form.ProjectManager.ParametersChanged)
                {
                    form.ProjectManager.RenameSessionParameters();
                    renamedParameters = form.ProjectManager.GetRenamedParameters();
                }
                if (form.ProjectManager.ValidationsChanged)
                    renamedValidations = form.ProjectManager.GetRenamedValidations();
                if (form.ProjectManager.ChainingsChanged)
                    renamedChainings = form.ProjectManager.GetRenamedChainings();

                // Every open tab's control picks up the new project settings, and only the data
                // lists of kinds that changed are rebuilt.
                foreach (KeyValuePair<string, ProjectItemControl> projectItemPair in _projectItemControls)
                {
                    projectItemPair.Value.SetProjectProperties();

                    // A deletion rebuilds the parameter list even when ParametersChanged is false.
                    if (form.ProjectManager.ParametersChanged || form.ProjectManager.ParametersDeleted)
                        projectItemPair.Value.CreateDynamicDataList(GlobalValues.DynamicDataTypeEnum.Parameters);

                    if (form.ProjectManager.ChainingsChanged)
                        projectItemPair.Value.CreateDynamicDataList(GlobalValues.DynamicDataTypeEnum.Chainings);

                    // Parameter and chaining renames go through one call; RenameUsedDynamicData is
                    // still called when the merged list is empty.
                    List<RenamedDynamicDataItem> allDynamicDataChanges = [];
                    if (renamedParameters is not null && renamedParameters.Any())
                        allDynamicDataChanges.AddRange(renamedParameters);

                    if (renamedChainings is not null && renamedChainings.Any())
                        allDynamicDataChanges.AddRange(renamedChainings);

                    projectItemPair.Value.RenameUsedDynamicData(allDynamicDataChanges);

                    if (form.ProjectManager.ValidationsChanged)
                    {
                        projectItemPair.Value.CreateDynamicDataList(GlobalValues.DynamicDataTypeEnum.Validations);
                        // The designer grid's list and rows follow them too (a validation defined
                        // from the item's Validation page was missing from its list).
                        projectItemPair.Value.FillValidationsComboBox();
                        projectItemPair.Value.RefreshValidationsGrid();
                        // Validation renames are applied apart from the dynamic data renames, and
                        // only after the validation list and grid are rebuilt.
                        if (renamedValidations is not null && renamedValidations.Any())
                            projectItemPair.Value.RenameUsedValidations(renamedValidations);
                    }

                    if (form.ProjectManager.HeadersChanged)
                        projectItemPair.Value.HandleItemHeadersChange();

                    if (form.ProjectManager.CertificatesChanged)
                        projectItemPair.Value.HandleItemCertificatesChange();
                }
            }
            // Runs for both new and existing projects once the dialog is accepted.
            RefreshItemList(isNewProject, false);
        }

        /// <summary>
        /// Rebuilds the list from scratch; selectedIds are matched to item ids ignoring case, and
        /// retainScroll keeps the scroll position across the rebuild.
        /// </summary>
        private void UpdateMainUi(bool removeItemTabs, bool retainScroll, List<string>? selectedIds = null)
        {
            int verticalScroll = 0;
            try
            {
                // Read before the rows are cleared, since clearing resets the position.
                if (retainScroll)
                    verticalScroll = projectItemsListView.GetVerticalScroll();

                // The sorter is removed so rows are not sorted one by one while being added; a
                // single manual sort follows at the end.
                projectItemsListView.ListViewItemSorter = null;
                // Paired with EndUpdate in the finally block so painting resumes even if building
                // the rows throws.
                projectItemsListView.BeginUpdate();
                projectItemsListView.Groups.Clear();
                projectItemsListView.Items.Clear();

                // With no project or no items the list stays empty, but focus, scroll and actions
                // are still handled below.
                if (Other.AppData.CurrentProject is not null && Other.AppData.CurrentProject.ProjectItems.Count != 0)
                {
                    //create display groups
                    foreach (DisplayGroup displayGroup in Other.AppData.CurrentProject.DisplayGroups)
                    {
                        // Display groups without request items get no list view group.
                        if (displayGroup.RequestItems is not null && displayGroup.RequestItems.Any())
                            AddListViewGroup(displayGroup.Name, displayGroup.Id, false);
                    }

                    ProjectManager projectManager = new()
                    {
                        CurrentProject = Other.AppData.CurrentProject
                    };

                    // Maps item id to display group id; items in no group are absent from it.
                    Dictionary<string, string> itemsAndGroups = projectManager.CreateDisplayGroupAndItemDictionary();
                    IEnumerable<ListViewGroup> allListViewGroups = GetListViewGroups();
                    // Groups are shown only when at least one item belongs to a group.
                    projectItemsListView.ShowGroups = itemsAndGroups.Any();

                    foreach (ProjectItem projectItem in Other.AppData.CurrentProject.ProjectItems)
                    {
                        // Items outside every group get a null group.
                        ListViewGroup itemListViewGroup = GetItemListViewGroup(itemsAndGroups, allListViewGroups, projectItem);
                        AddProjectItemToList(projectItem, itemListViewGroup, selectedIds is not null && selectedIds.Contains(projectItem.Id, StringComparer.OrdinalIgnoreCase));
                    }

                    if (projectItemsListView.Items.Count > 0)
                    {
                        // The sort column and order are stored per project in the application
                        // settings.
                        var (column, sortOrder) = new SettingsManager().GetSortData(Other.AppData.ApplicationSettings, Other.AppData.CurrentProject?.Id);
                        projectItemsListView.SortManual(column, sortOrder);
                    }
                }
            }
            finally
            {
                projectItemsListView.EndUpdate();
            }

            // The list takes the focus after EndUpdate: Mono looks the focused row up through the
            // layout, which inside BeginUpdate is still that of the rows before.
            if (projectItemsListView.Items.Count > 0)
                projectItemsListView.Focus();

            // Without groups the saved value is treated as a row count and multiplied by the first
            // row's height, e.g. 12 rows of 17 pixels gives 204 with a line height of 17; with
            // groups the value is passed unchanged with a null line height.
            if (retainScroll)
            {
                int? lineHeight = null;
                if (!projectItemsListView.ShowGroups)
                {
                    // An empty list gives a height of 0, so the restored offset becomes 0.
                    lineHeight = projectItemsListView.Items.Count > 0 ? projectItemsListView.Items[0].Bounds.Height : 0;
                    verticalScroll *= lineHeight.Value;
                }

                projectItemsListView.SetVerticalScroll(verticalScroll, lineHeight);
            }

            // Item tabs are closed only after the list is rebuilt.
            if (removeItemTabs)
                CloseRequestItemTabs();

            RefreshActions(GlobalValues.RefreshActionsEnum.All);
        }

        /// <summary>
        /// A group's Tag holds its display group id; with checkGroupExistence a group whose id
        /// already exists, ignoring case, is not added twice.
        /// </summary>
        private void AddListViewGroup(string groupName, string groupId, bool checkGroupExistence)
        {
            if (checkGroupExistence)
            {
                // UpdateMainUi passes false here because it has just cleared all groups.
                if (GetListViewGroups().Select(g => g.Tag.ToString()).Contains(groupId, StringComparer.OrdinalIgnoreCase))
                    return;
            }

            projectItemsListView.Groups.Add(new ListViewGroup()
            {
                Header = groupName,
                Tag = groupId
            });
        }

        /// <summary>
        /// Returns null when the item has no entry in the dictionary, since TryGetValue then leaves
        /// the id null, or when no list view group carries that id.
        /// </summary>
        private ListViewGroup? GetItemListViewGroup(Dictionary<string, string> itemsAndGroups, IEnumerable<ListViewGroup> listViewGroups, ProjectItem projectItem)
        {
            string displayGroupId;
            itemsAndGroups.TryGetValue(projectItem.Id, out displayGroupId);

            ListViewGroup? itemListViewGroup = null;
            if (!string.IsNullOrWhiteSpace(displayGroupId))
                itemListViewGroup = listViewGroups.FirstOrDefault(x => x.Tag.ToString().Equals(displayGroupId, StringComparison.OrdinalIgnoreCase));

            return itemListViewGroup;
        }

        /// <summary>
        /// Unlike the list view lookup, First throws if the mapped id has no matching display group
        /// in the current project.
        /// </summary>
        private DisplayGroup? GetItemDisplayGroup(Dictionary<string, string> itemsAndGroups, ProjectItem projectItem)
        {
            string displayGroupId;
            itemsAndGroups.TryGetValue(projectItem.Id, out displayGroupId);
            if (!string.IsNullOrWhiteSpace(displayGroupId))
            {
                return Other.AppData.CurrentProject.DisplayGroups.First(g => g.Id.Equals(displayGroupId, StringComparison.OrdinalIgnoreCase));
            }

            return null;
        }

        private IEnumerable<ListViewGroup> GetListViewGroups()
        {
            return projectItemsListView.Groups.Cast<ListViewGroup>();
        }

        /// <summary>
        /// Builds one row: the item's name is the row text, its id is the Tag, and one subitem is
        /// added per column in column order.
        /// </summary>
        private Components.ThemedListViewItem AddProjectItemToList(ProjectItem singleProjectItem, ListViewGroup? group, bool select)
        {
            Components.ThemedListViewItem requestItemListViewItem = new()
            {
                Tag = singleProjectItem.Id,
                ImageIndex = 0,
                Text = singleProjectItem.Name,
                Group = group
            };

            if (singleProjectItem.IgnoreExecution)
                requestItemListViewItem.ForeColor = _disabledColor;

            // A new item's image wins over the dirty one; a clean item keeps image 0.
            if (singleProjectItem.IsNew)
                requestItemListViewItem.ImageIndex = 9;
            else if (singleProjectItem.IsDirty)
                requestItemListViewItem.ImageIndex = 3;

            // Each column's Tag picks the value; an unknown tag still adds an empty subitem, so
            // subitem positions stay aligned with the columns.
            foreach (Components.AppColumnHeader columnHeader in projectItemsListView.Columns)
            {
                ListViewItem.ListViewSubItem subItem = new();
                switch (columnHeader.Tag.ToString())
                {
                    case "name":
                        // The name column is the row's own text, so no subitem is added for it.
                        continue;
                    case "url":
                        subItem.Text = singleProjectItem.DisplayUrl;
                        break;
                    case "method":
                        subItem.Text = singleProjectItem.Method;
                        break;
                    case "createdate":
                        // Dates are stored as UTC ticks and shown in local time.
                        subItem.Text = DateTimeUtils.ConvertUtcTicksToLocalTime(singleProjectItem.CreateDate);
                        break;
                    case "changedate":
                        subItem.Text = DateTimeUtils.ConvertUtcTicksToLocalTime(singleProjectItem.ChangeDate);
                        break;
                    case "executioncount":
                        // N0 adds group separators in the current culture with no decimals, e.g.
                        // 12345 becomes 12,345 under en-US.
                        subItem.Text = singleProjectItem.ExecutionCount.ToString("N0", CultureInfo.CurrentCulture);
                        subItem.Tag = "count";
                        break;
                    case "executionorder":
                        subItem.Text = singleProjectItem.ExecutionOrder.ToString("N0", CultureInfo.CurrentCulture);
                        subItem.Tag = "order";
                        break;
                }

                requestItemListViewItem.SubItems.Add(subItem);
            }

            projectItemsListView.Items.Add(requestItemListViewItem);

            if (select)
            {
                requestItemListViewItem.Selected = true;
                // Only the first selected row takes the focus: while the list is rebuilt, Mono looks the
                // focused row up through the group order of the rows before, which can point past the rows
                // added so far.
                if (projectItemsListView.SelectedIndices.Count == 1)
                    requestItemListViewItem.Focused = true;
            }

            return requestItemListViewItem;
        }

        /// <summary>
        /// Either opens one blank tab for a new item, optionally in a display group, or opens every
        /// selected item, with tab painting suspended until the end.
        /// </summary>
        private void OpenItem(bool isNew, string? displayGroupId = null)
        {
            try
            {
                mainTabControl.BeginUpdate();

                if (isNew)
                {
                    CreateItem(FormStrings.newTabCaption, null, true, displayGroupId);
                    // The early return still passes through the finally block, so EndUpdate always
                    // runs.
                    return;
                }

                // Each selected id is paired with its position in the selection, so the join below
                // can restore selection order.
                var selectedItemIdsWithIndex = GetRequestItemIds(ExecuteItemsTypeEnum.Selected).Select((id, index) => new Tuple<string, int>(id, index));
                // Items come out in selection order, not project order, e.g. selecting B then A
                // opens B first; ids with no project item drop out of the join.
                var sortedProjectItems = Other.AppData.CurrentProject.ProjectItems.Join(selectedItemIdsWithIndex, pi => pi.Id, si => si.Item1, (pi, si) => new { pi, si }).OrderBy(x => x.si.Item2).Select(x => x.pi).ToList();

                // The count check may stop the whole open before any tab is created.
                if (!AppProcedures.AllowMultipleOpen(sortedProjectItems.Count))
                    return;

                List<Components.AppTabPage> allCurrentTabPages = [.. mainTabControl.TabPages.Cast<Components.AppTabPage>()];
                int pNumber = 0;
                foreach (ProjectItem singleRequestItem in sortedProjectItems)
                {
                    // An item already open in a tab only has that tab selected; no second tab is
                    // made.
                    if (allCurrentTabPages.Any(x => string.Compare(x.ItemId, singleRequestItem.Id, StringComparison.OrdinalIgnoreCase) == 0))
                    {
                        mainTabControl.SelectedTab = allCurrentTabPages.First(x => string.Compare(x.ItemId, singleRequestItem.Id, StringComparison.OrdinalIgnoreCase) == 0);
                    }
                    else
                    {
                        // The stored item is marked locked while its tab edits a clone of it.
                        singleRequestItem.IsLocked = true;
                        // Only the last item in the list selects its new tab, so with several
                        // items the last one ends up shown.
                        CreateItem(singleRequestItem.Name, (ProjectItem)singleRequestItem.Clone(), pNumber == sortedProjectItems.Count - 1, null);
                    }

                    pNumber++;
                }
            }
            finally
            {
                mainTabControl.EndUpdate();
            }
        }

        /// <summary>
        /// The new GUID is both the tab's id and the key of its control in _projectItemControls,
        /// which the change handler uses to find the tab again.
        /// </summary>
        private void CreateItem(string tabText, ProjectItem? projectItem, bool selectTab, string? displayGroupId = null)
        {
            string tabId = Guid.NewGuid().ToString();

            Components.AppTabPage requestItemTabPage = mainTabControl.CreateNewTab(tabId, tabText, true);
            requestItemTabPage.ItemId = projectItem == null ? string.Empty : projectItem.Id;
            // A tab for a new item has an empty ItemId, and the selected project item tab is
            // cleared.
            if (projectItem == null)
                Other.AppData.SelectedProjectItemTab = null;

            ProjectItemControl newProjectItemControl = new()
            {
                Dock = DockStyle.Fill,
                IsExecutionOpen = _isExecutionOpen
            };
            newProjectItemControl.SetProjectProperties();

            if (projectItem == null)
            {
                newProjectItemControl.DisplayGroup = displayGroupId;
                newProjectItemControl.CreateNewProjectItem();
            }
            else
            {
                newProjectItemControl.ActiveProjectItem = projectItem;
            }

            newProjectItemControl.ItemChange += NewProjectItemControlOnItemChange;
            newProjectItemControl.EnterKey += NewProjectItemControlOnEnterKey;
            newProjectItemControl.ProjectChange += NewProjectItemControlOnProjectChange;
            newProjectItemControl.Execute += ExecuteTab;
            newProjectItemControl.OpenInBasic += OpenTabInBasic;
            // Same guard as running a tab: ignored while the main tab is visible or an execution
            // is open.
            newProjectItemControl.CreateCurlCommand += (_, _) =>
            {
                if (IsMainTabVisible() || _isExecutionOpen)
                    return;

                OpenCurlForm(ExecuteItemsTypeEnum.Current);
            };
            // Each define request stores a page index for the project dialog and opens it for the
            // existing project.
            newProjectItemControl.DefineParameter += (_, _) => DefineProjectData(2);
            newProjectItemControl.DefineValidation += (_, _) => DefineProjectData(3);
            newProjectItemControl.DefineChaining += (_, _) => DefineProjectData(4);
            newProjectItemControl.DefineHeader += (_, _) => DefineProjectData(1);
            newProjectItemControl.DefineUrlData += (_, _) => DefineProjectData(0);
            newProjectItemControl.DefineCertificate += (_, _) => DefineProjectData(6);
            newProjectItemControl.DefineUrlEncoding += (_, _) => DefineProjectData(6);

            // The dynamic data lists are built before FillUiFromData fills the controls.
            newProjectItemControl.CreateDynamicDataList(GlobalValues.DynamicDataTypeEnum.Parameters);
            newProjectItemControl.CreateDynamicDataList(GlobalValues.DynamicDataTypeEnum.Validations);
            newProjectItemControl.CreateDynamicDataList(GlobalValues.DynamicDataTypeEnum.Chainings);
            newProjectItemControl.FillUiFromData();

            requestItemTabPage.Controls.Add(newProjectItemControl);
            mainTabControl.TabPages.Add(requestItemTabPage);

            // The new tab is the last page, so its index is Count - 1.
            if (selectTab)
                mainTabControl.SelectedIndex = mainTabControl.TabPages.Count - 1;

            newProjectItemControl.SetFocus();
            _projectItemControls.Add(new(tabId, newProjectItemControl));
            // FinalizeUi runs last, after the control is placed, focused and registered.
            newProjectItemControl.FinalizeUi();
        }

        /// <summary>
        /// Ignored while the main tab is visible or an execution is open.
        /// </summary>
        private void ExecuteTab(object? sender, bool isPureExecution)
        {
            if (IsMainTabVisible() || _isExecutionOpen)
                return;

            // A pure (Lite) run is one without monitoring, as for the open tabs' Lite entry.
            if (isPureExecution)
                OpenExecutionForm(ExecuteItemsTypeEnum.Current, Other.AppData.ApplicationSettings.ExecutionOrderType, "", false);
            else
                OpenExecutionForm(ExecuteItemsTypeEnum.Current, Other.AppData.ApplicationSettings.ExecutionOrderType, "", true);
        }

        /// <summary>
        /// Opens the current tab as a basic request, running it at once when executeImmediately is
        /// true; ignored under the same conditions as running a tab.
        /// </summary>
        private void OpenTabInBasic(object? sender, bool executeImmediately)
        {
            if (IsMainTabVisible() || _isExecutionOpen)
                return;

            if (executeImmediately)
                OpenTabsAsBasicRequest(ExecuteItemsTypeEnum.Current, true);
            else
                OpenTabsAsBasicRequest(ExecuteItemsTypeEnum.Current, false);
        }

        /// <summary>
        /// The index is stored in SelectedProjectTab before the dialog opens.
        /// </summary>
        private void DefineProjectData(int selectedTabIndex)
        {
            Other.AppData.SelectedProjectTab = selectedTabIndex;
            OpenProjectPropertiesForm(false);
        }

        /// <summary>
        /// The Enter key in an item control acts as a click on the apply-changes menu.
        /// </summary>
        private void NewProjectItemControlOnEnterKey(object? sender, EventArgs eventArgs)
        {
            applyItemChangesMenu.PerformClick();
        }

        /// <summary>
        /// Any project change from one control rebuilds all three data lists in every open control.
        /// </summary>
        private void NewProjectItemControlOnProjectChange(object? sender, EventArgs eventArgs)
        {
            foreach (KeyValuePair<string, ProjectItemControl> projectItemPair in _projectItemControls)
            {
                projectItemPair.Value.CreateDynamicDataList(GlobalValues.DynamicDataTypeEnum.Parameters);
                projectItemPair.Value.CreateDynamicDataList(GlobalValues.DynamicDataTypeEnum.Validations);
                projectItemPair.Value.CreateDynamicDataList(GlobalValues.DynamicDataTypeEnum.Chainings);
            }
        }

        private void NewProjectItemControlOnItemChange(object? sender, EventArgs eventArgs)
        {
            // Events from any sender other than a ProjectItemControl are ignored.
            if (sender is not ProjectItemControl changedControl)
                return;

            string tabId = _projectItemControls.First(x => x.Value == changedControl).Key;
            // Both lookups use First, so they throw if the control or its tab is no longer
            // registered.
            Components.AppTabPage mainTabPage = mainTabControl.TabPages.Cast<Components.AppTabPage>().First(x => string.Compare(tabId, x.TabId, StringComparison.OrdinalIgnoreCase) == 0);

            // The dirty marker is added only on the first change, so repeated edits do not add it
            // again.
            if (!mainTabPage.IsDirty)
            {
                mainTabPage.IsDirty = true;
                mainTabPage.AddDirtyCharacter();
            }
            RefreshActions(GlobalValues.RefreshActionsEnum.EnableSave);
        }

        /// <summary>
        /// Unlike the other lookups, the id match here is ordinal and case-sensitive, and First
        /// throws if the item has no row.
        /// </summary>
        private void SelectNewItemInList(ProjectItem projectItem, bool clearCurrentSelection)
        {
            if (clearCurrentSelection)
                projectItemsListView.SelectedItems.Clear();

            Components.ThemedListViewItem lvi = projectItemsListView.Items.Cast<Components.ThemedListViewItem>().First(x => string.Compare(x.Tag.ToString(), projectItem.Id, StringComparison.Ordinal) == 0);
            lvi.Selected = true;
            lvi.Focused = true;
            lvi.EnsureVisible();
        }

        private AskSaveEnum AskToSaveDirtyProject()
        {
            // The third button, Cancel, is the default; closing the box any other way also falls
            // to Cancel.
            switch (MessageBox.Show(Messages.projectDirtyConfirm, "HttpMaster", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3))
            {
                case DialogResult.Yes:
                    // A failed save returns Cancel, so the caller stops as if the user had
                    // cancelled.
                    if (!SaveProject())
                        return AskSaveEnum.Cancel;
                    return AskSaveEnum.Yes;
                case DialogResult.No:
                    return AskSaveEnum.No;
                default:
                    return AskSaveEnum.Cancel;
            }
        }

        /// <summary>
        /// Only asks; applying the changes on Yes is left to the caller.
        /// </summary>
        private AskSaveEnum AskToApplyDirtyProjectItem(bool singleItem)
        {
            switch (MessageBox.Show(singleItem ? Messages.projectItemDirtyConfirm : Messages.projectItemsDirtyConfirm, "HttpMaster", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3))
            {
                case DialogResult.Yes:
                    return AskSaveEnum.Yes;
                case DialogResult.No:
                    return AskSaveEnum.No;
                default:
                    return AskSaveEnum.Cancel;
            }
        }

        private bool IsProjectDirty()
        {
            return Other.AppData.CurrentProject is not null && Other.AppData.CurrentProject.IsDirty;
        }

        private bool AreProjectItemsDirty()
        {
            // True when any open item control has unsaved changes.
            return _projectItemControls is not null && _projectItemControls.Any(x => x.Value.IsDirty);
        }

        /// <summary>
        /// True means the caller should stop; No, or Yes with a successful save, returns false.
        /// </summary>
        private bool IsDirtyProjectCancel()
        {
            // Dirty items alone also lead to the project save question, not to the item apply
            // question.
            if (IsProjectDirty() || AreProjectItemsDirty())
            {
                if (AskToSaveDirtyProject() == AskSaveEnum.Cancel)
                    return true;
            }

            return false;
        }

        private void MenuSaveProject(object sender, EventArgs e)
        {
            // The save result is not used here.
            SaveProject();
        }
    }
}
