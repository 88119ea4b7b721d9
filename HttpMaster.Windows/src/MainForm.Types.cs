/*
 * Holds private nested types for the main form: a three-way save answer, a small value record for
 * an execution entry, a choice of which items to execute, and a set of combinable menu
 * preconditions.
 */
using System;

namespace HttpMaster.Windows
{
    public partial class MainForm : BaseForm
    {
        private enum AskSaveEnum
        {
            Yes,
            No,
            Cancel
        }

        /// <summary>
        /// Being a struct, an ExecutionItem is copied on assignment, so changing a copy's
        /// properties leaves the original unchanged.
        /// </summary>
        private struct ExecutionItem
        {
            public string Id { get; set; }
            public int Condition { get; set; }
            public string MonitoredItem { get; set; }
        }

        private enum ExecuteItemsTypeEnum
        {
            Current,
            Selected,
            All,
            Group,
            OpenTabs
        }

        /// <summary>
        /// Each member is its own bit, so requirements combine with OR; for example,
        /// RequiresProject | RequiresSelectedItems is 1 | 2 = 3, and None (0) requires nothing.
        /// </summary>
        [Flags]
        private enum MenuStateEnum
        {
            None = 0,
            RequiresProject = 1 << 0,
            RequiresSelectedItems = 1 << 1,
            RequiresSelectedSingleItem = 1 << 2,
            RequiresSelectedMainTab = 1 << 3,
            RequiresOpenAndSelectedItemTab = 1 << 4,
            RequiresOpenAndSelectedDirtyItemTab = 1 << 5,
            RequiresProjectToHaveRequestItems = 1 << 6,
            RequiresDirtyTabs = 1 << 7,
            RequiresProjectSavedToDisk = 1 << 8,
            RequiresProjectToHaveExecutionGroups = 1 << 9,
            RequiresMultipleSelectedRequestItems = 1 << 10,
            RequiresSpecifiedProxyAddress = 1 << 11,
            RequiresClosedExecutionWindows = 1 << 12,
            RequiresProjectToHaveDisplayGroups = 1 << 13,
        }
    }
}
