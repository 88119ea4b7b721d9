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
		private HttpMaster.Windows.Components.AppListView projectItemsListView;
		private HttpMaster.Windows.Components.AppTabControl mainTabControl;
		private HttpMaster.Windows.Components.AppToolStripMenuItem windowMenuGroup;

		private void MenuNewProjectSwagger(Object sender, EventArgs eventArgs)
		{
			HandleSwaggerData(GlobalValues.SwaggerProjectActionEnum.Create);
		}

		private void MenuUpdateProjectSwagger(Object sender, EventArgs eventArgs)
		{
			HandleSwaggerData(GlobalValues.SwaggerProjectActionEnum.Update);
		}

		private void HandleSwaggerData(GlobalValues.SwaggerProjectActionEnum swaggerProjectAction)
		{
			// Only creating a new project replaces the current one, so only then are unsaved
			// changes confirmed. An update changes the open project in place.
			if (swaggerProjectAction == GlobalValues.SwaggerProjectActionEnum.Create)
			{
				if (IsDirtyProjectCancel())
				{
					return;
				}
			}

			using (var importSwaggerForm = new ImportSwaggerForm())
			{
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
					// An update starts from the project's own encoding and source. A new project
					// starts from the application's default encoding.
					importSwaggerForm.RequestEncoding = AppData.CurrentProject.RequestEncoding;
					importSwaggerForm.Source = AppData.CurrentProject.SwaggerSource;
				}

				if (importSwaggerForm.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				try
				{
					// The finally block restores the cursor even when replacing the project or
					// refreshing the UI throws.
					Cursor.Current = Cursors.WaitCursor;

					var openProject = false;
					
					if (swaggerProjectAction == GlobalValues.SwaggerProjectActionEnum.Create)
					{
						// The old project's tab selection is cleared before the imported project
						// replaces it.
						ResetProjectTabs();

						openProject = true;
						AppData.CurrentProject = importSwaggerForm.CreatedProject;
					}

					if (swaggerProjectAction == GlobalValues.SwaggerProjectActionEnum.Update)
					{
						// An update is not saved automatically. It marks the project dirty so the
						// user saves it.
						SetProjectAsDirty();
					}

					// The first argument is true only for Create, which opens the new project. An
					// update just refreshes the current UI.
					UpdateMainUi(openProject, false, null);
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			}
		}

		private void ResetProjectTabs()
		{
			AppData.SelectedProjectTab = null;
			AppData.SelectedProjectItemTab = null;
		}

		private void UpdateWindowMenu(string menuId, string menuText, bool updateMenuCheckStatus)
		{
			// Each Window menu entry carries the tab id as its Tag. The match ignores case, and
			// First throws if no entry has that id.
			var menuItem = windowMenuGroup.DropDownItems
				.Cast<ToolStripMenuItem>()
				.First(x => string.Compare(x.Tag.ToString(), menuId, StringComparison.OrdinalIgnoreCase) == 0);
			menuItem.Text = menuText;

			if (!updateMenuCheckStatus)
			{
				return;
			}

			// Exactly one Window entry stays checked, the one for the current tab.
			foreach (ToolStripMenuItem x in windowMenuGroup.DropDownItems)
			{
				x.Checked = false;
			}

			menuItem.Checked = true;
		}

		private void WindowMenuOnClick(Object sender, EventArgs eventArgs)
		{
			var toolStripMenuItem = (ToolStripMenuItem)sender;
			var menuId = toolStripMenuItem.Tag.ToString();

			var tabPage = mainTabControl.TabPages
				.Cast<AppTabPage>()
				.FirstOrDefault(x => string.Compare(x.TabId, menuId, StringComparison.OrdinalIgnoreCase) == 0);

			// A menu entry whose tab has already closed is ignored.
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
		
		private void OpenExecutionForm(ExecuteItemsTypeEnum executeItemsType, int executionOrderType, string groupId = "", bool monitorData = true)
		{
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
				var itemIds = GetRequestItemIds(executeItemsType);

				foreach (var itemId in itemIds)
				{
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
				var executionGroup = projectManager.GetExecutionGroup(groupId);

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

			if (executeItemsType == ExecuteItemsTypeEnum.Tab)
			{
				var selectedTab = mainTabControl.SelectedTab as AppTabPage;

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
					if (!IsTabReadyForExecution(tab))
					{
						// One tab that is not ready aborts the whole open-tabs run instead of
						// skipping just that tab. This keeps a partial batch from starting.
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

			if (!executionItems.Any())
			{
				MessageBox.Show(Messages.noItemsToExecute, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);

				return;
			}

			// A single-tab run skips this filter, so an item marked IgnoreExecution still runs
			// when started from its own tab. Every other source keeps only ids of project items
			// that allow execution.
			if (executeItemsType != ExecuteItemsTypeEnum.Tab)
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

			// Pending tab edits for the chosen ids are applied before the executing list is built,
			// so the run uses the saved item data. A failed apply cancels the run.
			var success = ApplyDirtyItemTabs(executionItems.Select(x => x.Id));
			if (!success)
			{
				return;
			}

			var executingItems = CreateExecutingItemList(executionItems, executeItemsType, executionOrderType);

			var executionForm = new ExecutionForm();
			executionForm.HeaderTitle = TextManager.GetFormHeaderTitle(executionForm.Name);
			executionForm.ExecutingItems = executingItems;
			// A run started "without" monitoring passes false here and turns monitoring off. Any
			// other run monitors only if the project itself enables it.
			executionForm.MonitorData = monitorData && AppData.CurrentProject.MonitorData;
			executionForm.OnExecutionSave += ExecutionSaveHandler;
			executionForm.ExecutionType = GlobalValues.ExecutionTypeEnum.RequestItems;
			executionForm.FillData();
			// The execution form is modeless and is not disposed here. The UI is restored when it
			// closes, and PrepareUiForExecution runs after Show, so it is already in place while
			// the form runs.
			executionForm.FormClosed += (s, e) =>
			{
				ResetUiAfterExecution();
			};
			executionForm.Show(this);

			PrepareUiForExecution();
		}
		
		private List<string> GetRequestItemIds(ExecuteItemsTypeEnum executeItemsType)
		{
			var listViewItems = executeItemsType == ExecuteItemsTypeEnum.Selected
				? projectItemsListView.SelectedItems.Cast<ThemedListViewItem>()
				: projectItemsListView.Items.Cast<ThemedListViewItem>();

			// Ungrouped items come first, in the current sort. Then each group follows in the list
			// view's own group order, not in the order groups are met among the items.
			var itemIds = GetSortedItemIds(listViewItems.Where(x => x.Group == null));

			var listViewGroups = listViewItems
				.Where(x => x.Group != null)
				.Select(x => x.Group)
				.Distinct();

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

		private List<string> GetSortedItemIds(IEnumerable<ThemedListViewItem> listViewItems)
		{
			// The sort column must match the Tag of one of the columns, or First throws. If
			// sortOrder is neither "asc" nor "desc", sortedItems stays null and ThenBy throws.
			var (sortColumn, sortOrder) = new SettingsManager().GetSortData(AppData.ApplicationSettings, AppData.CurrentProject?.Id);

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
							// Int columns are parsed with thousands separators in the current
							// culture, so "1,200" sorts after "300". Text that cannot be parsed
							// throws and stops the run.
							sortedItems = listViewItems.OrderBy(x => ParseListViewItemIntValue(x.SubItems[columnIndex].Text));
							break;
						}
						case GlobalValues.SortDataTypeEnum.Date:
						{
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
			
			// Ties on the sort column are broken by the item's text, so equal values still give a
			// repeatable order.
			sortedItems = sortedItems.ThenBy(x => x.Text, StringComparer.CurrentCulture);

			// The Tag of each list item holds the project item id.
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
		
		private int ParseListViewItemIntValue(string value)
		{
			// Only digits and group separators are allowed. A sign or a decimal point makes Parse
			// throw.
			return int.Parse(value, System.Globalization.NumberStyles.AllowThousands, Thread.CurrentThread.CurrentCulture);
		}
		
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

			if (executeItemsType == ExecuteItemsTypeEnum.Tab)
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

			foreach (var executionItem in executionItems)
			{
				// This is only for locked items: a dirty open tab is applied before export. First
				// throws if the id has no project item, or if a locked item has no open tab.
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

			// This check runs after the locked-tab loop, which is a no-op on an empty list. So the
			// message is shown only after any dirty tabs have been applied.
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
		
		private List<ExecutingItem> CreateExecutingItemList(IEnumerable<ExecutionItem> executionItems, ExecuteItemsTypeEnum executeItemsType, int executionOrderType)
		{
			// Join keeps the outer order of executionItems and is case-sensitive on Id, unlike the
			// OrdinalIgnoreCase filter used earlier. An id that differs only in case drops out
			// here. An id listed twice yields two executing items.
			var result = executionItems.Join(
				AppData.CurrentProject.ProjectItems,
				executionItem => executionItem.Id,
				projectItem => projectItem.Id,
				(executionItem, projectItem) => new { executionItem, projectItem });

			// Option 2 reorders the joined items by each project item's ExecutionOrder, but only
			// for All, Selected and OpenTabs runs. Group runs keep the group's own sequence, and
			// any other order type keeps the list-view order built in GetRequestItemIds. OrderBy
			// is stable, so items with an equal ExecutionOrder keep their list order.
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

		private void ExecutionSaveHandler(object sender, string fileName)
		{
			SaveRecentFile(GlobalValues.RecentFileTypeEnum.ExecutionFile, fileName);
			RefreshActions(GlobalValues.RefreshActionsEnum.RecentFilesImport);
		}
		
		private void OpenUpdatesForm()
		{
			using (var updatesForm = new UpdatesForm())
			{
				updatesForm.HeaderTitle = TextManager.GetFormHeaderTitle(updatesForm.Name);
				updatesForm.ShowDialog();
			}
		}
	}
}
