/*
 * Holds a ProjectManager built from application settings and gives deriving forms helpers to grey
 * out or delete groups that are not in use. HandleUnusedGroups walks a group list, asks the
 * manager whether each display or execution group is used, and either recolors the row or deletes
 * it. Deletion goes through DeleteDisplayGroup or DeleteExecutionGroup, which remove the group
 * from the manager and then from the list, and enables OK.
 */
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Controls;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows;

public partial class ManageGroupsForm : BaseModalForm
{
protected readonly ProjectManager _projectManager;
public ManageGroupsForm()
{
// In designer mode the manager is not created, so _projectManager stays null there.
if(AppProcedures.IsDesignerMode())
return;

_projectManager = new ProjectManager {
DefaultEncoding = AppData.ApplicationSettings.DefaultEncoding,
SaveCompact = AppData.ApplicationSettings.CompactNewProject,
DefaultTimeout = AppData.ApplicationSettings.DefaultTimeout
};
}

protected void HandleUnusedGroups(ListValuesControl groupListControl, GlobalValues.DynamicDataTypeEnum type, bool delete)
{
var foreColor = ThemeProcedures.GetForeColor();
var disabledColor = ThemeProcedures.GetDisabledColor();
try
{
groupListControl.BeginUpdate();
// A copy is walked: Mono's item collection moves on past a row that follows a deleted one.
foreach (ThemedListViewItem item in groupListControl.Items.Cast<ThemedListViewItem>().ToList())
{
var id = item.Tag.ToString();
// ProjectGroup checks display groups; any other type is treated as an execution group.
var isUsing = type == GlobalValues.DynamicDataTypeEnum.ProjectGroup ? _projectManager.IsDisplayGroupInUse(id) : _projectManager.IsExecutionGroupInUse(id);
if (delete)
{
if (isUsing)
continue;

// DeleteItem is given no id, so selecting the row first is what ties the call to this group.
item.Selected = true;
if (type == GlobalValues.DynamicDataTypeEnum.ProjectGroup)
DeleteDisplayGroup(id, groupListControl);
else
DeleteExecutionGroup(id, groupListControl);

EnableSave();
}
else
item.ForeColor = isUsing ? foreColor : disabledColor;
}
}
finally
{
// Running EndUpdate in finally keeps the list from staying frozen if a delete throws.
groupListControl.EndUpdate();
}
}

protected void EnableSave()
{
if(!okButton.Enabled)
okButton.Enabled = true;
}

protected void DeleteDisplayGroup(string groupId, ListValuesControl groupListControl)
{
_projectManager.DeleteDisplayGroup(groupId);
groupListControl.DeleteItem();
}

protected void DeleteExecutionGroup(string groupId, ListValuesControl groupListControl)
{
_projectManager.DeleteExecutionGroup(groupId);
groupListControl.DeleteItem();
}
}
