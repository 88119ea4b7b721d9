/*
 * Runs the main window's command handlers for a request project: opening, saving and importing
 * projects, choosing which request items to run or turn into curl commands, editing the item list,
 * and keeping menu and toolbar entries in step with the project, the selection and the open tabs.
 * Most paths read or change the shared AppData.CurrentProject and AppData.ApplicationSettings,
 * then call RefreshActions so that SetMenuStates and SetTitleAndStatus show the new state. Runs go
 * through a fixed sequence: collect ids from the list, a group or the tabs, drop items marked
 * IgnoreExecution, apply unsaved tabs for those ids, join them with the project items, and hand
 * them to a non-modal execution window. The Window menu holds one entry per tab, tagged with the
 * tab's TabId. The tab add, remove and selection handlers keep it matched to the tab control, and
 * item editors are kept in _projectItemControls under the same id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HttpMaster.Engine;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows
{
	public partial class MainForm : BaseForm
	{
		/// <summary>
		/// The request item list. Each row's Tag holds its project item id, which the selection,
		/// sorting, search and rename code reads back with Tag.ToString().
		/// </summary>
		private HttpMaster.Windows.Components.AppListView projectItemsListView;
		/// <summary>
		/// Holds the list tab and the secondary item tabs. Tabs are matched to Window menu entries
		/// by TabId and to project items by ItemId.
		/// </summary>
		private HttpMaster.Windows.Components.AppTabControl mainTabControl;
		/// <summary>
		/// Window menu. Each entry carries a tab's TabId in its Tag, and UpdateWindowMenu and
		/// WindowMenuOnClick rely on that tag to find the matching entry or tab.
		/// </summary>
		private HttpMaster.Windows.Components.AppToolStripMenuItem windowMenuGroup;

		private void MenuNewProjectSwagger(Object sender, EventArgs eventArgs)
		{
			HandleSwaggerData(GlobalValues.SwaggerProjectActionEnum.Create);
		}

		private void MenuUpdateProjectSwagger(Object sender, EventArgs eventArgs)
		{
			HandleSwaggerData(GlobalValues.SwaggerProjectActionEnum.Update);
		}

		/// <summary>
		/// Create and Update share one import dialog. Create first lets the user settle unsaved
		/// work and seeds the dialog with the default encoding from the settings. Update seeds it
		/// with the current project's encoding and its earlier swagger source. After OK, Create
		/// makes the dialog's project current and clears the tab selection, while Update only marks
		/// the open project dirty. Both finish in UpdateMainUi, with openProject true only for
		/// Create.
		/// </summary>
		private void HandleSwaggerData(GlobalValues.SwaggerProjectActionEnum swaggerProjectAction)
		{
			if (swaggerProjectAction == GlobalValues.SwaggerProjectActionEnum.Create)
			{
				// Only Create replaces the current project, so only Create asks about unsaved
				// changes; an update keeps working on the open project.
				if (IsDirtyProjectCancel())
				{
					return;
				}
			}

			using (var importSwaggerForm = new ImportSwaggerForm())
			{
				// The header title key gets an "Update" suffix in update mode, so each mode looks
				// up its own header text.
				importSwaggerForm.HeaderTitle = TextManager.GetFormHeaderTitle(swaggerProjectAction == GlobalValues.SwaggerProjectActionEnum.Create ? importSwaggerForm.Name : $"{importSwaggerForm.Name}Update");
				importSwaggerForm.Text = 
					string.Format(FormStrings.importSwaggerFormText, swaggerProjectAction == GlobalValues.SwaggerProjectActionEnum.Create ? FormStrings.create : FormStrings.update);
				importSwaggerForm.SwaggerProjectAction = swaggerProjectAction;
				if (swaggerProjectAction == GlobalValues.SwaggerProjectActionEnum.Create)
				{
					importSwaggerForm.RequestEncoding = AppData.ApplicationSettings.DefaultEncoding;
				}
				if (swaggerProjectAction == GlobalValues.SwaggerProjectActionEnum.Update)
				{
					importSwaggerForm.RequestEncoding = AppData.CurrentProject.RequestEncoding;
					importSwaggerForm.Source = AppData.CurrentProject.SwaggerSource;
				}

				// Cancelling the dialog returns before the cursor changes or the project is
				// touched.
				if (importSwaggerForm.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				try
				{
					Cursor.Current = Cursors.WaitCursor;

					var openProject = false;
					
					if (swaggerProjectAction == GlobalValues.SwaggerProjectActionEnum.Create)
					{
						// The tab selection kept from the old project is cleared before the new
						// project takes its place.
						ResetProjectTabs();

						openProject = true;
						AppData.CurrentProject = importSwaggerForm.CreatedProject;
					}

					if (swaggerProjectAction == GlobalValues.SwaggerProjectActionEnum.Update)
					{
						SetProjectAsDirty();
					}

					// openProject is true only for Create. The third argument is null here, while
					// RefreshItemList passes the current selected ids in that place.
					UpdateMainUi(openProject, false, null);
				}
				finally
				{
					// The default cursor comes back even when one of the updates above throws.
					Cursor.Current = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Clears the remembered selected tabs in AppData. Called before a different project
		/// becomes current, both here on Create and in OpenProject after a successful load.
		/// </summary>
		private void ResetProjectTabs()
		{
			AppData.SelectedProjectTab = null;
			AppData.SelectedProjectItemTab = null;
		}

		/// <summary>
		/// Finds the Window entry whose Tag equals menuId, ignoring case, and sets its text. First
		/// throws when no entry matches, so the entry must exist beforehand; the constructor adds
		/// the list tab's entry through AddTabEventHandler before calling this. With
		/// updateMenuCheckStatus, every entry is unchecked and then this one is checked, so exactly
		/// one tab shows a check mark.
		/// </summary>
		private void UpdateWindowMenu(string menuId, string menuText, bool updateMenuCheckStatus)
		{
			var menuItem = windowMenuGroup.DropDownItems
				.Cast<ToolStripMenuItem>()
				.First(x => string.Compare(x.Tag.ToString(), menuId, StringComparison.OrdinalIgnoreCase) == 0);
			menuItem.Text = menuText;

			if (!updateMenuCheckStatus)
			{
				return;
			}

			foreach (ToolStripMenuItem x in windowMenuGroup.DropDownItems)
			{
				x.Checked = false;
			}

			menuItem.Checked = true;
		}

		/// <summary>
		/// Maps a Window menu click back to its tab through the shared id, compared ignoring case.
		/// An entry whose tab is no longer present is ignored.
		/// </summary>
		private void WindowMenuOnClick(Object sender, EventArgs eventArgs)
		{
			var toolStripMenuItem = (ToolStripMenuItem)sender;
			var menuId = toolStripMenuItem.Tag.ToString();

			var tabPage = mainTabControl.TabPages
				.Cast<AppTabPage>()
				.FirstOrDefault(x => string.Compare(x.TabId, menuId, StringComparison.OrdinalIgnoreCase) == 0);

			if (tabPage != null)
			{
				mainTabControl.SelectedTab = tabPage;
			}
		}

		private void MenuCloseItem(Object sender, EventArgs eventArgs)
		{
			mainTabControl.CloseTab();
		}

		private void MenuCheckUpdates(Object sender, EventArgs eventArgs)
		{
			OpenUpdatesForm();
		}

		private void MenuExecuteAll(Object sender, EventArgs eventArgs)
		{
			OpenExecutionForm(ExecuteItemsTypeEnum.All, AppData.ApplicationSettings.ExecutionOrderType);
		}
		
		/// <summary>
		/// The "Without" and "Pure" variants pass monitorData false, so their runs go without data
		/// monitoring even when the project enables it.
		/// </summary>
		private void MenuExecuteAllWithout(Object sender, EventArgs eventArgs)
		{
			OpenExecutionForm(ExecuteItemsTypeEnum.All, AppData.ApplicationSettings.ExecutionOrderType, "", false);
		}

		private void MenuExecuteSelected(Object sender, EventArgs eventArgs)
		{
			OpenExecutionForm(ExecuteItemsTypeEnum.Selected, AppData.ApplicationSettings.ExecutionOrderType);
		}
		
		private void MenuExecuteSelectedWithout(Object sender, EventArgs eventArgs)
		{
			OpenExecutionForm(ExecuteItemsTypeEnum.Selected, AppData.ApplicationSettings.ExecutionOrderType, "", false);
		}

		private void executeTabItemsMenu_MenuClickEvent(object sender, System.EventArgs e)
		{
			OpenExecutionForm(ExecuteItemsTypeEnum.OpenTabs, AppData.ApplicationSettings.ExecutionOrderType);
		}
		
		private void executeTabItemsPureMenu_MenuClickEvent(object sender, System.EventArgs e)
		{
			OpenExecutionForm(ExecuteItemsTypeEnum.OpenTabs, AppData.ApplicationSettings.ExecutionOrderType, "", false);
		}
		
		/// <summary>
		/// Builds the run list from one of five sources (selected rows, all rows, an execution
		/// group, the current tab or all open tabs) and opens a non-modal ExecutionForm. The steps
		/// run in order: confirm, collect the entries, stop on an empty list, drop items marked
		/// IgnoreExecution, apply the unsaved tabs of the remaining ids, then build the
		/// ExecutingItems in the requested order. monitorData can only narrow the project's
		/// MonitorData setting and never turns monitoring on.
		/// </summary>
		private void OpenExecutionForm(ExecuteItemsTypeEnum executeItemsType, int executionOrderType, string groupId = "", bool monitorData = true)
		{
			// A declined confirmation ends the run here, before anything is collected or applied.
			if (!ConfirmExecution())
			{
				return;
			}
			
			var projectManager = new ProjectManager
			{
				CurrentProject = AppData.CurrentProject
			};

			var executionItems = new List<ExecutionItem>();

			if (executeItemsType == ExecuteItemsTypeEnum.Selected
				|| executeItemsType == ExecuteItemsTypeEnum.All)
			{
				// Ids come in list order: ungrouped rows first, then each group (see
				// GetRequestItemIds).
				var itemIds = GetRequestItemIds(executeItemsType);

				foreach (var itemId in itemIds)
				{
					// Items picked from the list or from tabs get the condition flagged IsDefault
					// and no monitored item. First requires GlobalValues.ExecutionConditionTypes
					// to hold such an entry.
					executionItems.Add(
						new ExecutionItem
						{
							Id = itemId,
							Condition = GlobalValues.ExecutionConditionTypes.First(x => x.IsDefault).Id,
							MonitoredItem = null
						});
				}
			}

			if (executeItemsType == ExecuteItemsTypeEnum.Group)
			{
				// Group members keep their own condition and monitored item. They go into new
				// ExecutionItem objects, so the run list does not share ExecutionItem instances
				// with the stored group.
				var executionGroup = projectManager.GetExecutionGroup(groupId);

				// A group with a null item list adds nothing, and the run then ends at the
				// empty-list message below.
				if (executionGroup.ExecutionItems != null)
				{
					foreach (var executionItem in executionGroup.ExecutionItems)
					{
						executionItems.Add(
							new ExecutionItem
							{
								Id = executionItem.Id,
								Condition = executionItem.Condition,
								MonitoredItem = executionItem.MonitoredItem
							});
					}
				}
			}

			if (executeItemsType == ExecuteItemsTypeEnum.Current)
			{
				var selectedTab = mainTabControl.SelectedTab as AppTabPage;

				// IsTabReadyForExecution may apply the tab's changes. When the selected tab is not
				// an item tab or cannot be stored, the run stops without a message.
				if (selectedTab == null || !IsTabReadyForExecution(selectedTab))
				{
					return;
				}

				executionItems.Add(new ExecutionItem
				{
					Id = selectedTab.ItemId,
					Condition = GlobalValues.ExecutionConditionTypes.First(x => x.IsDefault).Id,
					MonitoredItem = null
				});
			}

			if (executeItemsType == ExecuteItemsTypeEnum.OpenTabs)
			{
				var tabs = GetRequestItemTabs();
				foreach (var tab in tabs)
				{
					// A single open tab that cannot be made ready stops the whole run. Tabs before
					// it in the loop stay applied.
					if (!IsTabReadyForExecution(tab))
					{
						return;
					}

					var itemId = tab.ItemId;

					executionItems.Add(
						new ExecutionItem
						{
							Id = itemId,
							Condition = GlobalValues.ExecutionConditionTypes.First(x => x.IsDefault).Id,
							MonitoredItem = null
						});
				}
			}

			// Reached when nothing was collected, for example with an empty selection or a group
			// without members.
			if (!executionItems.Any())
			{
				MessageBox.Show(Messages.noItemsToExecute, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);

				return;
			}

			// A current-tab run goes ahead even when its item is marked IgnoreExecution. Every
			// other source keeps only the ids of project items not marked IgnoreExecution,
			// compared ignoring case. Example: with A and B selected and B ignored, only A runs;
			// with only B selected, the no-enabled-items message shows.
			if (executeItemsType != ExecuteItemsTypeEnum.Current)
			{
				executionItems = executionItems
					.Where(
						executionItem =>
							AppData.CurrentProject.ProjectItems
								.Where(projectItem => !projectItem.IgnoreExecution)
								.Select(projectItem => projectItem.Id)
								.Contains(executionItem.Id, StringComparer.OrdinalIgnoreCase))
					.ToList();

				if (!executionItems.Any())
				{
					MessageBox.Show(Messages.noExecutionEnabledItems, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			// The unsaved tabs of the items about to run are applied first, so the run uses their
			// edited state; a failed apply cancels the run.
			var success = ApplyDirtyItemTabs(executionItems.Select(x => x.Id));
			if (!success)
			{
				return;
			}

			// executionOrderType decides whether the collected order is kept or ExecutionOrder
			// sorts the items (see CreateExecutingItemList).
			var executingItems = CreateExecutingItemList(executionItems, executeItemsType, executionOrderType);

			var executionForm = new ExecutionForm();
			executionForm.HeaderTitle = TextManager.GetFormHeaderTitle(executionForm.Name);
			executionForm.ExecutingItems = executingItems;
			executionForm.MonitorData = monitorData && AppData.CurrentProject.MonitorData;
			// A saved execution result goes to the recent execution files through
			// ExecutionSaveHandler.
			executionForm.OnExecutionSave += ExecutionSaveHandler;
			executionForm.ExecutionType = GlobalValues.ExecutionTypeEnum.RequestItems;
			executionForm.FillData();
			// Closing the execution window, by whatever path, calls ResetUiAfterExecution, the
			// counterpart of PrepareUiForExecution below.
			executionForm.FormClosed += (s, e) =>
			{
				ResetUiAfterExecution();
			};
			executionForm.Show(this);

			// Show(this) makes the main form the owner and returns at once, so this preparation
			// runs while the execution window is already open.
			PrepareUiForExecution();
		}
		
		/// <summary>
		/// Returns ids in list-position run order: first the rows without a group, sorted by the
		/// saved sort column, then each list group in the list's own group order, with its rows
		/// sorted the same way. For Selected only selected rows count, and only groups holding a
		/// selected row are visited; for All every row counts. Example: ungrouped rows X and Y and
		/// groups G1 {a, b} and G2 {c}, with Y and b selected, give Y then b.
		/// </summary>
		private List<string> GetRequestItemIds(ExecuteItemsTypeEnum executeItemsType)
		{
			var listViewItems = executeItemsType == ExecuteItemsTypeEnum.Selected
				? projectItemsListView.SelectedItems.Cast<ThemedListViewItem>()
				: projectItemsListView.Items.Cast<ThemedListViewItem>();

			// Rows without a group come first, wherever the groups sit in the list.
			var itemIds = GetSortedItemIds(listViewItems.Where(x => x.Group == null));

			var listViewGroups = listViewItems
				.Where(x => x.Group != null)
				.Select(x => x.Group)
				.Distinct();

			// Walking projectItemsListView.Groups, and not the distinct set built above, keeps the
			// groups in the list's own order.
			foreach (var listViewGroup in projectItemsListView.Groups.Cast<ListViewGroup>())
			{
				if (listViewGroups.Contains(listViewGroup))
				{
					itemIds
						.AddRange(
							GetSortedItemIds(
								listViewGroup.Items
									.Cast<ThemedListViewItem>()
									.Where(x => x.Selected || executeItemsType == ExecuteItemsTypeEnum.All)));
				}
			}

			return itemIds;
		}

		/// <summary>
		/// Orders rows the way the list sorts them. It reads the sort column tag and the "asc" or
		/// "desc" order stored for the current project, finds the column whose Tag matches, and
		/// sorts by that column's sub-item text, parsed as an int or a date or compared as text in
		/// the current culture. Ties fall back to the row text, and the result is each row's Tag as
		/// an id.
		/// </summary>
		private List<string> GetSortedItemIds(IEnumerable<ThemedListViewItem> listViewItems)
		{
			var (sortColumn, sortOrder) = new SettingsManager().GetSortData(AppData.ApplicationSettings, AppData.CurrentProject?.Id);

			// First requires a column whose Tag equals the stored sort column, ignoring case.
			var sortOption = projectItemsListView.Columns.Cast<AppColumnHeader>()
				.First(x => x.Tag.ToString().Equals(sortColumn, StringComparison.OrdinalIgnoreCase));
			var sortType = sortOption.SortDataType;
			var columnIndex = sortOption.Index;

			IOrderedEnumerable<ThemedListViewItem> sortedItems = null;

			switch (sortOrder)
			{
				case "asc":
				{
					switch (sortType)
					{
						case GlobalValues.SortDataTypeEnum.Int:
						{
							// Int columns parse with the culture's group separators. For example
							// "1,200" sorts after "900" under an en-US culture, while as text it
							// would sort before it.
							sortedItems = listViewItems.OrderBy(x => ParseListViewItemIntValue(x.SubItems[columnIndex].Text));
							break;
						}
						case GlobalValues.SortDataTypeEnum.Date:
						{
							// Date text is parsed with the current thread's culture before
							// comparing, so dates order by time and not by their characters.
							sortedItems = listViewItems.OrderBy(x => ParseListViewItemDateValue(x.SubItems[columnIndex].Text));
							break;
						}
						default:
						{
							sortedItems = listViewItems.OrderBy(x => x.SubItems[columnIndex].Text, StringComparer.CurrentCulture);
							break;
						}
					}

					break;
				}
				case "desc":
				{
					switch (sortType)
					{
						case GlobalValues.SortDataTypeEnum.Int:
						{
							sortedItems = listViewItems.OrderByDescending(x => ParseListViewItemIntValue(x.SubItems[columnIndex].Text));
							break;
						}
						case GlobalValues.SortDataTypeEnum.Date:
						{
							sortedItems = listViewItems.OrderByDescending(x => ParseListViewItemDateValue(x.SubItems[columnIndex].Text));
							break;
						}
						default:
						{
							sortedItems = listViewItems.OrderByDescending(x => x.SubItems[columnIndex].Text, StringComparer.CurrentCulture);
							break;
						}
					}

					break;
				}
			}
			
			// ThenBy keeps the main order and only breaks ties by row text, always ascending. Two
			// rows with the value 5 named "b" and "a" come out a, b under both asc and desc.
			sortedItems = sortedItems.ThenBy(x => x.Text, StringComparer.CurrentCulture);

			// Each row's Tag holds its item id.
			var result = sortedItems.Select(x => x.Tag.ToString()).ToList();
			return result;
		}
		
		private void MenuApplyItem(object sender, EventArgs eventArgs)
		{
			ApplyItemChanges(mainTabControl.SelectedTab as AppTabPage);
		}
		
		private DateTime ParseListViewItemDateValue(string value)
		{
			return Convert.ToDateTime(value, Thread.CurrentThread.CurrentCulture);
		}
		
		/// <summary>
		/// Sort key for Int columns. NumberStyles.AllowThousands admits group separators only, with
		/// no sign, decimal point or surrounding spaces, so only plain whole numbers like "12,345"
		/// parse.
		/// </summary>
		private int ParseListViewItemIntValue(string value)
		{
			return int.Parse(value, System.Globalization.NumberStyles.AllowThousands, Thread.CurrentThread.CurrentCulture);
		}
		
		/// <summary>
		/// Collects item ids like OpenExecutionForm does, but keeps only the ids, asks no
		/// confirmation, applies no IgnoreExecution filter, and shows them in the modal CurlForm.
		/// Before that, every collected item that is locked and whose tab has unsaved changes is
		/// applied, so the commands come from the edited state.
		/// </summary>
		private void OpenCurlForm(ExecuteItemsTypeEnum executeItemsType, string groupId = "")
		{
			var projectManager = new ProjectManager
			{
				CurrentProject = AppData.CurrentProject
			};

			var executionItems = new List<string>();

			if (executeItemsType == ExecuteItemsTypeEnum.Selected
				|| executeItemsType == ExecuteItemsTypeEnum.All)
			{
				executionItems = GetRequestItemIds(executeItemsType);
			}

			if (executeItemsType == ExecuteItemsTypeEnum.Group)
			{
				var executionGroup = projectManager.GetExecutionGroup(groupId);

				if (executionGroup.ExecutionItems != null)
				{
					executionItems.AddRange(executionGroup.ExecutionItems.Select(x => x.Id));
				}
			}

			if (executeItemsType == ExecuteItemsTypeEnum.Current)
			{
				var selectedTab = mainTabControl.SelectedTab as AppTabPage;

				if (selectedTab == null
					|| !IsTabReadyForExecution(selectedTab))
				{
					return;
				}

				executionItems.Add(selectedTab.ItemId);
			}

			if (executeItemsType == ExecuteItemsTypeEnum.OpenTabs)
			{
				var tabs = GetRequestItemTabs();
				foreach (var tab in tabs)
				{
					if (!IsTabReadyForExecution(tab))
					{
						return;
					}

					var itemId = tab.ItemId;

					executionItems.Add(itemId);
				}
			}

			// Locked items are the ones held by an open tab; CloseRequestItemTabs unlocks them
			// when their tabs close. Such a tab is found by ItemId and applied only when dirty,
			// and a failed apply cancels the whole dialog.
			foreach (var executionItem in executionItems)
			{
				var projectItem = AppData.CurrentProject.ProjectItems.First(x => executionItem.Equals(x.Id, StringComparison.OrdinalIgnoreCase));
				if (projectItem.IsLocked)
				{
					var itemTab = mainTabControl.TabPages
						.Cast<AppTabPage>()
						.First(x => projectItem.Id.Equals(x.ItemId, StringComparison.OrdinalIgnoreCase));

					if (itemTab.IsDirty)
					{
						var success = ApplyItemChanges(itemTab);
						if (!success)
						{
							return;
						}
					}
				}
			}

			// The empty check follows the apply loop, which does nothing for an empty list.
			if (!executionItems.Any())
			{
				MessageBox.Show(Messages.noItemsToExecute, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);

				return;
			}

			using (var curlForm = new CurlForm())
			{
				curlForm.HeaderTitle = TextManager.GetFormHeaderTitle(curlForm.Name);
				curlForm.ExecutingItemIds = executionItems;
				curlForm.FillData();
				curlForm.ShowDialog();
			}
		}
		
		/// <summary>
		/// Pairs each run entry with its project item by Id through Join, which keeps the order of
		/// executionItems and drops entries with no matching project item. With executionOrderType
		/// 2 and a list or tab source, the pairs are reordered by ExecutionOrder; group and
		/// current-tab runs keep their given order. Each ExecutingItem starts NotStarted, takes its
		/// name and ExecutionCount from the project item, and takes its condition and monitored
		/// item from the run entry.
		/// </summary>
		private List<ExecutingItem> CreateExecutingItemList(IEnumerable<ExecutionItem> executionItems, ExecuteItemsTypeEnum executeItemsType, int executionOrderType)
		{
			var result = executionItems.Join(
				AppData.CurrentProject.ProjectItems,
				executionItem => executionItem.Id,
				projectItem => projectItem.Id,
				(executionItem, projectItem) => new { executionItem, projectItem });

			// Example: list order A (ExecutionOrder 3), B (1), C (2) runs B, C, A under type 2 and
			// A, B, C otherwise. OrderBy is stable, so items with equal ExecutionOrder keep their
			// list position.
			if (executionOrderType == 2)
			{
				if (executeItemsType == ExecuteItemsTypeEnum.All
					|| executeItemsType == ExecuteItemsTypeEnum.Selected
					|| executeItemsType == ExecuteItemsTypeEnum.OpenTabs)
				{
					result = result.OrderBy(x => x.projectItem.ExecutionOrder);
				}
			}

			var executingItems = new List<ExecutingItem>();
			foreach (var executionData in result)
			{
				var executingItem = new ExecutingItem
				{
					Id = executionData.projectItem.Id,
					Name = executionData.projectItem.Name,
					ExecutionStatus = GlobalValues.ExecutionStatusEnum.NotStarted,
					ExecutionCount = executionData.projectItem.ExecutionCount,
					Condition = executionData.executionItem.Condition,
					MonitoredItem = executionData.executionItem.MonitoredItem,
				};

				executingItems.Add(executingItem);
			}

			return executingItems;
		}

		/// <summary>
		/// Adds a saved execution file to the recent execution files, which SaveRecentFile limits
		/// to RecentFilesCount. The RecentFilesImport refresh then rebuilds that menu, the entry
		/// states and the title.
		/// </summary>
		private void ExecutionSaveHandler(object sender, string fileName)
		{
			SaveRecentFile(GlobalValues.RecentFileTypeEnum.ExecutionFile, fileName);
			RefreshActions(GlobalValues.RefreshActionsEnum.RecentFilesImport);
		}
		
		/// <summary>
		/// Both the Check updates menu entry and the update label open this modal window.
		/// </summary>
		private void OpenUpdatesForm()
		{
			using (var updatesForm = new UpdatesForm())
			{
				updatesForm.HeaderTitle = TextManager.GetFormHeaderTitle(updatesForm.Name);
				updatesForm.ShowDialog();
			}
		}
	

		#region Start, state and closing

		/// <summary>
		/// How many files the recent project and execution file lists keep.
		/// </summary>
		private const int RecentFilesCount = 10;

		/// <summary>
		/// The item editors of the open tabs, each under the id of its tab.
		/// </summary>
		private readonly List<KeyValuePair<string, ProjectItemControl>> _projectItemControls = new List<KeyValuePair<string, ProjectItemControl>>();

		/// <summary>
		/// When true, closing the main window is refused, list rows cannot be opened or renamed,
		/// the tab-run button is disabled, and every entry without CanHaveOpenExecution is
		/// disabled.
		/// </summary>
		private bool _isExecutionOpen;

		private int[] _mainListDefaultColumnWidths;

		/// <summary>
		/// Set once in the constructor: the system gray text color under the default theme,
		/// otherwise the theme's own disabled color.
		/// </summary>
		private readonly Color _disabledColor;

		/// <summary>
		/// A project file to open when the window shows (the program's first argument).
		/// </summary>
		internal string StartupProjectFile { get; set; }

		/// <summary>
		/// Builds the controls and puts the application name into the title and into the two menu
		/// texts that carry a format placeholder. It then registers the list tab, sets the icons,
		/// prepares the list and both recent-file menus, and computes every entry state. With no
		/// project open, SetTitleAndStatus leaves the title as the application name and the status
		/// bar empty.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();

			Text = GlobalValues.applicationName;
			Icon = Program.GetApplicationIcon(32);
			_disabledColor = ThemeProcedures.IsDefaultTheme() ? SystemColors.GrayText : ThemeProcedures.GetDisabledColor();
			visitWebSiteMenu.Text = string.Format(visitWebSiteMenu.Text, GlobalValues.applicationName);
			aboutMenu.Text = string.Format(aboutMenu.Text, GlobalValues.applicationName);

			// The list tab was added before the Window menu followed the tab control.
			AddTabEventHandler(mainTabControl, new ControlEventArgs(listTabPage));
			// Checks the list tab's Window entry, which the call above has just added.
			UpdateWindowMenu(listTabPage.TabId, listTabPage.FullTabText, true);
			SetMenuIcons();
			PrepareMainList();
			HandleRecentFilesMenu(GlobalValues.RecentFileTypeEnum.Project);
			HandleRecentFilesMenu(GlobalValues.RecentFileTypeEnum.Execution);
			// All also builds the execution and display group menus before the entry states are
			// computed.
			RefreshActions(GlobalValues.RefreshActionsEnum.All);
		}

		/// <summary>
		/// A project given on the command line opens first; otherwise the welcome form shows when the
		/// settings ask for it, or the last project opens when that option is on.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(StartupProjectFile))
			{
				OpenProjectFileArgument(StartupProjectFile);
				return;
			}

			if (AppData.ApplicationSettings.ShowWelcomeForm)
			{
				ShowWelcomeForm();
				return;
			}

			if (AppData.ApplicationSettings.OpenLastProject)
			{
				// When DetermineProjectFilePath returns an empty path, nothing opens and the
				// window stays empty.
				var lastProject = AppProcedures.DetermineProjectFilePath(0);
				if (!string.IsNullOrEmpty(lastProject))
				{
					OpenProjectFileArgument(lastProject);
				}
			}
		}

		/// <summary>
		/// The dialog's choice is read before the dialog is disposed and acted on afterwards, so
		/// any follow-up dialog opens with the welcome window gone. The recent project menu is
		/// rebuilt whenever the dialog changed that list, even when the dialog was cancelled.
		/// </summary>
		private void ShowWelcomeForm()
		{
			GlobalValues.WelcomeActionEnum welcomeAction;
			string selectedRecentProject;
			using (var welcomeForm = new WelcomeForm())
			{
				welcomeForm.HeaderTitle = TextManager.GetFormHeaderTitle(welcomeForm.Name);
				var result = welcomeForm.ShowDialog(this);
				if (welcomeForm.RecentProjectListChanged)
				{
					HandleRecentFilesMenu(GlobalValues.RecentFileTypeEnum.Project);
				}

				if (result != DialogResult.OK)
				{
					return;
				}

				welcomeAction = welcomeForm.WelcomeAction;
				selectedRecentProject = welcomeForm.SelectedRecentProject;
			}

			// Each action calls the same handler as the matching menu entry; a value not listed
			// here does nothing.
			switch (welcomeAction)
			{
				case GlobalValues.WelcomeActionEnum.CreateNewProject:
					MenuNewProject(this, EventArgs.Empty);
					break;
				case GlobalValues.WelcomeActionEnum.OpenProject:
					MenuOpenProject(this, EventArgs.Empty);
					break;
				case GlobalValues.WelcomeActionEnum.OpenRecentProject:
					OpenProjectFileArgument(selectedRecentProject);
					break;
				case GlobalValues.WelcomeActionEnum.CreateHttpRequest:
					MenuBasicRequest(this, EventArgs.Empty);
					break;
				case GlobalValues.WelcomeActionEnum.CreateProjectFromSwagger:
					MenuNewProjectSwagger(this, EventArgs.Empty);
					break;
				case GlobalValues.WelcomeActionEnum.OpenSampleProject:
					MenuOpenSampleProject(this, EventArgs.Empty);
					break;
				case GlobalValues.WelcomeActionEnum.OpenSampleHttpRequest:
					// No request list opens the request window with its sample tabs.
					AppProcedures.OpenBasicRequestForm(null, GlobalValues.OpenBasicRequestTypeEnum.Plain, null, false, PrepareBasicRequestForm());
					// As after OpenExecutionForm, the main window is prepared for an open run once
					// the request window has been opened.
					PrepareUiForExecution();
					break;
			}
		}

		private void MainForm_Activated(object sender, EventArgs e)
		{
			// Settings such as the proxy can change in other windows.
			RefreshActions(GlobalValues.RefreshActionsEnum.None);
		}

		/// <summary>
		/// Closing waits while an execution window is open, and asks to save unsaved changes.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_isExecutionOpen)
			{
				MessageBox.Show(Messages.cannotCloseWindowUnderAction, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// The window that blocks the close is brought forward, so the user sees what to
				// finish first.
				BringExecutionFormToFront();
				e.Cancel = true;
				return;
			}

			// Unsaved changes are settled only after the run check, so a close blocked by a run
			// never asks to save.
			if (IsDirtyProjectCancel())
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// The window's place, the list's column widths and all settings are saved at exit.
		/// </summary>
		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			AppProcedures.SaveFormSize(this);
			// The widths are stored in column order, one per column, for the next start.
			AppData.ApplicationSettings.MainListColumnWidths = projectItemsListView.Columns.Cast<ColumnHeader>().Select(x => x.Width).ToList();
			// Runs last, after the window size and the widths have been placed in the settings.
			new SettingsManager().SaveSettings(AppData.ApplicationSettings);
		}

		/// <summary>
		/// Rebuilds the list through UpdateMainUi, passing the current selected ids in the slot
		/// where HandleSwaggerData passes null.
		/// </summary>
		private void RefreshItemList(bool removeItemTabs, bool retainScroll)
		{
			UpdateMainUi(removeItemTabs, retainScroll, GetSelectedItemIds());
		}

		/// <summary>
		/// Brings the menus that follow the project (recent files, groups) up to date, then the
		/// enabled state of every entry, the title and the status bar.
		/// </summary>
		private void RefreshActions(GlobalValues.RefreshActionsEnum refreshAction)
		{
			// None rebuilds no menus and only recomputes entry states, title and status bar, which
			// is all the tab and activation handlers need.
			switch (refreshAction)
			{
				case GlobalValues.RefreshActionsEnum.All:
					HandleRecentFilesMenu(GlobalValues.RecentFileTypeEnum.Project);
					HandleExecutionGroupsMenu();
					HandleDisplayGroupsMenu();
					break;
				case GlobalValues.RefreshActionsEnum.ItemList:
				case GlobalValues.RefreshActionsEnum.ExecutionGroupMembershipWindow:
					HandleExecutionGroupsMenu();
					HandleDisplayGroupsMenu();
					break;
				case GlobalValues.RefreshActionsEnum.RecentFilesImport:
					HandleRecentFilesMenu(GlobalValues.RecentFileTypeEnum.Execution);
					break;
			}

			SetMenuStates();
			SetTitleAndStatus();
		}

		/// <summary>
		/// Menu entries are enabled by their Requires flags. A toolbar button or context entry with
		/// no flags of its own follows the menu entry of the same name.
		/// </summary>
		private void SetMenuStates()
		{
			// Only the second-level entries of each top menu are evaluated. A group with
			// SkipSubMenus keeps its entries as they are, and deeper submenus are not visited.
			var menuItems = mainMenuStrip.Items.OfType<ToolStripMenuItem>()
				.Where(x => !(x is AppToolStripMenuItem group && group.SkipSubMenus))
				.SelectMany(x => x.DropDownItems.OfType<AppToolStripMenuItem>())
				.ToList();

			foreach (var menuItem in menuItems)
			{
				menuItem.Enabled = IsActionAllowed(menuItem);
			}

			// The linked items are the toolbar buttons, the items inside the toolbar's drop-downs,
			// and the top entries of the main context menu.
			var linkedItems = mainToolStrip.Items.Cast<ToolStripItem>()
				.Concat(mainToolStrip.Items.OfType<ToolStripDropDownItem>().SelectMany(x => x.DropDownItems.Cast<ToolStripItem>()))
				.Concat(mainContextMenu.Items.Cast<ToolStripItem>());

			foreach (var item in linkedItems)
			{
				// A toolbar item named saveProjectButton, for example, resolves to saveProjectMenu
				// and copies that entry's Enabled. An AppToolStripMenuItem with Requires flags of
				// its own, or with no matching entry, is evaluated on its own flags. Any other
				// item without a matching entry keeps its state.
				var menuItem = menuItems.FirstOrDefault(x => x.Name == GetMenuName(item.Name));
				if (item is AppToolStripMenuItem appMenuItem && (menuItem == null || HasRequirements(appMenuItem)))
				{
					appMenuItem.Enabled = IsActionAllowed(appMenuItem);
				}
				else if (menuItem != null)
				{
					item.Enabled = menuItem.Enabled;
				}
			}

			// The entries below are set after the loop, so their values win over whatever the loop
			// gave them.
			var projectOpen = AppData.CurrentProject != null;
			searchDisplayGroupsButton.Enabled = projectOpen && AppData.CurrentProject.DisplayGroups.Any();
			// The tab-run button needs at least one open item tab and no open run.
			executeTabsButton.Enabled = GetRequestItemTabs().Any() && !_isExecutionOpen;
			// The check mark needs both a non-blank proxy address and the enabled switch, so the
			// switch on with a blank address shows unchecked.
			useProxyMenu.Checked = !string.IsNullOrWhiteSpace(AppData.ApplicationSettings.ProxyAddress) && AppData.ApplicationSettings.ProxyEnabled;
			// These buttons copy their menu entries, which the first loop has already evaluated.
			authenticationButton.Enabled = authenticationMenu.Enabled;
			oauthButton.Enabled = oauthMenu.Enabled;
		}

		/// <summary>
		/// The menu entry a toolbar or context item stands for: newItemButton, newItemContext and
		/// newItemSplitMenu all stand for newItemMenu.
		/// </summary>
		private static string GetMenuName(string itemName)
		{
			if (string.IsNullOrEmpty(itemName))
			{
				return string.Empty;
			}

			// The suffixes are tested in this order, case-sensitively, and the first match wins.
			foreach (var suffix in new[] { "Button", "Context", "SplitMenu" })
			{
				if (itemName.EndsWith(suffix, StringComparison.Ordinal))
				{
					var baseName = itemName.Substring(0, itemName.Length - suffix.Length);
					// "Menu" is not doubled: openRecentMenuButton gives openRecentMenu, and
					// newItemButton gives newItemMenu. A name without any of the suffixes comes
					// back unchanged.
					return baseName.EndsWith("Menu", StringComparison.Ordinal) ? baseName : baseName + "Menu";
				}
			}

			return itemName;
		}

		/// <summary>
		/// True when at least one Requires flag is set. CanHaveOpenExecution is not a requirement
		/// and does not count here.
		/// </summary>
		private static bool HasRequirements(AppToolStripMenuItem item)
		{
			return item.RequiresProject || item.RequiresSelectedMainTab || item.RequiresOpenedItem || item.RequiresOpenedDirtyItem
				|| item.RequiresSelectedItem || item.RequiresSingleSelectedItem || item.RequiresProjectItems || item.RequiresDirtyTabs
				|| item.RequiresSavedProject || item.RequiresExecutionGroups || item.RequiresMultipleSelectedItems || item.RequiresProxy
				|| item.RequiresDisplayGroups;
		}

		/// <summary>
		/// Every Requires flag that is set must hold, and flags that are not set pass. For example,
		/// an entry with RequiresProject and RequiresSingleSelectedItem is enabled only with a
		/// project open and exactly one row selected, and, without CanHaveOpenExecution, only while
		/// no run is open. RequiresSelectedMainTab holds whenever the selected tab is not an item
		/// tab, including when no tab is selected.
		/// </summary>
		private bool IsActionAllowed(AppToolStripMenuItem item)
		{
			var project = AppData.CurrentProject;
			var selectedTab = mainTabControl.SelectedTab as AppTabPage;
			var itemTabSelected = selectedTab != null && selectedTab.TabType == AppTabControl.TabTypeEnum.SecondaryTab;
			var selectedCount = projectItemsListView.SelectedItems.Count;

			return (!item.RequiresProject || project != null)
				&& (!item.RequiresSelectedMainTab || !itemTabSelected)
				&& (!item.RequiresOpenedItem || itemTabSelected)
				&& (!item.RequiresOpenedDirtyItem || itemTabSelected && selectedTab.IsDirty)
				&& (!item.RequiresSelectedItem || selectedCount > 0)
				&& (!item.RequiresSingleSelectedItem || selectedCount == 1)
				&& (!item.RequiresMultipleSelectedItems || selectedCount > 1)
				&& (!item.RequiresProjectItems || project != null && project.ProjectItems.Any())
				&& (!item.RequiresDirtyTabs || GetRequestItemTabs().Any(x => x.IsDirty))
				&& (!item.RequiresSavedProject || project != null && !project.IsNew && !string.IsNullOrEmpty(project.FileLocation))
				&& (!item.RequiresExecutionGroups || project != null && project.ExecutionGroups.Any())
				&& (!item.RequiresDisplayGroups || project != null && project.DisplayGroups.Any())
				&& (!item.RequiresProxy || !string.IsNullOrWhiteSpace(AppData.ApplicationSettings.ProxyAddress))
				&& (item.CanHaveOpenExecution || !_isExecutionOpen);
		}

		/// <summary>
		/// The title gets a "*" after the project name when the project or any of its items is
		/// dirty, as in "Shop* - " followed by the application name. The item count uses N0, so
		/// 1234 items show as 1,234 under en-US.
		/// </summary>
		private void SetTitleAndStatus()
		{
			var project = AppData.CurrentProject;
			if (project == null)
			{
				Text = GlobalValues.applicationName;
				statusBarProjectData.Text = string.Empty;
				statusBarProjectFile.Text = string.Empty;
				statusBarProjectEncoding.Text = string.Empty;
				return;
			}

			Text = $"{project.Name}{(IsProjectDirty() || AreProjectItemsDirty() ? "*" : string.Empty)} - {GlobalValues.applicationName}";
			statusBarProjectData.Text = string.Format(FormStrings.itemCount, project.ProjectItems.Count.ToString("N0", CultureInfo.CurrentCulture));
			// A project without a file location shows an empty path.
			statusBarProjectFile.Text = project.FileLocation ?? string.Empty;
			statusBarProjectEncoding.Text = project.ProjectFileEncoding;
		}

		/// <summary>
		/// The path opens in the file browser only when the file still exists; otherwise the click
		/// does nothing.
		/// </summary>
		private void statusBarProjectFile_Click(object sender, EventArgs e)
		{
			if (AppData.CurrentProject != null && File.Exists(AppData.CurrentProject.FileLocation))
			{
				OtherUtils.OpenFileInWindowsExplorer(AppData.CurrentProject.FileLocation);
			}
		}

		#endregion

		#region Project files

		/// <summary>
		/// Reads the project file and makes it the current project; a missing or invalid file shows
		/// its error and leaves the current project as it was.
		/// </summary>
		private bool OpenProject(string fileName)
		{
			if (!File.Exists(fileName))
			{
				MessageBox.Show(Messages.projectFileDoesNotExist + Environment.NewLine + fileName, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			try
			{
				Cursor.Current = Cursors.WaitCursor;
				var projectSerializer = new ProjectSerializer();
				// A non-empty returned string is the error to show. On success the loaded project
				// is read from the serializer's CurrentProject.
				var error = projectSerializer.DeserializeProject(fileName, null);
				if (!string.IsNullOrEmpty(error))
				{
					MessageBox.Show(error, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				// The tab selection is reset only after a successful load, so a failed open leaves
				// the current project's state as it was.
				ResetProjectTabs();
				AppData.CurrentProject = projectSerializer.CurrentProject;
				return true;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void MenuOpenProject(object sender, EventArgs e)
		{
			if (IsDirtyProjectCancel())
			{
				return;
			}

			using (var openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Filter = GlobalValues.ProjecFilestDialogFilter;
				openFileDialog.InitialDirectory = InputOutputUtils.GetOpenDialogFolder(AppData.ApplicationSettings.OpenFolder);
				if (openFileDialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				// The folder is remembered before the project loads, so it is kept for the next
				// dialog even if the load fails.
				AppData.ApplicationSettings.OpenFolder = Path.GetDirectoryName(openFileDialog.FileName);
				OpenProjectFileArgument(openFileDialog.FileName);
			}
		}

		/// <summary>
		/// A recent project opens after the unsaved changes are settled; a recent execution file opens
		/// in the execution window. A file that no longer exists leaves the list.
		/// </summary>
		private void MenuOpenRecentFile(object sender, EventArgs e)
		{
			var fileName = ((ToolStripItem)sender).Tag.ToString();
			// Only the .hmpr extension, in any case, counts as a project; every other file is
			// handled as an execution file.
			var isProject = string.Compare(Path.GetExtension(fileName), ".hmpr", StringComparison.OrdinalIgnoreCase) == 0;
			var recentFileType = isProject ? GlobalValues.RecentFileTypeEnum.Project : GlobalValues.RecentFileTypeEnum.Execution;

			if (!File.Exists(fileName))
			{
				MessageBox.Show(Messages.recentFileNotExists, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// The missing file is removed from the list it belongs to, and that menu is
				// rebuilt so the entry disappears.
				new SettingsManager().RemoveRecentFile(fileName, isProject ? AppData.ApplicationSettings.RecentProjects : AppData.ApplicationSettings.RecentExecutionFiles);
				HandleRecentFilesMenu(recentFileType);
				return;
			}

			if (isProject)
			{
				if (IsDirtyProjectCancel())
				{
					return;
				}

				OpenProjectFileArgument(fileName);
				return;
			}

			// Only a successful open records the file again among the recent execution files.
			if (OpenExecutionFile(fileName))
			{
				SaveRecentFile(recentFileType, fileName);
			}
		}

		/// <summary>
		/// Uses its own remembered folder, kept apart from the folder used to open projects.
		/// </summary>
		private void MenuOpenExecutionFile(object sender, EventArgs e)
		{
			using (var openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Filter = GlobalValues.ExecutionFilesDialogFilter;
				openFileDialog.InitialDirectory = InputOutputUtils.GetOpenDialogFolder(AppData.ApplicationSettings.ExecutionOpenFolder);
				if (openFileDialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				AppData.ApplicationSettings.ExecutionOpenFolder = Path.GetDirectoryName(openFileDialog.FileName);
				if (OpenExecutionFile(openFileDialog.FileName))
				{
					SaveRecentFile(GlobalValues.RecentFileTypeEnum.Execution, openFileDialog.FileName);
				}
			}
		}

		/// <summary>
		/// Adds the file to the project or the execution recent list, passing RecentFilesCount as
		/// the limit, then rebuilds only that list's menu.
		/// </summary>
		private void SaveRecentFile(GlobalValues.RecentFileTypeEnum recentFileType, string fileName)
		{
			var recentFiles = recentFileType == GlobalValues.RecentFileTypeEnum.Project ? AppData.ApplicationSettings.RecentProjects : AppData.ApplicationSettings.RecentExecutionFiles;
			new SettingsManager().AddRecentItem(fileName, recentFiles, RecentFilesCount);
			HandleRecentFilesMenu(recentFileType);
		}

		/// <summary>
		/// Applies the open item tabs and writes the project to its file; a project never saved asks
		/// for a file first. False when the user cancels or the save fails.
		/// </summary>
		private bool SaveProject()
		{
			var project = AppData.CurrentProject;
			if (project == null)
			{
				return false;
			}

			// A project marked IsNew or without a location goes through Save As, so it gets a file
			// first.
			if (project.IsNew || string.IsNullOrEmpty(project.FileLocation))
			{
				return SaveProjectAs();
			}

			return WriteProject(project, project.FileLocation, false);
		}

		/// <summary>
		/// Cancelling the file dialog returns false without writing. Unlike a plain save, this
		/// passes saveAs true to WriteProject.
		/// </summary>
		private bool SaveProjectAs()
		{
			var fileName = AskProjectFileName(AppData.CurrentProject.Name);
			return fileName != null && WriteProject(AppData.CurrentProject, fileName, true);
		}

		/// <summary>
		/// The file to save a project in, or null when the user cancels.
		/// </summary>
		private string AskProjectFileName(string projectName)
		{
			using (var saveFileDialog = new SaveFileDialog())
			{
				saveFileDialog.Filter = GlobalValues.ProjecFilestDialogFilter;
				saveFileDialog.InitialDirectory = InputOutputUtils.GetOpenDialogFolder(AppData.ApplicationSettings.SaveFolder);
				saveFileDialog.FileName = projectName;
				if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
				{
					return null;
				}

				// The folder is stored before writing, so it is remembered even if the write then
				// fails.
				AppData.ApplicationSettings.SaveFolder = Path.GetDirectoryName(saveFileDialog.FileName);
				return saveFileDialog.FileName;
			}
		}

		/// <summary>
		/// Writes either the current project or a copy. Only the current project applies its open
		/// tabs first; the advanced Save As applies them before making its copy. An error string or
		/// an exception shows a message and returns false, leaving the recent list and the item
		/// list unchanged. On success the file joins the recent projects, and only the current
		/// project rebuilds the list, keeping its scroll.
		/// </summary>
		private bool WriteProject(Project project, string fileName, bool saveAs)
		{
			if (project == AppData.CurrentProject && !ApplyAllItems())
			{
				return false;
			}

			try
			{
				Cursor.Current = Cursors.WaitCursor;
				new ProjectManager { CurrentProject = project }.UpdateAfterSave();
				var error = new ProjectSerializer { CurrentProject = project }.SerializeProject(fileName, saveAs);
				if (!string.IsNullOrEmpty(error))
				{
					MessageBox.Show(error, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(string.Format(Messages.projectSaveErrorStart, exception.Message), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}

			SaveRecentFile(GlobalValues.RecentFileTypeEnum.Project, fileName);
			if (project == AppData.CurrentProject)
			{
				RefreshItemList(false, true);
			}

			return true;
		}

		private void MenuSaveProjectAs(object sender, EventArgs e)
		{
			SaveProjectAs();
		}

		/// <summary>
		/// Saves a copy of the project under another name, encoding and form, optionally with the
		/// selected items only; the open project stays as it is.
		/// </summary>
		private void MenuSaveProjectAsAdvanced(object sender, EventArgs e)
		{
			// Open tabs are applied before the copy is made, so the copy carries their edits;
			// WriteProject skips this step for a copy.
			if (!ApplyAllItems())
			{
				return;
			}

			using (var form = new SaveProjectAsForm())
			{
				form.HeaderTitle = TextManager.GetFormHeaderTitle(form.Name);
				form.ProjectName = AppData.CurrentProject.Name;
				form.Encoding = AppData.CurrentProject.ProjectFileEncoding;
				form.SaveCompact = AppData.CurrentProject.SaveCompact;
				form.AreItemsSelected = projectItemsListView.SelectedItems.Count > 0;
				form.FillData();
				if (form.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				var fileName = AskProjectFileName(form.ProjectName);
				if (fileName == null)
				{
					return;
				}

				// The project's own copy leaves the items out; this one copies them too.
				var project = AppProcedures.CloneProject(AppData.CurrentProject);
				project.Name = form.ProjectName;
				project.ProjectFileEncoding = form.Encoding;
				project.SaveCompact = form.SaveCompact;
				if (form.SaveSelectedItemsOnly)
				{
					// Example: with items A, B and C and only A selected, the copy keeps A, its
					// display groups keep only A, and B and C are taken out of its execution
					// groups one at a time.
					var selectedIds = GetSelectedItemIds();
					project.ProjectItems = project.ProjectItems.Where(x => selectedIds.Contains(x.Id)).ToList();
					project.DisplayGroups.ForEach(x => x.RequestItems = x.RequestItems.Where(selectedIds.Contains).ToList());
					// An item left out is removed from its groups as the engine removes it, so conditions
					// that monitored it are reset.
					var projectManager = new ProjectManager { CurrentProject = project };
					foreach (var executionGroup in project.ExecutionGroups.Where(x => x.ExecutionItems != null))
					{
						// ToList takes a snapshot of the left-out entries, because removing them
						// changes ExecutionItems while the loop runs.
						foreach (var leftOutItem in executionGroup.ExecutionItems.Where(x => !selectedIds.Contains(x.Id)).ToList())
						{
							projectManager.RemoveItemFromExecutionGroup(executionGroup.Id, leftOutItem.Id, true);
						}
					}
				}

				// The result is not checked here; WriteProject shows its own error message.
				WriteProject(project, fileName, true);
			}
		}

		private void MenuOpenSampleProject(object sender, EventArgs e)
		{
			if (IsDirtyProjectCancel())
			{
				return;
			}

			// The sample is looked up in the Samples folder under the application directory.
			OpenProjectFileArgument(Path.Combine(AppProcedures.GetApplicationDirectory(), "Samples", "SampleProject.hmpr"));
		}

		#endregion

		#region Item tabs

		/// <summary>
		/// Only item tabs with a registered editor go through CloseTab, and a false result cancels
		/// the close. The list tab and tabs without an editor close without checks here.
		/// </summary>
		private void mainTabControl_ClosingTab(object sender, TabCloseEventArgs e)
		{
			var tabPage = mainTabControl.TabPages.Cast<AppTabPage>().FirstOrDefault(x => string.Compare(x.TabId, e.TabId, StringComparison.Ordinal) == 0);
			if (tabPage == null || tabPage.TabType != AppTabControl.TabTypeEnum.SecondaryTab)
			{
				return;
			}

			if (!_projectItemControls.Any(x => string.Compare(x.Key, e.TabId, StringComparison.OrdinalIgnoreCase) == 0))
			{
				return;
			}

			e.Cancel = !CloseTab(tabPage);
		}

		private void mainTabControl_AllTabsRemoved(object sender, EventArgs e)
		{
			// Once every tab is gone, the entry states are recomputed, because the item-tab
			// requirements no longer hold.
			RefreshActions(GlobalValues.RefreshActionsEnum.None);
		}

		/// <summary>
		/// Execute and ExecuteLite differ only in the flag passed to ExecuteTab; the two Basic
		/// handlers likewise differ only in their flag.
		/// </summary>
		private void mainTabControl_Execute(object sender, EventArgs e)
		{
			ExecuteTab(sender, false);
		}

		private void mainTabControl_ExecuteLite(object sender, EventArgs e)
		{
			ExecuteTab(sender, true);
		}

		private void mainTabControl_ExecuteAsBasic(object sender, EventArgs e)
		{
			OpenTabInBasic(sender, true);
		}

		private void mainTabControl_OpenAsBasic(object sender, EventArgs e)
		{
			OpenTabInBasic(sender, false);
		}

		private void mainTabControl_ManageTabOptions(object sender, EventArgs e)
		{
			OpenOptionsWindow(SettingsForm.TabsGroupIndex);
		}

		/// <summary>
		/// Each tab gets its entry in the Window menu, tagged with the tab's id.
		/// </summary>
		private void AddTabEventHandler(object sender, ControlEventArgs e)
		{
			if (!(e.Control is AppTabPage tabPage))
			{
				return;
			}

			// FullTabText is preferred, with Text as the fallback. A null TabId becomes an empty
			// tag, which the removal lookup compares against in the same way.
			var windowMenu = new AppToolStripMenuItem { Text = tabPage.FullTabText ?? tabPage.Text, Tag = tabPage.TabId ?? string.Empty };
			windowMenu.MenuClickEvent += WindowMenuOnClick;
			// The entry follows the tab's name, also when the selected tab is applied under a new name.
			tabPage.TextChanged += (_, _) => windowMenu.Text = tabPage.FullTabText ?? tabPage.Text;
			windowMenuGroup.DropDownItems.Add(windowMenu);
			RefreshActions(GlobalValues.RefreshActionsEnum.None);
		}

		/// <summary>
		/// A closed tab leaves the Window menu, and its editor leaves the open controls.
		/// </summary>
		private void RemoveTabEventHandler(object sender, ControlEventArgs e)
		{
			if (!(e.Control is AppTabPage tabPage))
			{
				return;
			}

			var windowMenu = windowMenuGroup.DropDownItems.Cast<ToolStripItem>().FirstOrDefault(x => string.Compare(x.Tag?.ToString(), tabPage.TabId ?? string.Empty, StringComparison.OrdinalIgnoreCase) == 0);
			if (windowMenu != null)
			{
				windowMenuGroup.DropDownItems.Remove(windowMenu);
			}

			// Editors are matched to the tab by id, ignoring case; a tab without an editor removes
			// nothing.
			_projectItemControls.RemoveAll(x => string.Compare(x.Key, tabPage.TabId, StringComparison.OrdinalIgnoreCase) == 0);
			// While a page goes, Mono still gives the selected index it had (past the last tab when the
			// last one goes); it selects again and raises the change, which refreshes, after.
			if (mainTabControl.SelectedIndex < mainTabControl.TabCount)
			{
				RefreshActions(GlobalValues.RefreshActionsEnum.None);
			}
		}

		/// <summary>
		/// The check mark moves only when the tab has an id and a Window entry exists for it. This
		/// keeps UpdateWindowMenu, which uses First, away from tabs that are not registered yet.
		/// </summary>
		private void mainTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mainTabControl.SelectedTab is AppTabPage tabPage && tabPage.TabId != null
				&& windowMenuGroup.DropDownItems.Cast<ToolStripItem>().Any(x => string.Compare(x.Tag?.ToString(), tabPage.TabId, StringComparison.OrdinalIgnoreCase) == 0))
			{
				UpdateWindowMenu(tabPage.TabId, tabPage.FullTabText ?? tabPage.Text, true);
			}

			RefreshActions(GlobalValues.RefreshActionsEnum.None);
		}

		/// <summary>
		/// Closes every item tab without asking; the callers have settled unsaved changes before.
		/// </summary>
		private void CloseRequestItemTabs()
		{
			try
			{
				// EndUpdate in the finally block pairs with BeginUpdate even if a removal throws.
				mainTabControl.BeginUpdate();
				// The list tab is selected first, as closing all tabs does (Mono asks for the removed
				// page's index while a selected page goes).
				mainTabControl.SelectedTab = listTabPage;
				// ToList copies the tabs first, because removing pages changes the collection
				// being read. Each removed tab's item is unlocked, so the item can be toggled
				// again.
				foreach (var tabPage in GetRequestItemTabs().ToList())
				{
					var projectItem = AppData.CurrentProject?.ProjectItems.FirstOrDefault(x => string.Compare(x.Id, tabPage.ItemId, StringComparison.Ordinal) == 0);
					if (projectItem != null)
					{
						projectItem.IsLocked = false;
					}

					mainTabControl.TabPages.Remove(tabPage);
				}

				// Cleared here so no editor stays registered once all item tabs are gone.
				_projectItemControls.Clear();
			}
			finally
			{
				mainTabControl.EndUpdate();
			}
		}

		/// <summary>
		/// Applies the open tabs of the given items that have unsaved changes; false when one of them
		/// cannot be applied.
		/// </summary>
		private bool ApplyDirtyItemTabs(IEnumerable<string> itemIds)
		{
			var ids = itemIds.ToList();
			// Tabs are matched by ItemId ignoring case. ToList fixes the set before any apply
			// runs, since applying can rename tabs. The loop stops at the first failure, and tabs
			// applied before it stay applied.
			foreach (var tabPage in GetRequestItemTabs().Where(x => x.IsDirty && ids.Contains(x.ItemId, StringComparer.OrdinalIgnoreCase)).ToList())
			{
				if (!ApplyItemChanges(tabPage))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// A tab can run once its item is stored: unsaved changes are applied first, and a new item
		/// that cannot be stored keeps the run from starting.
		/// </summary>
		private bool IsTabReadyForExecution(AppTabPage tabPage)
		{
			if (tabPage == null || tabPage.TabType != AppTabControl.TabTypeEnum.SecondaryTab)
			{
				return false;
			}

			// A tab without an ItemId holds an item not yet stored, so it is applied even when it
			// is not dirty.
			if (tabPage.IsDirty || string.IsNullOrEmpty(tabPage.ItemId))
			{
				if (!ApplyItemChanges(tabPage))
				{
					return false;
				}
			}

			// The id is tested after applying, so a new tab passes only once the apply has given
			// it an ItemId.
			return !string.IsNullOrEmpty(tabPage.ItemId);
		}

		/// <summary>
		/// Brings the open execution or request window forward.
		/// </summary>
		private void BringExecutionFormToFront()
		{
			// The owner's own forms are searched first, and the last visible one of that type
			// wins; otherwise any open form of that type is used. When there is none, nothing is
			// activated.
			var executionForm = OwnedForms.LastOrDefault(x => x is BaseExecutionForm && x.Visible)
				?? Application.OpenForms.Cast<Form>().LastOrDefault(x => x is BaseExecutionForm && x.Visible);
			executionForm?.Activate();
		}

		private bool ConfirmExecution()
		{
			if (!AppData.ApplicationSettings.ConfirmExecution)
			{
				return true;
			}

			// The question defaults to the second button, No, so pressing Enter cancels the run.
			return MessageBox.Show(string.Format(Messages.executeConfirmation, string.Empty), "HttpMaster", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
		}

		#endregion

		#region Item list

		/// <summary>
		/// Uses only the first selected row. Returns null with no project, with no selection, or
		/// when that row's id matches no item.
		/// </summary>
		private ProjectItem GetSelectedProjectItem()
		{
			if (AppData.CurrentProject == null || projectItemsListView.SelectedItems.Count == 0)
			{
				return null;
			}

			var id = projectItemsListView.SelectedItems[0].Tag.ToString();
			return AppData.CurrentProject.ProjectItems.FirstOrDefault(x => string.Compare(x.Id, id, StringComparison.Ordinal) == 0);
		}

		/// <summary>
		/// The selected items in list order; null when no project is open.
		/// </summary>
		private List<ProjectItem> GetSelectedProjectItems()
		{
			if (AppData.CurrentProject == null)
			{
				return null;
			}

			var ids = GetSelectedItemIds();
			// Ids without a matching item are dropped, so the result holds no nulls.
			return ids.Select(id => AppData.CurrentProject.ProjectItems.FirstOrDefault(x => string.Compare(x.Id, id, StringComparison.Ordinal) == 0))
				.Where(x => x != null)
				.ToList();
		}

		/// <summary>
		/// Takes the item's row out of the list (and its group when it empties); true when the row
		/// was selected, so the caller selects the item's new row.
		/// </summary>
		private bool RemoveProjectItemFromList(ProjectItem projectItem)
		{
			var listViewItem = projectItemsListView.Items.Cast<ThemedListViewItem>().FirstOrDefault(x => string.Compare(x.Tag.ToString(), projectItem.Id, StringComparison.Ordinal) == 0);
			if (listViewItem == null)
			{
				return false;
			}

			var wasSelected = listViewItem.Selected;
			var group = listViewItem.Group;
			projectItemsListView.Items.Remove(listViewItem);
			// An emptied group is removed as well, so no empty group header is left behind.
			if (group != null && group.Items.Count == 0)
			{
				projectItemsListView.Groups.Remove(group);
			}

			return wasSelected;
		}

		private void projectItemsListView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Only the left button opens items, only with a selection, and never while a run is
			// open.
			if (e.Button == MouseButtons.Left && projectItemsListView.SelectedItems.Count > 0 && !_isExecutionOpen)
			{
				OpenItem(false, null);
			}
		}

		private void projectItemsListView_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter && projectItemsListView.SelectedItems.Count > 0 && !_isExecutionOpen)
			{
				OpenItem(false, null);
				// Handled keeps the list from also processing the Enter key.
				e.Handled = true;
			}
		}

		/// <summary>
		/// The sort the user picks is kept for the project and as the default.
		/// </summary>
		private void projectItemsListView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			var column = (AppColumnHeader)projectItemsListView.Columns[e.Column];
			// Descending stores "desc" and any other order stores "asc", the two values
			// GetSortedItemIds understands.
			new SettingsManager().SetSortData(AppData.ApplicationSettings, AppData.CurrentProject?.Id, column.Tag.ToString(), column.SortOrder == SortOrder.Descending ? "desc" : "asc");
		}

		/// <summary>
		/// An item open in a tab, or any item while a run goes on, cannot be renamed in the list.
		/// </summary>
		private void projectItemsListView_BeforeLabelEdit(object sender, LabelEditEventArgs e)
		{
			var id = projectItemsListView.Items[e.Item].Tag.ToString();
			if (_isExecutionOpen || new ProjectManager { CurrentProject = AppData.CurrentProject }.IsItemLocked(id))
			{
				e.CancelEdit = true;
				return;
			}

			// LabelInEdit stays true until AfterLabelEdit clears it, which also happens when the
			// edit is cancelled.
			projectItemsListView.LabelInEdit = true;
		}

		/// <summary>
		/// Renames the item: the new name must be valid and unique among the project's items.
		/// </summary>
		private void projectItemsListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			projectItemsListView.LabelInEdit = false;
			// A null label means the user cancelled the edit or left the text unchanged.
			if (e.Label == null)
			{
				return;
			}

			// The name is trimmed, so "  Login " is stored as "Login" and a label of spaces only
			// is rejected as empty.
			var newName = e.Label.Trim();
			var id = projectItemsListView.Items[e.Item].Tag.ToString();
			var projectItem = AppData.CurrentProject.ProjectItems.First(x => string.Compare(x.Id, id, StringComparison.Ordinal) == 0);

			if (string.IsNullOrEmpty(newName))
			{
				e.CancelEdit = true;
				MessageBox.Show(string.Format(Messages.invalidName, e.Label), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Uniqueness ignores case in the current culture, so renaming to "LOGIN" fails when
			// another item is named "login". The item itself is skipped, so changing only the case
			// of its own name passes.
			if (AppData.CurrentProject.ProjectItems.Any(x => x != projectItem && string.Compare(x.Name, newName, StringComparison.CurrentCultureIgnoreCase) == 0))
			{
				e.CancelEdit = true;
				MessageBox.Show(Messages.requestItemWithNameAlreadyExists, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// An unchanged name, compared case-sensitively after trimming, marks nothing dirty.
			if (string.Compare(projectItem.Name, newName, StringComparison.CurrentCulture) == 0)
			{
				return;
			}

			projectItem.Name = newName;
			SetProjectItemAsDirty(projectItem);
			SetProjectAsDirty();
			// The rebuild is deferred through BeginInvoke because this runs inside the list's
			// label-edit event, and replacing the rows at once would interfere with the list
			// finishing that edit.
			BeginInvoke(new Action(() => RefreshItemList(false, true)));
		}

		/// <summary>
		/// Turns the selected items in or out of execution; items open in a tab are left as they are.
		/// </summary>
		private void MenuToggleActiveStatus(object sender, EventArgs e)
		{
			var projectItems = GetSelectedProjectItems();
			if (projectItems == null || !projectItems.Any())
			{
				return;
			}

			// When any selected item is locked, none of them is toggled and an error shows.
			if (projectItems.Any(x => x.IsLocked))
			{
				MessageBox.Show(Messages.cannotToggleRequestItemActive, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			foreach (var projectItem in projectItems)
			{
				// Each item flips on its own, so a mixed selection swaps states: active A and
				// ignored B become ignored A and active B.
				projectItem.IgnoreExecution = !projectItem.IgnoreExecution;
				SetProjectItemAsDirty(projectItem);
			}

			SetProjectAsDirty();
			RefreshItemList(false, true);
		}

		private void decreaseItemExecutionOrderContext_MenuClickEvent(object sender, EventArgs e)
		{
			ChangeSelectedItemExecutionOrder(-1);
		}

		private void increaseItemExecutionOrderContext_MenuClickEvent(object sender, EventArgs e)
		{
			ChangeSelectedItemExecutionOrder(1);
		}

		/// <summary>
		/// Moves the first selected item by step. The new order is passed as invariant-culture
		/// text, so order 4 with step -1 sends "3". When ChangeExecutionOrder returns false,
		/// nothing is marked dirty or refreshed.
		/// </summary>
		private void ChangeSelectedItemExecutionOrder(int step)
		{
			var projectItem = GetSelectedProjectItem();
			if (projectItem == null)
			{
				return;
			}

			var projectManager = new ProjectManager { CurrentProject = AppData.CurrentProject };
			if (!projectManager.ChangeExecutionOrder(projectItem.Id, (projectItem.ExecutionOrder + step).ToString(CultureInfo.InvariantCulture)))
			{
				return;
			}

			SetProjectAsDirty();
			RefreshItemList(false, true);
		}

		/// <summary>
		/// Fills the entries that depend on the selection: the methods to select by, the global URLs
		/// to open or run the selected items with, and the texts of the alternative order entries.
		/// </summary>
		private void mainContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			RefreshActions(GlobalValues.RefreshActionsEnum.None);

			// The submenu is rebuilt at every opening, so it lists the methods present now. They
			// are distinct ignoring case, with the first spelling met kept, and sorted ordinally,
			// so "GET", "get" and "POST" give two entries.
			selectAllByMethodContext.DropDownItems.Clear();
			if (AppData.CurrentProject != null)
			{
				foreach (var method in AppData.CurrentProject.ProjectItems.Select(x => x.Method).Where(x => !string.IsNullOrEmpty(x)).Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(x => x, StringComparer.Ordinal))
				{
					var methodMenu = new AppToolStripMenuItem { Text = method, Tag = method };
					// Each entry's Tag holds its method, which is read back on click.
					methodMenu.MenuClickEvent += (s, _) => SelectAllRequestItems(((ToolStripItem)s).Tag.ToString());
					selectAllByMethodContext.DropDownItems.Add(methodMenu);
				}
			}

			HandleOpenAsBasicContextMenu(openAsBasicWithGlobalDataContext, false);
			HandleOpenAsBasicContextMenu(executeAsBasicWithGlobalDataContext, true);

			// The entry texts name the order opposite to the current setting, matching
			// GetAlternativeExecutionOrderType.
			var alternativeText = AppData.ApplicationSettings.ExecutionOrderType == 2 ? FormStrings.executeAlternativeCurrentListPosition : FormStrings.executeAlternativeExecutionOrder;
			executeSelectedAlternativeContext.Text = alternativeText + " ...";
			executeSelectedWithoutAlternativeContext.Text = alternativeText + " (Lite) ...";
		}

		/// <summary>
		/// Runs the selection in the other order: list position when the execution order is the
		/// default, execution order otherwise.
		/// </summary>
		private int GetAlternativeExecutionOrderType()
		{
			// A setting of 2 maps to 1 and every other value maps to 2; CreateExecutingItemList
			// treats all values other than 2 alike.
			return AppData.ApplicationSettings.ExecutionOrderType == 2 ? 1 : 2;
		}

		private void MenuExecuteSelectedAlternative(object sender, EventArgs e)
		{
			OpenExecutionForm(ExecuteItemsTypeEnum.Selected, GetAlternativeExecutionOrderType());
		}

		private void MenuExecuteSelectedWithoutAlternative(object sender, EventArgs e)
		{
			OpenExecutionForm(ExecuteItemsTypeEnum.Selected, GetAlternativeExecutionOrderType(), "", false);
		}

		/// <summary>
		/// Finds items by name, URL or method; the found items are selected in the list, and stepping
		/// through them brings each into view.
		/// </summary>
		private void MenuFindItems(object sender, EventArgs e)
		{
			using (var findForm = new FindRequestItemsForm())
			{
				findForm.HeaderTitle = TextManager.GetFormHeaderTitle(findForm.Name);
				findForm.Source = GlobalValues.FindRequestItemSource.RequestList;
				// The find dialog calls back for each search, and FoundIds and FoundCount are
				// written into the same args object for the dialog to read.
				findForm.FindRequestItem += (_, args) =>
				{
					var foundIds = FindRequestItems(args.Text, args.Type);
					args.FoundIds = foundIds;
					args.FoundCount = foundIds.Count;
					SelectRequestItems(foundIds);
				};
				findForm.SelectRequestItem += (_, id) => SelectRequestItems(new List<string> { id });
				findForm.FillData();
				findForm.ShowDialog(this);
			}
		}

		/// <summary>
		/// The ids of the list's items (in list order) whose name or URL holds the text, or whose
		/// method is the text; type 1 searches names only, 2 URLs only, 3 methods only.
		/// </summary>
		private List<string> FindRequestItems(string text, byte searchType)
		{
			var projectItems = AppData.CurrentProject.ProjectItems;
			// Walks the list rows and not the project items, so results follow the list's current
			// order. Example: "get" with type 0 matches an item named "Get user", one whose URL
			// holds "/users/get", or one whose method is GET; type 3 matches only the method.
			return projectItemsListView.Items.Cast<ThemedListViewItem>()
				.Select(x => projectItems.FirstOrDefault(p => string.Compare(p.Id, x.Tag.ToString(), StringComparison.Ordinal) == 0))
				.Where(item => item != null && (
					(searchType == 0 || searchType == 1) && item.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0
					|| (searchType == 0 || searchType == 2) && (item.DisplayUrl ?? string.Empty).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0
					|| (searchType == 0 || searchType == 3) && string.Compare(item.Method, text, StringComparison.OrdinalIgnoreCase) == 0))
				.Select(x => x.Id)
				.ToList();
		}

		/// <summary>
		/// Replaces the selection with the given ids, then focuses and scrolls to the first
		/// selected row. RequestItemSelectionChange is then called directly with the new count. An
		/// empty list only clears the selection.
		/// </summary>
		private void SelectRequestItems(List<string> ids)
		{
			projectItemsListView.SelectedItems.Clear();
			foreach (var listViewItem in projectItemsListView.Items.Cast<ThemedListViewItem>().Where(x => ids.Contains(x.Tag.ToString())))
			{
				listViewItem.Selected = true;
			}

			if (projectItemsListView.SelectedItems.Count > 0)
			{
				projectItemsListView.SelectedItems[0].Focused = true;
				projectItemsListView.SelectedItems[0].EnsureVisible();
			}

			RequestItemSelectionChange(projectItemsListView, new ListViewSelectionChangeEventArgs { SelectedItemsCount = projectItemsListView.SelectedItems.Count });
		}

		#endregion

		#region Menu entries

		private void MenuProjectGlobalUrl(object sender, EventArgs e)
		{
			// Each project-data entry passes its own page index to DefineProjectData.
			DefineProjectData(0);
		}

		private void MenuProjectHeaders(object sender, EventArgs e)
		{
			DefineProjectData(1);
		}

		private void MenuProjectParameters(object sender, EventArgs e)
		{
			DefineProjectData(2);
		}

		private void MenuProjectValidations(object sender, EventArgs e)
		{
			DefineProjectData(3);
		}

		private void MenuProjectChaining(object sender, EventArgs e)
		{
			DefineProjectData(4);
		}

		private void MenuProjectAuthentication(object sender, EventArgs e)
		{
			DefineProjectData(5);
		}

		private void MenuProjectCertificates(object sender, EventArgs e)
		{
			DefineProjectData(6);
		}

		private void MenuManageDisplayGroups(object sender, EventArgs e)
		{
			// One method serves both entries; the flag picks renaming over managing.
			ManageDisplayGroups(false);
		}

		private void MenuRenameDisplayGroup(object sender, EventArgs e)
		{
			ManageDisplayGroups(true);
		}

		private void MenuOpenExecutionGroups(object sender, EventArgs e)
		{
			MenuManageExecutionGroups();
		}

		/// <summary>
		/// Adds the selected items to a new or existing execution group.
		/// </summary>
		private void MenuAddItemsToExecutionGroup(object sender, EventArgs e)
		{
			// Ids come in run order from GetRequestItemIds and are paired with their 0-based
			// position, for example (Y, 0) and (b, 1).
			var selectedItems = GetRequestItemIds(ExecuteItemsTypeEnum.Selected).Select((id, index) => new Tuple<string, int>(id, index));

			using (var form = new CreateGroupForm { HeaderTitle = FormHeaderTitles.CreateExecutionGroupForm, SelectedItems = selectedItems })
			{
				form.FillData(GlobalValues.GroupType.ExecutionGroup);
				if (form.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				SetProjectAsDirty();
				AppData.LastSelectedExecutionGroup = form.GroupId;
				// The group menus are rebuilt through this refresh. The management window opens
				// only for a newly created group, and only when the setting asks for it.
				RefreshActions(GlobalValues.RefreshActionsEnum.ExecutionGroupMembershipWindow);

				if (AppData.ApplicationSettings.OpenManageExecutionGroupsWindow && form.IsNewGroup)
				{
					MenuManageExecutionGroups();
				}
			}
		}

		private void MenuConvertToRelativeUrl(object sender, EventArgs e)
		{
			ConvertUrl(true);
		}

		private void MenuConvertToAbsoluteUrl(object sender, EventArgs e)
		{
			ConvertUrl(false);
		}

		private void MenuManageGlobalUrl(object sender, EventArgs e)
		{
			OpenGlobalUrlListForm();
		}

		/// <summary>
		/// Edits the project's list of global URLs; the project URL stays one of them.
		/// </summary>
		private void OpenGlobalUrlListForm()
		{
			using (var form = new ManageListForm())
			{
				form.HeaderTitle = TextManager.GetFormHeaderTitle(nameof(ManageListForm));
				form.ListValues = AppData.CurrentProject.GlobalUrlList;
				form.RequestEncoding = AppData.CurrentProject.RequestEncoding;
				form.FillData();
				if (form.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				// The list is replaced only on OK, and only then is the project marked dirty.
				AppData.CurrentProject.GlobalUrlList = form.ListValues;
				SetProjectAsDirty();
				RefreshActions(GlobalValues.RefreshActionsEnum.None);
			}
		}

		private void MenuExecutionOptions(object sender, EventArgs e)
		{
			// Without a project, the options page for execution opens instead; with one, the
			// project's timeout and delays are edited and the project is marked dirty.
			if (AppData.CurrentProject == null)
			{
				OpenOptionsWindow(SettingsForm.ExecutionGroupIndex);
				return;
			}

			using (var form = new ChangeExecutionTimeOptionsForm())
			{
				form.HeaderTitle = TextManager.GetFormHeaderTitle(form.Name);
				form.CurrentExecutionTimeout = AppData.CurrentProject.Timeout;
				form.CurrentExecutionDelay = AppData.CurrentProject.ExecutionDelay;
				form.CurrentFirstDelay = AppData.CurrentProject.FirstExecutionDelay;
				form.IsDelayRelevant = true;
				if (form.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				AppData.CurrentProject.Timeout = form.CurrentExecutionTimeout;
				AppData.CurrentProject.ExecutionDelay = form.CurrentExecutionDelay;
				AppData.CurrentProject.FirstExecutionDelay = form.CurrentFirstDelay;
				SetProjectAsDirty();
				RefreshActions(GlobalValues.RefreshActionsEnum.None);
			}
		}

		private void MenuCreateCurlSelected(object sender, EventArgs e)
		{
			// Each curl entry passes its source to OpenCurlForm, which collects the ids as a run
			// would.
			OpenCurlForm(ExecuteItemsTypeEnum.Selected);
		}

		private void MenuCreateCurlAll(object sender, EventArgs e)
		{
			OpenCurlForm(ExecuteItemsTypeEnum.All);
		}

		private void MenuCreateCurlTabs(object sender, EventArgs e)
		{
			OpenCurlForm(ExecuteItemsTypeEnum.OpenTabs);
		}

		private void MenuManageProxy(object sender, EventArgs e)
		{
			OpenOptionsWindow(SettingsForm.ProxyGroupIndex);
			// The proxy entries follow the address just set (the window is not always activated
			// again when the dialog closes).
			RefreshActions(GlobalValues.RefreshActionsEnum.None);
		}

		private void MenuUseProxy(object sender, EventArgs e)
		{
			// Only the switch flips. The check mark also needs an address, as computed in
			// SetMenuStates.
			AppData.ApplicationSettings.ProxyEnabled = !AppData.ApplicationSettings.ProxyEnabled;
			RefreshActions(GlobalValues.RefreshActionsEnum.None);
		}

		/// <summary>
		/// The chosen theme is stored in the settings and paints the windows from the next start.
		/// </summary>
		private void MenuColorTheme(object sender, EventArgs e)
		{
			using (var form = new ColorThemeForm())
			{
				form.HeaderTitle = TextManager.GetFormHeaderTitle(form.Name);
				form.SelectedTheme = AppData.ApplicationSettings.Theme;
				form.FillData();
				if (form.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				// Only the stored setting changes here; nothing is repainted.
				AppData.ApplicationSettings.Theme = form.SelectedTheme;
			}
		}

		private void MenuViewHelp(object sender, EventArgs e)
		{
			// Each help entry opens a fixed page through AppProcedures.OpenLink.
			AppProcedures.OpenLink("https://www.requesttool.example/help");
		}

		private void MenuVisitWebSite(object sender, EventArgs e)
		{
			AppProcedures.OpenLink("https://www.requesttool.example");
		}

		private void MenuFeedback(object sender, EventArgs e)
		{
			AppProcedures.OpenLink("https://www.requesttool.example/docs/getting_started");
		}

		private void MenuReleaseHistory(object sender, EventArgs e)
		{
			AppProcedures.OpenLink("https://www.requesttool.example/history");
		}

		private void MenuRate(object sender, EventArgs e)
		{
			AppProcedures.OpenLink("https://www.requesttool.example");
		}

		private void updateAvailableLabel_Click(object sender, EventArgs e)
		{
			OpenUpdatesForm();
		}

		/// <summary>
		/// The check at start runs in the background, through the proxy of the settings; a failed
		/// check leaves the update link hidden.
		/// </summary>
		private void updatesBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			var productData = AboutForm.GetProductData();
			var startupDataManager = new StartupDataManager
			{
				Proxy = AppData.ApplicationSettings.ProxyEnabled ? AppProcedures.CreateProxyObject() : null
			};
			// Runs on the worker thread and hands its answer back through e.Result. A blank
			// response counts as no update; otherwise the product data's Major, Minor and Revision
			// are passed to IsNewVersionAvailable.
			e.Result = !string.IsNullOrWhiteSpace(startupDataManager.GetData())
				&& startupDataManager.IsNewVersionAvailable(productData.Major, productData.Minor, productData.Revision);
		}

		private void updatesBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// The label shows only when the work ended without error and produced true. An
			// exception in DoWork arrives in e.Error and keeps the label hidden.
			updateAvailableLabel.Visible = e.Error == null && e.Result is true;
			updateAvailableLabel.ToolTipText = FormStrings.updateAvailable;
		}

		#endregion
	}
}
