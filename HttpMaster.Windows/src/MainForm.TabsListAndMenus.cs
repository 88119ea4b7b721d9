/*
 * Manages the main window's editing tabs, request list and menus: closing tabs with prompts for
 * unsaved changes, applying an edited request back into the current project and its list view, and
 * menu commands that create, clone, delete or open items and projects. Each open tab is paired
 * with a ProjectItemControl through _projectItemControls, matched by tab id. Saving runs from
 * CloseTab or OnClosingAllTabs through ApplyItemChanges into FinalizeItemApply, which replaces the
 * stored ProjectItem in AppData.CurrentProject and rebuilds its list row. PrepareMainList sets up
 * columns, sorting and selection tracking; a column is hidden by a width of zero, and selected ids
 * are written to settings on each selection change.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Controls;
using HttpMaster.Windows.Other;

// ReSharper disable LocalizableElement
#endregion

namespace HttpMaster.Windows
{
    public partial class MainForm : BaseForm
    {
        /// <summary>
        /// Runs before several tabs close. It asks one question for all dirty tabs rather than one
        /// per tab. Setting Cancel keeps every tab open.
        /// </summary>
        private void OnClosingAllTabs(object sender, TabCloseEventArgs tabCloseEventArgs)
        {
            var itemControls = _projectItemControls;
            // With KeepSelectedTab, the tab that stays open is left out, so its unsaved edits
            // neither trigger the prompt nor get saved or discarded here.
            if (tabCloseEventArgs.CloseTabsType == GlobalValues.CloseTabsTypeEnum.KeepSelectedTab)
            {
                itemControls = _projectItemControls.Where(x => string.Compare(x.Key, tabCloseEventArgs.TabId, StringComparison.Ordinal) != 0).ToList();
            }

            if (itemControls.Any(x => x.Value.IsDirty))
            {
                // The false argument is passed for this multi-tab prompt, where CloseTab passes
                // true for a single tab.
                var saveCurrentTab = AskToApplyDirtyProjectItem(false);
                switch (saveCurrentTab)
                {
                    case AskSaveEnum.Yes:
                        break;
                    case AskSaveEnum.No:
                        break;
                    case AskSaveEnum.Cancel:
                        tabCloseEventArgs.Cancel = true;
                        return;
                }

                var saveTabs = saveCurrentTab == AskSaveEnum.Yes;

                // With Yes, each dirty tab is applied in turn; with No, the dirty flags are simply
                // cleared, which discards the edits as far as later close checks are concerned.
                foreach (var singleItem in itemControls.Where(x => x.Value.IsDirty))
                {
                    if (saveTabs)
                    {
                        // If one apply fails, closing stops at once. Tabs already applied in this
                        // loop stay applied and clean, and the rest keep their dirty flag.
                        if (!ApplyItemChanges(mainTabControl.TabPages.Cast<AppTabPage>().First(x => string.Compare(x.TabId, singleItem.Key, StringComparison.Ordinal) == 0)))
                        {
                            tabCloseEventArgs.Cancel = true;

                            return;
                        }
                    }

                    singleItem.Value.IsDirty = false;
                }
            }
        }

        /// <summary>
        /// First throws InvalidOperationException when no control is registered for the tab. This
        /// match ignores case, while the lookup in OnClosingAllTabs is case-sensitive.
        /// </summary>
        private ProjectItemControl GetProjectItemControlForTab(string tabId)
        {
            return _projectItemControls.First(x => string.Compare(x.Key, tabId, StringComparison.OrdinalIgnoreCase) == 0).Value;
        }

        /// <summary>
        /// Returns false to keep the tab open, either after Cancel or after a failed apply. Only
        /// the control entries are removed here; the tab page itself is not touched.
        /// </summary>
        private bool CloseTab(AppTabPage tabPage)
        {
            var projectItemControl = GetProjectItemControlForTab(tabPage.TabId);

            if (projectItemControl.IsDirty)
            {
                var result = AskToApplyDirtyProjectItem(true);

                switch (result)
                {
                    case AskSaveEnum.Yes:
                        if (!ApplyItemChanges(tabPage))
                        {
                            return false;
                        }
                        break;
                    case AskSaveEnum.No:
                        break;
                    case AskSaveEnum.Cancel:
                        return false;
                }
            }

            // The id is read after a possible apply, because FinalizeItemApply may have put a new
            // instance of the item into the project.
            var projectItemId = projectItemControl.ActiveProjectItem.Id;

            var projectItem = AppData.CurrentProject.ProjectItems.FirstOrDefault(x => string.Compare(x.Id, projectItemId, StringComparison.Ordinal) == 0);
            if (projectItem != null)
            {
                // Releases the lock on the stored item so it can be deleted or edited again from
                // the list; MenuDeleteItem skips items that are locked.
                projectItem.IsLocked = false;
            }

            // Removes every control entry whose active item has this id, not just the one that
            // belongs to this tab.
            _projectItemControls.RemoveAll(x => string.Compare(x.Value.ActiveProjectItem.Id, projectItemId, StringComparison.Ordinal) == 0);

            return true;
        }

        /// <summary>
        /// Returns true when the tab has no unsaved edits. When it is dirty, the edits are stored
        /// only if no execution window is open and SaveItem succeeds.
        /// </summary>
        private bool ApplyItemChanges(AppTabPage tabPage)
        {
            var result = true;
            var projectItemControl = GetProjectItemControlForTab(tabPage.TabId);

            if (projectItemControl.IsDirty)
            {
                // While an execution is open, changes cannot be applied. The user is sent to the
                // execution form instead, and the tab stays dirty.
                if (_isExecutionOpen)
                {
                    MessageBox.Show(Texts.Messages.executionPreventsApplyingChanges, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    result = false;
                    BringExecutionFormToFront();
                }
                else
                {
                    result = projectItemControl.SaveItem();
                }

                if (result)
                {
                    // The project list is updated before the tab's flags are reset. The tab
                    // caption and ItemId are then taken from the item as saved, so a rename shows
                    // at once.
                    FinalizeItemApply(projectItemControl.ActiveProjectItem.Id);
                    tabPage.IsDirty = false;
                    tabPage.TabText = projectItemControl.ActiveProjectItem.Name;
                    // The caption text may have changed length, so the tab header sizes are
                    // recalculated.
                    mainTabControl.RefreshItemSize();
                    tabPage.ItemId = projectItemControl.ActiveProjectItem.Id;
                    projectItemControl.IsDirty = false;
                }
                else
                {
                    // On failure the tab is brought forward so the user sees the item that could
                    // not be saved.
                    mainTabControl.SelectTab(tabPage);
                }
            }

            RefreshActions(GlobalValues.RefreshActionsEnum.ApplyItem);

            // Only a tab that is not the selected one gets its Window menu entry refreshed here.
            if (tabPage != mainTabControl.SelectedTab)
            {
                UpdateWindowMenu(tabPage.TabId, tabPage.FullTabText, false);
            }

            return result;
        }

        /// <summary>
        /// Applies changes on project list
        /// </summary>
        /// <param name="projectItemId">Project Item Id</param>
        private void FinalizeItemApply(string projectItemId)
        {
            // First throws if no open control holds this id, so the caller must have saved the
            // item in an open tab beforehand.
            var existingItem = _projectItemControls.First(x => string.Compare(x.Value.ActiveProjectItem.Id, projectItemId, StringComparison.Ordinal) == 0);
            var openedProjectItem = existingItem.Value.ActiveProjectItem;

            var projectItem = AppData.CurrentProject.ProjectItems.FirstOrDefault(x => string.Compare(x.Id, openedProjectItem.Id, StringComparison.Ordinal) == 0);

            var executionOrderIndexChanged = false;
            var needsToUseOldId = false;
            // An item already in the project is removed from both the project and the list. It
            // keeps its previous ExecutionOrder, and the project then receives the result of Clone
            // instead of the editor's own instance.
            if (projectItem != null)

            {
                AppData.CurrentProject.ProjectItems.Remove(projectItem);

                // RemoveProjectItemFromList reports whether the item's position in execution order
                // shifted, which later decides whether the row is re-selected.
                executionOrderIndexChanged = RemoveProjectItemFromList(projectItem);
                openedProjectItem.ExecutionOrder = projectItem.ExecutionOrder;
                openedProjectItem = (ProjectItem)openedProjectItem.Clone();

                needsToUseOldId = true;
            }

            AppData.CurrentProject.ProjectItems.Add(openedProjectItem);
            // The item-to-display-group map is rebuilt from the project as it is now, with the
            // applied item already added back.
            var displayGroupAndItem = new ProjectManager { CurrentProject = AppData.CurrentProject }.CreateDisplayGroupAndItemDictionary();
            var itemGroup = GetItemDisplayGroup(displayGroupAndItem, openedProjectItem);
            if (itemGroup != null)
            {
                // Makes sure the item's display group exists in the list view before the row is
                // placed in it.
                AddListViewGroup(itemGroup.Name, itemGroup.Id, true);
            }

            var allGroups = GetListViewGroups();
            var listViewGroup = GetItemListViewGroup(displayGroupAndItem, allGroups, openedProjectItem);

            // If the item belongs to a group while groups are hidden, the list switches grouping
            // on and the whole UI is rebuilt. The applied item's id is passed so it stays in
            // focus, and no single row is added.
            if (listViewGroup != null && !projectItemsListView.ShowGroups)
            {
                projectItemsListView.ShowGroups = true;
                UpdateMainUi(false, false, new List<string> { projectItemId });
            }
            else
            {
                AddProjectItemToList(openedProjectItem, listViewGroup, false);
                // && binds tighter than ||. Example: an existing item (needsToUseOldId true) is
                // re-selected only when its execution order changed, while a new item is always
                // selected.
                if (executionOrderIndexChanged || openedProjectItem.IsNew && !needsToUseOldId)
                {
                    SelectNewItemInList(openedProjectItem, openedProjectItem.IsNew && !needsToUseOldId);
                }
            }

            SetProjectAsDirty();
        }

        /// <summary>
        /// Applies each request tab in order and stops at the first failure. Tabs handled before
        /// the failure remain applied.
        /// </summary>
        private bool ApplyAllItems()
        {
            foreach (var singleItem in GetRequestItemTabs())
            {
                if (!ApplyItemChanges(singleItem))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Opens the basic request window in execution mode, pre-filled from the last basic request
        /// settings, with authentication data included.
        /// </summary>
        private void MenuBasicRequest(object sender, EventArgs eventArgs)
        {
            // The form takes a list of id and data pairs; here one entry with a fixed id is built.
            var data = new List<KeyValuePair<string, BasicRequestData>>
            {
                new KeyValuePair<string, BasicRequestData>("FF15DE6E-5287-4564-8809-3DF77504152D", new BasicRequestData
                {
                    Url = AppData.ApplicationSettings.BasicRequestUrl,
                    Method = AppData.ApplicationSettings.BasicRequestMethod,
                    Encoding = AppData.ApplicationSettings.BasicRequestEncoding,
                    Headers = AppData.ApplicationSettings.BasicRequestHeaders,
                    BodySource = AppData.ApplicationSettings.BasicRequestBodySource,
                    ContentType = AppData.ApplicationSettings.BasicRequestContentType,
                    BodyViewer = AppData.ApplicationSettings.BasicRequestBodyViewer,
                    Body = AppData.ApplicationSettings.BasicRequestBody,
                    UploadAsBase64 = AppData.ApplicationSettings.BasicRequestUploadAsBase64,
                    IncludeAuthenticationData = true
                })
            };

            AppProcedures.OpenBasicRequestForm(
                data,
                GlobalValues.OpenBasicRequestTypeEnum.Execution,
                null,
                false,
                PrepareBasicRequestForm()
            );

            // Runs after the form is opened, so the main window is switched into its execution
            // state.
            PrepareUiForExecution();
        }

        private void MenuAbout(object sender, EventArgs eventArgs)
        {
            // The using block disposes the modal form once ShowDialog returns.
            using (var form = new AboutForm())
            {
                form.HeaderTitle = TextManager.GetFormHeaderTitle(form.Name);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Copies menu icons to the toolbar and context menu, and adds shortcut hints to toolbar
        /// tooltips.
        /// </summary>
        private void SetMenuIcons()
        {
            var converter = new KeysConverter();

            // Every top-level item must be an AppToolStripMenuItem, or Cast throws. Menus marked
            // SkipSubMenus are left unchanged.
            foreach (var menu in mainMenuStrip.Items.Cast<AppToolStripMenuItem>().Where(x => !x.SkipSubMenus))
            {
                foreach (var item in menu.DropDownItems)
                {
                    // Separators and other non-menu entries in a drop-down are skipped.
                    if (item is ToolStripMenuItem)
                    {
                        var actualMenu = item as ToolStripMenuItem;
                        // The icon key is the item name with every "Menu" removed. For example,
                        // "editItemMenu" gives the key "editItem", which also serves as the name
                        // prefix for the matching toolbar and context items.
                        var itemNameWithoutSuffix = actualMenu.Name.Replace("Menu", string.Empty);
                        actualMenu.Image = Icons.GetImageFromResourceIcon(itemNameWithoutSuffix);

                        // This is a prefix match, and the first toolbar item whose name starts
                        // with the key wins.
                        var mainMenu = mainToolStrip.Items.Cast<ToolStripItem>().FirstOrDefault(x => x.Name.StartsWith(itemNameWithoutSuffix));
                        if (mainMenu != null)
                        {
                            mainMenu.Image = actualMenu.Image;
                            if (actualMenu.ShortcutKeys != Keys.None && actualMenu.ShowShortcutKeys)
                            {
                                // The tooltip text is appended to, so running this method twice
                                // would add the shortcut twice. A button with no tooltip of its own
                                // starts from its text (Mono's ToolTipText, unlike .NET's, does not
                                // fall back to Text, and the tooltip showed the shortcut alone).
                                if (string.IsNullOrEmpty(mainMenu.ToolTipText))
                                    mainMenu.ToolTipText = mainMenu.Text;
                                // KeysConverter turns the shortcut into its display text, which is
                                // added in parentheses after the tooltip.
                                mainMenu.ToolTipText += $" ({converter.ConvertToString(actualMenu.ShortcutKeys)})";
                            }
                        }

                        var contextItem = mainContextMenu.Items.Cast<ToolStripItem>().OfType<ToolStripMenuItem>().FirstOrDefault(x => x.Name.StartsWith(itemNameWithoutSuffix));
                        if (contextItem != null)
                        {
                            contextItem.Image = actualMenu.Image;
                            // Context items copy the shortcut as well, so the shortcut is shown
                            // there too.
                            contextItem.ShortcutKeys = actualMenu.ShortcutKeys;
                        }
                    }
                }
            }

            // These items got icons from the loop above and have them removed again. The items
            // below that follow no naming rule get their icons set explicitly.
            executeGroupMenu.Image = null;
            executeGroupWithoutMenu.Image = null;
            openGroupAsBasicMenu.Image = null;
            cliMenu.Image = null;
            updateAvailableLabel.Image = Icons.GetImageFromResourceIcon("updateAvailable");
            executeTabsButton.Image = Icons.GetImageFromResourceIcon("executeTabs");
            cliOpenCommandMenu.Image = Icons.GetImageFromResourceIcon("cli");
            cliOpenCommandMenuButton.Image = Icons.GetImageFromResourceIcon("cli");
            cliOpenWizardMenu.Image = Icons.GetImageFromResourceIcon("cli");
            cliOpenWizardMenuButton.Image = Icons.GetImageFromResourceIcon("cli");
            cliHelpMenu.Image = Icons.GetImageFromResourceIcon("cli");
            cliHelpMenuButton.Image = Icons.GetImageFromResourceIcon("cli");

            createNewExecutionGroupContext.Image = Icons.GetImageFromResourceIcon("addItemsToExecutionGroup");
            createNewExecutionGroupSplitMenu.Image = createNewExecutionGroupContext.Image;
            addItemsToDisplayGroupContext.Image = Icons.GetImageFromResourceIcon("addItemsToDisplayGroup");
            addItemsToDisplayGroupSplitMenu.Image = addItemsToDisplayGroupContext.Image;

            executeSelectedAlternativeContext.Image = Icons.GetImageFromResourceIcon("executeSelected");
            executeSelectedWithoutAlternativeContext.Image = Icons.GetImageFromResourceIcon("executeSelectedWithout");

            // Each call to this method subscribes one more handler, so it is meant to run only
            // once.
            searchDisplayGroupsButton.GroupSelected += (sender, groupId) =>
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Selecting a display group in the search button jumps to that group's first
                    // row. It clears the current selection, scrolls the row into view and stores
                    // the new selection.
                    var item = GetFirstGroupItem(groupId);
                    if (item != null)
                    {
                        projectItemsListView.SelectedItems.Clear();
                        item.Selected = true;
                        item.Focused = true;
                        item.EnsureVisible();
                        RememberSelectedRequestItems();
                    }
                }
                finally
                {
                    // The cursor is reset in finally, so an exception in the lookup does not leave
                    // the wait cursor showing.
                    Cursor.Current = Cursors.Default;
                }
            };
        }

        /// <summary>
        /// Saved widths are used only when the list is long enough. Example: with five saved
        /// widths, column index 6 falls back to _mainListDefaultColumnWidths[6].
        /// </summary>
        private int GetColumnWidth(int columnIndex)
        {
            if (AppData.ApplicationSettings.MainListColumnWidths == null || AppData.ApplicationSettings.MainListColumnWidths.Count <= columnIndex)
            {
                return _mainListDefaultColumnWidths[columnIndex];
            }

            return AppData.ApplicationSettings.MainListColumnWidths[columnIndex];
        }

        /// <summary>
        /// The list gets seven columns, and each column's Tag string is also put on a menu item in
        /// the column-visibility menu. GetColumnHeaderByTag uses that shared tag to link the two.
        /// </summary>
        private void PrepareMainList()
        {
            var columnHeaders = new List<AppColumnHeader>();

            columnHeaders.Add(new AppColumnHeader { Text = FormStrings.nameHeader, SortDataType = GlobalValues.SortDataTypeEnum.AlphaNumeric, Tag = "name" });
            columnHeaders.Add(new AppColumnHeader { Text = FormStrings.itemUrlHeader, SortDataType = GlobalValues.SortDataTypeEnum.AlphaNumeric, Tag = "url" });
            columnHeaders.Add(new AppColumnHeader { Text = FormStrings.itemHttpMethodHeader, SortDataType = GlobalValues.SortDataTypeEnum.AlphaNumeric, Tag = "method" });
            columnHeaders.Add(new AppColumnHeader { Text = FormStrings.itemExecutionCountHeader, SortDataType = GlobalValues.SortDataTypeEnum.Numeric, Tag = "executioncount" });
            columnHeaders.Add(new AppColumnHeader { Text = FormStrings.itemExecutionOrderHeader, SortDataType = GlobalValues.SortDataTypeEnum.Numeric, Tag = "executionorder" });
            columnHeaders.Add(new AppColumnHeader { Text = FormStrings.itemDateCreatedHeader, SortDataType = GlobalValues.SortDataTypeEnum.DateTime, Tag = "createdate" });
            columnHeaders.Add(new AppColumnHeader { Text = FormStrings.itemDateChangedHeader, SortDataType = GlobalValues.SortDataTypeEnum.DateTime, Tag = "changedate" });

            // Clearing the menu first stops duplicate entries if the list is prepared again.
            visibleColumnsContext.DropDownItems.Clear();

            foreach (var columnHeader in columnHeaders)
            {
                projectItemsListView.Columns.Add(columnHeader);
                var menu = new AppToolStripMenuItem { Text = columnHeader.Text, Tag = columnHeader.Tag };
                menu.MenuClickEvent += ColumnVisibilityChanged;
                visibleColumnsContext.DropDownItems.Add(menu);
            }

            projectItemsListView.SmallImageList = ListIcons.ListImages;

            // Sort column and direction are read per project. A null id is passed when no project
            // is open.
            var sortData = new SettingsManager().GetSortData(AppData.ApplicationSettings, AppData.CurrentProject?.Id);

            projectItemsListView.SortManual(sortData.Item1, sortData.Item2);

            // The handler is subscribed last, so the setup above does not fire selection-change
            // handling.
            projectItemsListView.SelectionChange += RequestItemSelectionChange;
        }

        private void ColumnVisibilityChanged(object sender, EventArgs e)
        {
            var tag = ((AppToolStripMenuItem)sender).Tag;
            var column = GetColumnHeaderByTag(tag);
            // Toggles the column: a visible column is set to width 0, and a hidden one returns to
            // its default width, not to a saved width.
            column.Width = IsMainListColumnVisible(column.Width) ? 0 : _mainListDefaultColumnWidths[column.Index];
        }

        /// <summary>
        /// Check marks are recalculated each time the menu opens, so widths the user changed by
        /// dragging are reflected.
        /// </summary>
        private void visibleColumnsContext_DropDownOpening(object sender, EventArgs e)
        {
            foreach (var item in visibleColumnsContext.DropDownItems.Cast<AppToolStripMenuItem>())
            {
                var column = GetColumnHeaderByTag(item.Tag);
                item.Checked = IsMainListColumnVisible(column.Width);
            }
        }

        private bool IsMainListColumnVisible(int width)
        {
            return width > 0;
        }

        private AppColumnHeader GetColumnHeaderByTag(object tag)
        {
            // Tags are strings here, so Equals compares their text. First throws if no column
            // carries the tag.
            return projectItemsListView.Columns.Cast<AppColumnHeader>().First(x => x.Tag.Equals(tag));
        }

        private void RequestItemSelectionChange(object sender, ListViewSelectionChangeEventArgs appListViewSelectionChangeEventArgs)
        {
            // The selection is persisted before actions are refreshed for the new selection.
            RememberSelectedRequestItems();
            RefreshActions(GlobalValues.RefreshActionsEnum.RequestItem);
        }

        private void RememberSelectedRequestItems()
        {
            var projectItems = GetSelectedProjectItems();

            // A null result means no selection is written; this relies on a project being open,
            // since its Id is read.
            if (projectItems != null)
            {
                new SettingsManager().SetSelectedItems(AppData.ApplicationSettings, AppData.CurrentProject.Id, projectItems.Select(x => x.Id).ToList());
            }
        }

        private void MenuDeleteItem(object sender, EventArgs e)
        {
            // Button2 makes No the default, so pressing Enter does not delete anything.
            if (MessageBox.Show(Texts.Messages.deleteConfirmation, "HttpMaster", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                var lockedItemsFound = false;
                var itemsDeleted = false;
                var projectManager = new ProjectManager { CurrentProject = AppData.CurrentProject };
                // The focus is dropped first: inside BeginUpdate Mono looks the focused row up through
                // the group order of the rows before a removal, which can point past the rows left.
                if (projectItemsListView.FocusedItem != null)
                    projectItemsListView.FocusedItem.Focused = false;
                try
                {
                    projectItemsListView.BeginUpdate();
                    foreach (ThemedListViewItem selectedItem in projectItemsListView.SelectedItems)
                    {
                        var id = selectedItem.Tag.ToString();
                        // Locked items are skipped rather than deleted, and a single warning is
                        // shown after the loop.
                        if (projectManager.IsItemLocked(id))
                        {
                            lockedItemsFound = true;
                            continue;
                        }

                        // The item is removed from the project first, then its row. A display
                        // group left with no rows is removed from the list as well.
                        projectManager.DeleteRequestItem(id);
                        itemsDeleted = true;

                        var group = selectedItem.Group;

                        projectItemsListView.Items.Remove(selectedItem);
                        if (group != null && group.Items.Count == 0)
                        {
                            projectItemsListView.Groups.Remove(group);
                        }
                    }
                }
                finally
                {
                    // EndUpdate runs in finally so the list resumes drawing even if a delete
                    // throws.
                    projectItemsListView.EndUpdate();
                }

                // The project is marked dirty only when at least one item was removed, so deleting
                // only locked items leaves it clean.
                if (itemsDeleted)
                {
                    SetProjectAsDirty();
                }

                if (lockedItemsFound)
                {
                    MessageBox.Show(Texts.Messages.deleteLockedItemsWarning, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                RefreshActions(GlobalValues.RefreshActionsEnum.DeleteSelectedItems);
            }
        }

        /// <summary>
        /// The names of all items in the project are passed to Clone, and the clone gets the next
        /// execution order index before it is added.
        /// </summary>
        private void MenuCloneItem(object sender, EventArgs e)
        {
            var existingProjectItem = GetSelectedProjectItem();
            var projectManager = new ProjectManager { CurrentProject = AppData.CurrentProject };
            var projectItemManager = new ProjectItemManager { CurrentProject = AppData.CurrentProject };
            projectItemManager.Clone(existingProjectItem, AppData.CurrentProject.ProjectItems.Select(x => x.Name).ToList());
            projectItemManager.SetNewExecutionOrderIndex();

            projectManager.AddRequestItemToProject(projectItemManager.ProjectItem);

            var itemAndGroups = projectManager.CreateDisplayGroupAndItemDictionary();
            // If the source item belongs to a display group, the clone joins the same group.
            itemAndGroups.TryGetValue(existingProjectItem.Id, out var existingProjectItemGroupId);
            if (!string.IsNullOrWhiteSpace(existingProjectItemGroupId))
            {
                projectManager.AddItemsToDisplayGroup(existingProjectItemGroupId, new List<string> { projectItemManager.ProjectItem.Id });
            }

            // The map is rebuilt because the group membership just changed. The earlier map would
            // not place the clone in its group.
            itemAndGroups = projectManager.CreateDisplayGroupAndItemDictionary();

            var allGroups = GetListViewGroups();
            var itemGroup = GetItemListViewGroup(itemAndGroups, allGroups, projectItemManager.ProjectItem);

            var listViewItem = AddProjectItemToList(projectItemManager.ProjectItem, itemGroup, false);

            SelectNewItemInList(projectItemManager.ProjectItem, true);

            SetProjectAsDirty();

            RefreshActions(GlobalValues.RefreshActionsEnum.DeleteSelectedItems);

            // Label editing starts on the new row, so the user can rename the clone right away.
            listViewItem.BeginEdit();
        }

        /// <summary>
        /// A ProjectManager bound to the current project is built for each call; only its
        /// SetProjectAsDirty is used.
        /// </summary>
        private void SetProjectAsDirty()
        {
            new ProjectManager { CurrentProject = AppData.CurrentProject }.SetProjectAsDirty();
        }

        private void SetProjectItemAsDirty(ProjectItem projectItem)
        {
            new ProjectManager().SetProjectItemAsDirty(projectItem);
        }

        /// <summary>
        /// Performs the Exit menu item Click event
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event arguments</param>
        private void MenuExit(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Performs the Options menu item Click event
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event arguments</param>
        private void MenuShowOptionsForm(object sender, EventArgs e)
        {
            OpenOptionsWindow();
        }

        /// <summary>
        /// A null groupIndex opens the options at their default place.
        /// </summary>
        private void OpenOptionsWindow(int? groupIndex = null)
        {
            AppProcedures.OpenOptions(groupIndex);
        }

        private void MenuNewProject(object sender, EventArgs e)
        {
            // The command is abandoned if the user cancels the prompt about an unsaved project.
            if (IsDirtyProjectCancel())
            {
                return;
            }

            // Open tabs are reset before the properties form is shown in new-project mode.
            ResetProjectTabs();
            OpenProjectPropertiesForm(true);
        }

        private void MenuNewItem(object sender, EventArgs e)
        {
            OpenItem(true, null);
        }

        private void MenuEditItem(object sender, EventArgs e)
        {
            OpenItem(false, null);
        }

        private void MenuProjectProperties(object sender, EventArgs e)
        {
            OpenProjectPropertiesForm(false);
        }

        private void MenuCloseProject(object sender, EventArgs e)
        {
            if (IsDirtyProjectCancel())
            {
                return;
            }

            // With the project cleared, the main UI is rebuilt for the empty state.
            AppData.CurrentProject = null;
            UpdateMainUi(true, false, null);
        }
    }
}
