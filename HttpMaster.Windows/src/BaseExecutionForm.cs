/*
 * Base for execution windows. It keeps a one-second timer that counts elapsed time and raises
 * TimerElapsed, and it turns that count into display text. It also picks and records the save path
 * for execution files, collects secondary tabs nearest to a given tab, and opens the compare and
 * find windows. Escape is routed through cancelButton, which closes the form. Closing the form
 * disposes the timer.
 */
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using static HttpMaster.Windows.Other.AppData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    public class BaseExecutionForm : BasePassiveModalForm
    {
        /// <summary>
        /// Ticks every 1000 ms once started, but nothing in this class starts it.
        /// </summary>
        protected Timer _executionTimer = new Timer();
        private TimeSpan _elapsedTime;

        public BaseExecutionForm()
        {
            cancelButton.Click += (s, e) => { Close(); };
            _executionTimer.Interval = 1000;
            _executionTimer.Tick += (sender, e) =>
            {
                // Adds a fixed second per tick, so the count follows ticks rather than the wall
                // clock.
                _elapsedTime = _elapsedTime.Add(new TimeSpan(0, 0, 0, 0, 1000));
                TimerElapsed?.Invoke(this, EventArgs.Empty);
            };

            MinimizeBox = true;
        }

        /// <summary>
        /// Lets a derived form reset or preset the counter, for example to TimeSpan.Zero before
        /// starting the timer.
        /// </summary>
        protected void SetElapsedTime(TimeSpan elapsedTime)
        {
            _elapsedTime = elapsedTime;
        }

        protected string ComposeElapsedTime(bool isComplete)
        {
            string elapsedTimeDataText = FormStrings.executionTimeDataText;
            // The "less than one second" text is used only for a finished run. While running, a
            // zero count still shows as 0 seconds.
            if (isComplete && _elapsedTime.TotalSeconds < 1)
            {
                return string.Format(elapsedTimeDataText, FormStrings.executionTimeLessThanOneSecond);
            }

            string elapsedSecondsText = FormStrings.executionTimeSeconds;
            string elapsedMinutesText = FormStrings.executionTimeMinutes;
            string elapsedHoursText = FormStrings.executionTimeHours;

            string elapsedSeconds = string.Format(elapsedSecondsText, _elapsedTime.Seconds);
            string elapsedMinutes = string.Empty;
            string elapsedHours = string.Empty;
            // Minutes are shown whenever hours are shown, even at zero. So 1:00:05 gives hours,
            // minutes and seconds, 0:02:05 gives minutes and seconds, and 0:00:05 gives seconds
            // only.
            if (_elapsedTime.Hours > 0)
            {
                elapsedHours = string.Format(elapsedHoursText, _elapsedTime.Hours);
                elapsedMinutes = string.Format(elapsedMinutesText, _elapsedTime.Minutes);
            }
            else if (_elapsedTime.Minutes > 0)
            {
                elapsedMinutes = string.Format(elapsedMinutesText, _elapsedTime.Minutes);
            }

            // Parts are joined with ", ", and seconds always come last.
            string elapsedTime =
                (string.IsNullOrWhiteSpace(elapsedHours) ? string.Empty : elapsedHours + ", ")
                + (string.IsNullOrWhiteSpace(elapsedMinutes) ? string.Empty : elapsedMinutes + ", ")
                + elapsedSeconds;

            return string.Format(elapsedTimeDataText, elapsedTime);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Runs after the base close handling. The timer is not used again once the form is
            // closed.
            _executionTimer?.Dispose();
        }

        /// <summary>
        /// Returns the full file path the user confirmed, or null if the dialog was cancelled.
        /// </summary>
        protected string PickHmexFolder()
        {
            string saveFile = null;
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = GlobalValues.ExecutionFilesDialogFilter;
                // Opens in the folder last stored by FinalizeHmexSave.
                dialog.InitialDirectory = InputOutputUtils.GetOpenDialogFolder(ApplicationSettings.ExecutionSaveFolder);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    saveFile = dialog.FileName;
                }
            }

            return saveFile;
        }

        /// <summary>
        /// Stores the file's directory so the next PickHmexFolder opens there. It then raises
        /// OnExecutionSave with the path, and only after that shows the success message.
        /// </summary>
        protected void FinalizeHmexSave(string saveFile)
        {
            ApplicationSettings.ExecutionSaveFolder = System.IO.Path.GetDirectoryName(saveFile);
            OnExecutionSave?.Invoke(this, saveFile);
            MessageBox.Show(string.Format(Messages.executionSaveSuccessful, saveFile), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// With no id to ignore, every tab is returned in tab order, whatever its type. Otherwise
        /// tabs are visited outward from the ignored tab, left before right at each distance, and
        /// only SecondaryTab pages are kept. With five tabs and the ignored tab at index 2, the
        /// order is 1, 3, 0, 4.
        /// </summary>
        internal List<AppTabPage> PrepareExecutedTabs(AppTabControl tabControl, string tabIdToIgnore)
        {
            List<AppTabPage> secondaryTabs = [];
            if (string.IsNullOrWhiteSpace(tabIdToIgnore))
            {
                secondaryTabs.AddRange(tabControl.TabPages.Cast<AppTabPage>());
            }
            else
            {
                // If the id matches no tab, the index is -1. Then only the right side is visited,
                // covering indexes 0 to count - 2.
                int tabIndex = GetTabIndex(tabControl, tabIdToIgnore);
                int count = tabControl.TabCount;
                int offset = 1;
                while (offset < count)
                {
                    int leftTabIndex = tabIndex - offset;
                    int rightTabIndex = tabIndex + offset;
                    if (leftTabIndex >= 0)
                    {
                        AppTabPage leftTabPage = (AppTabPage)tabControl.TabPages[leftTabIndex];
                        if (leftTabPage.TabType == AppTabControl.TabTypeEnum.SecondaryTab)
                        {
                            secondaryTabs.Add(leftTabPage);
                        }
                    }

                    if (rightTabIndex < count)
                    {
                        AppTabPage rightTabPage = (AppTabPage)tabControl.TabPages[rightTabIndex];
                        if (rightTabPage.TabType == AppTabControl.TabTypeEnum.SecondaryTab)
                        {
                            secondaryTabs.Add(rightTabPage);
                        }
                    }

                    offset++;
                }
            }

            return secondaryTabs;
        }

        internal AppTabPage GetTabById(AppTabControl tabControl, string tabId)
        {
            // The id comparison ignores case. The result is null when no tab matches.
            return tabControl.TabPages
                .Cast<AppTabPage>()
                .FirstOrDefault(x => string.Compare(x.TabId, tabId, StringComparison.OrdinalIgnoreCase) == 0);
        }

        private int GetTabIndex(AppTabControl tabControl, string tabId)
        {
            AppTabPage tabPage = GetTabById(tabControl, tabId);
            return tabControl.TabPages.IndexOf(tabPage);
        }

        internal void OpenCompareForm(string selectedTabText, ExecutionData selectedExecutionData, string otherTabText, ExecutionData otherExecutionData)
        {
            // The compare window is modal and is disposed when it closes. FillData is called after
            // both names and both data sets are set.
            using (CompareExecutionsForm compareForm = new())
            {
                compareForm.HeaderTitle = TextManager.GetFormHeaderTitle(compareForm.Name);
                compareForm.FirstExecutionName = selectedTabText;
                compareForm.FirstExecutionData = selectedExecutionData;
                compareForm.SecondExecutionName = otherTabText;
                compareForm.SecondExecutionData = otherExecutionData;
                compareForm.FillData();

                compareForm.ShowDialog();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape goes through cancelButton, so it runs the same handlers as a click, which
            // includes closing the form. An Escape sent to a toolbar is left to it: under Mono a
            // toolbar whose drop-down was closed with Escape keeps the keyboard, and closing the
            // form then left Mono's keyboard capture on the disposed toolbar, so the next click in
            // another window closed the program.
            if (keyData == Keys.Escape && !(FromHandle(msg.HWnd) is ToolStrip))
            {
                // Returning true marks the key as handled, so Escape is not processed further.
                cancelButton.PerformClick();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Opens the find window for the item tree. Each search goes on from the selected node in
        /// its direction and wraps around once; NodeFound then gets the found node, or null.
        /// </summary>
        protected void ShowFindItemsForm(TreeView treeView, GlobalValues.FindRequestItemSource source)
        {
            using var findForm = new FindRequestItemsForm();
            findForm.Source = source;
            findForm.FindRequestItem += (_, e) =>
            {
                var projectItems = CurrentProject?.ProjectItems ?? new List<ProjectItem>();
                // Takes only top-level nodes and their direct children, each parent listed before
                // its children. Deeper nodes are not searched.
                var nodes = treeView.Nodes.Cast<TreeNode>().SelectMany(x => new[] { x }.Concat(x.Nodes.Cast<TreeNode>())).ToList();
                var matchingNodes = nodes.Where(node =>
                {
                    // A node is tied to a project item by comparing its Tag text with the item Id,
                    // ignoring case. Nodes without a Tag never match.
                    var item = projectItems.FirstOrDefault(x => node.Tag != null && string.Compare(x.Id, node.Tag.ToString(), StringComparison.OrdinalIgnoreCase) == 0);
                    // Type 0 matches any field. Type 1 matches on name and type 2 on display URL,
                    // both by substring ignoring case. Type 3 needs an exact method match,
                    // ignoring case.
                    return item != null && (e.Type is 0 or 1 && item.Name.IndexOf(e.Text, StringComparison.CurrentCultureIgnoreCase) >= 0
                                            || e.Type is 0 or 2 && (item.DisplayUrl ?? string.Empty).IndexOf(e.Text, StringComparison.CurrentCultureIgnoreCase) >= 0
                                            || e.Type is 0 or 3 && string.Compare(item.Method, e.Text, StringComparison.OrdinalIgnoreCase) == 0);
                }).ToList();
                // Reversing both lists makes "after the selection" mean "before it" in tree order,
                // so the same search below works for both directions.
                if (e.SearchDirection == GlobalValues.SearchDirectionEnum.Up)
                {
                    matchingNodes.Reverse();
                    nodes.Reverse();
                }

                // With no selected node this is -1, so the first match in the search direction is
                // taken.
                var selectedIndex = nodes.IndexOf(treeView.SelectedNode);
                // With matches at positions 1 and 4 and the selection at 4, nothing lies after it,
                // so the search wraps to position 1. With no matches at all, foundNode is null.
                var foundNode = matchingNodes.FirstOrDefault(x => nodes.IndexOf(x) > selectedIndex) ?? matchingNodes.FirstOrDefault();
                // Reports the total number of matches, not the position of the found node.
                e.FoundCount = matchingNodes.Count;
                NodeFound?.Invoke(this, foundNode);
            };
            findForm.FillData();
            findForm.ShowDialog(this);
        }

        /// <summary>
        /// Raised on each timer tick, after the counter has been advanced.
        /// </summary>
        protected event EventHandler TimerElapsed;
        /// <summary>
        /// Carries the node found by a find request, or null.
        /// </summary>
        protected event EventHandler<TreeNode> NodeFound;
        /// <summary>
        /// Raised with the chosen file path before the success message is shown.
        /// </summary>
        public event EventHandler<string> OnExecutionSave;
    }
}
