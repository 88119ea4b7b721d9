/*
 * Builds and rebuilds the main form's dynamic drop-downs: recent project and execution file lists,
 * execution group and display group entries, and the global URL list used to open selected items
 * as basic requests. Each Handle method first clears the drop-downs it owns and then refills them
 * from AppData, so it can be called again whenever settings or the current project change. Most
 * entries store an id or file path in Tag or capture it in a closure, and their click handlers use
 * it to pick what to open, execute or export. Menu and toolbar copies are built as separate items
 * with matching text, tag, image and enabled state, so both show the same choices. It also opens a
 * project given as a command-line argument.
 */
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
using static HttpMaster.Global.GlobalValues;

namespace HttpMaster.Windows
{
    /// <summary>
    /// The main form.
    /// </summary>
    public partial class MainForm : BaseForm
    {
        #region HANDLE MENU FILE

        #region HANDLE RECENT FILES

        /// <summary>
        /// Rebuilds the recent list for one kind only, in both the menu and the split button, so
        /// the other kind's lists are left as they are. When the stored list is empty, the method
        /// returns right after clearing, so neither a separator nor the manage entry is shown.
        /// </summary>
        private void HandleRecentFilesMenu(RecentFileTypeEnum recentFileType)
        {
            if (recentFileType == RecentFileTypeEnum.Project)
            {
                recentProjectMenu.DropDownItems.Clear();
                openProjectButton.DropDownItems.Clear();
            }
            if (recentFileType == RecentFileTypeEnum.Execution)
            {
                recentExecutionFileMenu.DropDownItems.Clear();
                openExecutionFileButton.DropDownItems.Clear();
            }

            // The kind picks both the settings list to read and, below, the targets, extension and
            // icon, so every later step depends on this one value.
            List<string> recentFiles = recentFileType == RecentFileTypeEnum.Project ? AppData.ApplicationSettings.RecentProjects : AppData.ApplicationSettings.RecentExecutionFiles;
            if (recentFiles.Count == 0)
                return;

            AppToolStripMenuItem addMenu = recentFileType == RecentFileTypeEnum.Project ? recentProjectMenu : recentExecutionFileMenu;
            AppToolStripSplitButton addButton = recentFileType == RecentFileTypeEnum.Project ? openProjectButton : openExecutionFileButton;

            string projectExtension = "." + (recentFileType == RecentFileTypeEnum.Project ? "hmpr" : "hmex");
            Image fileImg = Icons.GetImageFromResourceIcon(recentFileType == RecentFileTypeEnum.Project ? "project" : "executionResults");

            foreach (string file in recentFiles)
            {
                // Entries whose extension doesn't match are skipped here but stay in the stored
                // list. For example, in the project list "C:\work\api.HMPR" matches ".hmpr"
                // because case is ignored, while "run.hmex" is left out.
                if (string.Compare(Path.GetExtension(file), projectExtension, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    AppToolStripMenuItem addMenuSub = new AppToolStripMenuItem
                    {
                        Text = AppProcedures.AdjustRecentFileText(file, 100),
                        Tag = file,
                        Image = fileImg
                    };
                    // The project that is open now is shown but disabled, so it can't be reopened
                    // from its own entry. Paths are compared whole and case-insensitively.
                    if (recentFileType == RecentFileTypeEnum.Project && AppData.CurrentProject != null && string.Compare(AppData.CurrentProject.FileLocation, file, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        addMenuSub.Enabled = false;
                    }
                    addMenuSub.MenuClickEvent += MenuOpenRecentFile;
                    addMenu.DropDownItems.Add(addMenuSub);

                    // A ToolStripItem can belong to only one owner, so the split button gets its
                    // own item copied from the menu item, including the disabled state set above.
                    AppToolStripMenuItem addButtonSub = new AppToolStripMenuItem
                    {
                        Text = addMenuSub.Text,
                        Tag = addMenuSub.Tag,
                        Image = addMenuSub.Image,
                        Enabled = addMenuSub.Enabled
                    };
                    addButtonSub.MenuClickEvent += MenuOpenRecentFile;
                    addButton.DropDownItems.Add(addButtonSub);
                }
            }

            // The separator and the manage entry are added even when every file was filtered out
            // by extension; in that case they are the only entries.
            addMenu.DropDownItems.Add(new ToolStripSeparator());
            addButton.DropDownItems.Add(new ToolStripSeparator());

            // The menu text starts with "&" to give the menu entry a keyboard mnemonic; the button
            // copy has no "&".
            var manageRecentMenu = new AppToolStripMenuItem { Text = $"&{FormStrings.manageList}" + " ..." };
            var manageRecentButton = new AppToolStripMenuItem { Text = FormStrings.manageList + " ..." };
            
            if (recentFileType == RecentFileTypeEnum.Project)
            {
                manageRecentMenu.MenuClickEvent += MenuManageRecentProjects;
                manageRecentButton.MenuClickEvent += MenuManageRecentProjects;
            }
            if (recentFileType == RecentFileTypeEnum.Execution)
            {
                manageRecentMenu.MenuClickEvent += MenuManageRecentExecutions;
                manageRecentButton.MenuClickEvent += MenuManageRecentExecutions;
            }
            
            addMenu.DropDownItems.Add(manageRecentMenu);
            addButton.DropDownItems.Add(manageRecentButton);
        }

        /// <summary>
        /// While a project is open the recent project list can't be managed: an error message is
        /// shown and the dialog is not opened.
        /// </summary>
        private void MenuManageRecentProjects(object? sender, EventArgs eventArgs)
        {
            if (AppData.CurrentProject != null)
            {
                MessageBox.Show(Messages.preventManageRecentList, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            OpenManageRecentForm(RecentFileTypeEnum.Project);
        }

        private void MenuManageRecentExecutions(object? sender, EventArgs eventArgs)
        {
            OpenManageRecentForm(RecentFileTypeEnum.Execution);
        }

        /// <summary>
        /// Hands the stored list for the chosen kind to the dialog and writes the dialog's result
        /// back only when it closes with OK. Any other result leaves the settings and the
        /// drop-downs as they were.
        /// </summary>
        private void OpenManageRecentForm(RecentFileTypeEnum recentFileType)
        {
            using var manageForm = new ManageRecentItemsForm();
            manageForm.HeaderTitle = TextManager.GetFormHeaderTitle(manageForm.Name);
            manageForm.RecentFileType = recentFileType;
            switch (recentFileType)
            {
                case RecentFileTypeEnum.Project:
                    manageForm.RecentItems = AppData.ApplicationSettings.RecentProjects; ;
                    break;
                case RecentFileTypeEnum.Execution:
                    manageForm.RecentItems = AppData.ApplicationSettings.RecentExecutionFiles;
                    break;
            }
            // FillData runs after RecentFileType and RecentItems are set, so the dialog loads from
            // those values.
            manageForm.FillData();
            if (manageForm.ShowDialog() != DialogResult.OK)
                return;

            // After OK, the stored list for that kind becomes the dialog's RecentItems, and
            // HandleRecentFilesMenu then rebuilds both drop-downs from it.
            switch (recentFileType)
            {
                case RecentFileTypeEnum.Project:
                    AppData.ApplicationSettings.RecentProjects.Clear();
                    AppData.ApplicationSettings.RecentProjects = manageForm.RecentItems;
                    break;
                case RecentFileTypeEnum.Execution:
                    AppData.ApplicationSettings.RecentExecutionFiles.Clear();
                    AppData.ApplicationSettings.RecentExecutionFiles = manageForm.RecentItems;
                    break;
            }
            HandleRecentFilesMenu(recentFileType);
        }

        #endregion

        #endregion

        #region HANDLE EXECUTION GROUPS

        /// <summary>
        /// Clears six drop-downs and refills them with one entry per execution group, in project
        /// order. With no project or no group list, all six stay empty.
        /// </summary>
        private void HandleExecutionGroupsMenu()
        {
            executeGroupMenu.DropDownItems.Clear();
            executeGroupButton.DropDownItems.Clear();
            openGroupAsBasicMenu.DropDownItems.Clear();
            openGroupAsBasicButton.DropDownItems.Clear();
            executeGroupWithoutMenu.DropDownItems.Clear();
            createCurlGroupMenu.DropDownItems.Clear();
            
            if (AppData.CurrentProject?.ExecutionGroups == null)
                return;

            // The order counts groups from 1 and sets the shortcuts of the execute and
            // open-as-basic entries. For example, the third group gets Alt+3 to execute and
            // Ctrl+Alt+3 to open, and groups from the tenth on get no shortcut.
            int order = 1;
            foreach (ExecutionGroup executionGroup in AppData.CurrentProject.ExecutionGroups)
            {
                // Each create call builds a new item, so the menu and the button never share one
                // instance.
                executeGroupMenu.DropDownItems.Add(CreateExecuteGroupMenuItem(executionGroup, order));
                executeGroupButton.DropDownItems.Add(CreateExecuteGroupMenuItem(executionGroup, order));

                openGroupAsBasicMenu.DropDownItems.Add(CreateOpenGroupMenuItem(executionGroup, order));
                openGroupAsBasicButton.DropDownItems.Add(CreateOpenGroupMenuItem(executionGroup, order));

                executeGroupWithoutMenu.DropDownItems.Add(CreateExecuteGroupWithoutMenuItem(executionGroup));
                
                createCurlGroupMenu.DropDownItems.Add(CreateCurlGroupMenuItem(executionGroup));

                order += 1;
            }
        }
        
        /// <summary>
        /// Passes the current project to the search button and refills it, then rebuilds the
        /// new-item and manage-order drop-downs with one entry per display group. The separator is
        /// added only when at least one display group exists.
        /// </summary>
        private void HandleDisplayGroupsMenu()
        {
            searchDisplayGroupsButton.CurrentProject = AppData.CurrentProject;
            searchDisplayGroupsButton.FillData();

            newItemButton.DropDownItems.Clear();
            manageExecutionOrderButton.DropDownItems.Clear();
            
            if (AppData.CurrentProject?.DisplayGroups != null)
            {
                if (AppData.CurrentProject.DisplayGroups.Any())
                {
                    newItemButton.DropDownItems.Add(new ToolStripSeparator());
                }
                
                foreach (DisplayGroup displayGroup in AppData.CurrentProject.DisplayGroups)
                {
                    newItemButton.DropDownItems.Add(CreateAddItemToDisplayGroupMenuItem(displayGroup));
                    manageExecutionOrderButton.DropDownItems.Add(CreateManageDisplayGroupOrderMenuItem(displayGroup));
                }
            }

            // The create-display-group entry is added even with no project and borrows the menu's
            // shortcut, so both places show the same keys.
            var manageDisplayGroupsItem = new AppToolStripMenuItem
            {
                Text = FormStrings.createNewDisplayGroup + " ...",
                Image = Icons.GetImageFromResourceIcon("manageDisplayGroups"),
                ShortcutKeys = manageDisplayGroupsMenu.ShortcutKeys
            };
            manageDisplayGroupsItem.MenuClickEvent += (s, e) => { ManageDisplayGroups(false); };
            // It is inserted at index 0 after the loop so that it comes before the separator and
            // the display group entries.
            newItemButton.DropDownItems.Insert(0, manageDisplayGroupsItem);            
        }
        
        /// <summary>
        /// Tag holds the group id, which ExecuteGroup reads back from the sender. This entry runs
        /// the group with monitorData set to true.
        /// </summary>
        private ToolStripMenuItem CreateExecuteGroupMenuItem(ExecutionGroup group, int order)
        {
            var addMenuItem = new AppToolStripMenuItem
            {
                Text = group.Name,
                Image = Icons.GetImageFromResourceIcon("executeGroup"),
                Tag = group.Id,
                ShortcutKeys = SetExecutionGroupShortcut(order, false)
            };
            addMenuItem.MenuClickEvent += (sender, e) =>
            {
                ExecuteGroup(sender, true);
            };

            return addMenuItem;
        }

        /// <summary>
        /// The closure captures the display group's id, and a click opens a new item for that group
        /// through OpenItem(true, id); the Tag is not read on click.
        /// </summary>
        private ToolStripMenuItem CreateAddItemToDisplayGroupMenuItem(DisplayGroup group)
        {
            var addMenuItem = new AppToolStripMenuItem
            {
                Text = group.Name + " ...",
                Image = newItemButton.Image,
                Tag = group.Id
            };
            addMenuItem.MenuClickEvent += (sender, e) =>
            {
                OpenItem(true, group.Id);
            };

            return addMenuItem;
        }

        /// <summary>
        /// A click opens the execution-order window for this display group, using the id captured
        /// in the closure.
        /// </summary>
        private ToolStripMenuItem CreateManageDisplayGroupOrderMenuItem(DisplayGroup group)
        {
            var addMenuItem = new AppToolStripMenuItem
            {
                Text = group.Name + " ...",
                Image = manageExecutionOrderButton.Image,
                Tag = group.Id
            };
            addMenuItem.MenuClickEvent += (sender, e) =>
            {
                OpenMenuManageExecutionOrderWindow(group.Id);
            };

            return addMenuItem;
        }

        /// <summary>
        /// Finds the list view group whose Tag text equals the id, ignoring case, and returns that
        /// group's first item in Items order. Returns null when there is no such group or the group
        /// has no items.
        /// </summary>
        private ThemedListViewItem? GetFirstGroupItem(string groupId)
        {
            ListViewGroup requiredGroup = projectItemsListView.Groups.Cast<ListViewGroup>().FirstOrDefault(x => x.Tag.ToString().Equals(groupId, StringComparison.OrdinalIgnoreCase));
            if (requiredGroup == null)
                return null;
            return projectItemsListView.Items.Cast<ThemedListViewItem>().FirstOrDefault(x => x.Group == requiredGroup);
        }

        /// <summary>
        /// Same as the execute entry but calls ExecuteGroup with monitorData set to false, and it
        /// has no shortcut.
        /// </summary>
        private ToolStripMenuItem CreateExecuteGroupWithoutMenuItem(ExecutionGroup executionGroup)
        {
            var addMenuItem = new AppToolStripMenuItem
            {
                Text = executionGroup.Name,
                Tag = executionGroup.Id,
                Image = Icons.GetImageFromResourceIcon("executeGroupWithout")
            };
            addMenuItem.MenuClickEvent += (sender, e) =>
            {
                ExecuteGroup(sender, false);
            };

            return addMenuItem;
        }

        /// <summary>
        /// Reads the group id from the clicked item's Tag and opens the execution form for that
        /// group, using the execution order type from the application settings. The finally block
        /// puts back the default cursor even if opening throws.
        /// </summary>
        private void ExecuteGroup(object? sender, bool monitorData)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string groupId = ((AppToolStripMenuItem)sender!).Tag.ToString();
                OpenExecutionForm(ExecuteItemsTypeEnum.Group, AppData.ApplicationSettings.ExecutionOrderType, groupId, monitorData);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Open-as-basic entry; the true flag adds Control to the Alt+digit shortcut so it differs
        /// from the execute entry.
        /// </summary>
        private ToolStripMenuItem CreateOpenGroupMenuItem(ExecutionGroup executionGroup, int order)
        {
            var addMenuItem = new AppToolStripMenuItem
            {
                Text = executionGroup.Name,
                Image = Icons.GetImageFromResourceIcon("openGroupAsBasic"),
                Tag = executionGroup.Id,
                ShortcutKeys = SetExecutionGroupShortcut(order, true)
            };
            addMenuItem.MenuClickEvent += MenuOpenGroupAsBasicRequest;

            return addMenuItem;
        }

        /// <summary>
        /// Opens the curl form for the group whose id is in the clicked item's Tag; this entry has
        /// no image and no shortcut.
        /// </summary>
        private ToolStripMenuItem CreateCurlGroupMenuItem(ExecutionGroup executionGroup)
        {
            var addMenuItem = new AppToolStripMenuItem
            {
                Text = executionGroup.Name,
                Tag = executionGroup.Id
            };
            addMenuItem.MenuClickEvent += (sender, e) =>
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    string groupId = ((AppToolStripMenuItem)sender!).Tag.ToString();
                    OpenCurlForm(ExecuteItemsTypeEnum.Group, groupId);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            };

            return addMenuItem;
        }

        /// <summary>
        /// Looks up the clicked group by the id in Tag, ignoring case. It returns quietly when the
        /// group isn't found and shows an error when the group has no items.
        /// </summary>
        private void MenuOpenGroupAsBasicRequest(object? sender, EventArgs eventArgs)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                AppToolStripMenuItem clickedMenuItem = (AppToolStripMenuItem)sender;
                string groupId = clickedMenuItem.Tag.ToString();
                ExecutionGroup? currentExecutionGroup = AppData.CurrentProject.ExecutionGroups.FirstOrDefault(g => string.Compare(g.Id, groupId, StringComparison.OrdinalIgnoreCase) == 0);
                if (currentExecutionGroup == null)
                    return;
                if (currentExecutionGroup.ExecutionItems == null || !currentExecutionGroup.ExecutionItems.Any())
                {
                    MessageBox.Show(Messages.executionGroupNoItems, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The join keeps only group items whose id matches a project item, in group order,
                // since LINQ join keeps the order of the outer sequence. Group items with no
                // matching project item are dropped.
                var executionGroupProjectItemPairs = from executionItem in currentExecutionGroup.ExecutionItems
                                                     join projectItem in AppData.CurrentProject.ProjectItems
                                                     on executionItem.Id equals projectItem.Id
                                                     select new { ExecutionItem = executionItem, ProjectItem = projectItem };

                //Check if request items are opened (requierd for open as basic request to be opened)
                if (!ApplyDirtyItemTabs(executionGroupProjectItemPairs.Select(x => x.ProjectItem.Id).ToList()))
                {
                    return;
                }

                // The dictionary is keyed by project item id, so a group that lists the same id
                // twice makes ToDictionary throw.
                var tempItems = executionGroupProjectItemPairs.ToDictionary(i => i.ProjectItem.Id, i => i.ProjectItem.Name);
                List<KeyValuePair<string, BasicRequestData>>? requests = AppProcedures.PrepareItemsForBasicRequest(tempItems);
                // A null result from PrepareItemsForBasicRequest ends the action without opening
                // any form.
                if (requests == null)
                    return;

                //Open from existing
                AppProcedures.OpenBasicRequestForm(requests, OpenBasicRequestTypeEnum.Open, null, false, PrepareBasicRequestForm());

                // PrepareUiForExecution runs only after the basic request form has been opened.
                PrepareUiForExecution();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Maps group positions 1 to 9 onto Alt plus that digit, and the open flag adds Control.
        /// For example, order 2 with open set to true gives Alt+Ctrl+2. Any other order, including
        /// 0 or 10, gives Keys.None, meaning no shortcut.
        /// </summary>
        private Keys SetExecutionGroupShortcut(int order, bool open)
        {
            var shortcutKeys = Keys.Alt;
            if (open)
            {
                shortcutKeys |= Keys.Control;
            }
            switch (order)
            {
                case 1:
                    return shortcutKeys | Keys.D1;
                case 2:
                    return shortcutKeys | Keys.D2;
                case 3:
                    return shortcutKeys | Keys.D3;
                case 4:
                    return shortcutKeys | Keys.D4;
                case 5:
                    return shortcutKeys | Keys.D5;
                case 6:
                    return shortcutKeys | Keys.D6;
                case 7:
                    return shortcutKeys | Keys.D7;
                case 8:
                    return shortcutKeys | Keys.D8;
                case 9:
                    return shortcutKeys | Keys.D9;
                default:
                    return Keys.None;
            }
        }

        #endregion

        #region HANDLE CLI

        /// <summary>
        /// When OpenProject fails, nothing is added to the recent list and the UI isn't updated. On
        /// success, the path is saved as a recent project before the UI refresh, which may restore
        /// the last selected items.
        /// </summary>
        internal void OpenProjectFileArgument(string fileName)
        {
            if (!OpenProject(fileName))
                return;

            SaveRecentFile(RecentFileTypeEnum.Project, fileName);
            UpdateMainUi(true, false, GetLastSelectedStoredItems());
        }

        /// <summary>
        /// Returns null when the select-last-item setting is off. Otherwise it returns the
        /// selection stored for the current project id, and the id passed is null when no project
        /// is open.
        /// </summary>
        private List<string>? GetLastSelectedStoredItems()
        {
            if (!AppData.ApplicationSettings.SelectLastRequestItem)
                return null;

            var settingsManager = new SettingsManager();
            return settingsManager.GetSelectedItems(AppData.ApplicationSettings, AppData.CurrentProject?.Id);
        }
        
        #endregion

        #region HANDLE OPEN AS BASIC

        /// <summary>
        /// Rebuilds the open-with drop-down from the current selection and the project's global URL
        /// list. With no project the drop-down is left empty, with not even the manage entry.
        /// </summary>
        private void HandleOpenAsBasicContextMenu(AppToolStripMenuItem openWithMenu, bool executeImmediately)
        {
            openWithMenu.DropDownItems.Clear();
            if (AppData.CurrentProject == null)
                return;

            List<string> requestItemIds = GetRequestItemIds(ExecuteItemsTypeEnum.Selected);

            //Select project items based on order of item selection
            var selectedItems = requestItemIds.Select((id, index) => new Tuple<string, int>(id, index));
            // Orders project items by their position in the selection, so requests open in the
            // order the items were selected; for example, selecting B and then A gives B, A. The
            // query is deferred, so it runs again when a click handler enumerates it.
            var selectedProjectItems = AppData.CurrentProject.ProjectItems
                .Join(selectedItems, pi => pi.Id, si => si.Item1, (pi, si) => new { pi, si })
                .OrderBy(x => x.si.Item2)
                .Select(x => x.pi);

            // URL entries are enabled only when at least one selected item has UrlOption
            // "relative", compared case-insensitively.
            var hasRelativeItems = selectedProjectItems.Any(x => string.Compare(x.UrlOption, "relative", StringComparison.OrdinalIgnoreCase) == 0);
            if (AppData.CurrentProject.GlobalUrlList != null && AppData.CurrentProject.GlobalUrlList.Any())
            {
                Image image = Icons.GetImageFromResourceIcon(executeImmediately ? "executeAsBasic" : "openAsBasic");
                foreach (string globalUrl in AppData.CurrentProject.GlobalUrlList)
                {
                    var addMenuItem = new AppToolStripMenuItem
                    {
                        Text = globalUrl,
                        Tag = globalUrl,
                        Image = image,
                        Enabled = hasRelativeItems,
                        Checked = globalUrl.Equals(AppData.CurrentProject.Url, StringComparison.CurrentCulture)
                    };
                    // On click, the URL comes from the item's Tag. It then runs the same dirty-tab
                    // check and preparation as the group path and opens the form in Execute or
                    // Open mode with that URL.
                    addMenuItem.MenuClickEvent += (sender, e) =>
                    {
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            AppToolStripMenuItem contextMenuItem = (AppToolStripMenuItem)sender!;
                            string url = contextMenuItem.Tag.ToString();

                            if (!ApplyDirtyItemTabs(requestItemIds))
                            {
                                return;
                            }

                            List<KeyValuePair<string, BasicRequestData>>? requests = AppProcedures.PrepareItemsForBasicRequest(selectedProjectItems.ToDictionary(k => k.Id, v => v.Name));
                            if (requests == null)
                                return;
                            AppProcedures.OpenBasicRequestForm(requests, executeImmediately ? OpenBasicRequestTypeEnum.Execute : OpenBasicRequestTypeEnum.Open, url, executeImmediately, PrepareBasicRequestForm());

                            PrepareUiForExecution();
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    };

                    openWithMenu.DropDownItems.Add(addMenuItem);
                }

                // The "all" entry appears only when there are at least two global URLs and the
                // menu isn't the execute-immediately one. It opens in OpenAll mode with no single
                // URL.
                if(AppData.CurrentProject.GlobalUrlList.Count > 1 && !executeImmediately)
                {
                    var allGlobalUrlsItem = new AppToolStripMenuItem
                    {
                        Text = FormStrings.all,
                        Image = image,
                        Enabled = hasRelativeItems
                    };
                    allGlobalUrlsItem.MenuClickEvent += (sender, e) =>
                    {
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            if (!ApplyDirtyItemTabs(requestItemIds))
                            {
                                return;
                            }

                            List<KeyValuePair<string, BasicRequestData>>? requests = AppProcedures.PrepareItemsForBasicRequest(selectedProjectItems.ToDictionary(k => k.Id, v => v.Name));
                            if (requests == null)
                                return;
                            AppProcedures.OpenBasicRequestForm(requests, OpenBasicRequestTypeEnum.OpenAll, null, executeImmediately, PrepareBasicRequestForm());

                            PrepareUiForExecution();
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    };
                    openWithMenu.DropDownItems.Add(new ToolStripSeparator());
                    openWithMenu.DropDownItems.Add(allGlobalUrlsItem);
                }
            }          

            var manageGlobalUrlList = new AppToolStripMenuItem
            {
                Text = FormStrings.manageGlobalUrlList + " ...",
                Image = Icons.GetImageFromResourceIcon("manageList")
            };
            manageGlobalUrlList.MenuClickEvent += (sender, e) => { OpenGlobalUrlListForm(); };
            // A separator goes before the manage entry only when entries already exist above it,
            // so an empty list shows only the manage entry.
            if (openWithMenu.DropDownItems.Count > 0)
            {
                openWithMenu.DropDownItems.Add(new ToolStripSeparator());
            }
            openWithMenu.DropDownItems.Add(manageGlobalUrlList);
        }
        #endregion
    }
}
