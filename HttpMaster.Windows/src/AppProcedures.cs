using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Images;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows
{
    internal static class AppProcedures
    {
        public static void FillRequestItemListView(ListView listview, IEnumerable<ProjectItem> projectItems, int columnWidth)
        {
            try
            {
                listview.Columns.Add(new AppColumnHeader { Text = FormStrings.nameHeader, Width = columnWidth });
                listview.SmallImageList = ListIcons.ListImages;
                listview.BeginUpdate();
                foreach (ProjectItem projectItem in projectItems)
                {
                    ListViewItem item = new ListViewItem { Text = projectItem.Name, Tag = projectItem.Id, ImageIndex = 0 };
                    listview.Items.Add(item);
                }
            }
            finally
            {
                listview.EndUpdate();
            }
        }

        /// <summary>
        /// Returns the recent project at index only if that file still exists, otherwise an empty
        /// string.
        /// </summary>
        public static string DetermineProjectFilePath(int index)
        {
            if (AppData.ApplicationSettings.RecentProjects.Any() &&
                File.Exists(AppData.ApplicationSettings.RecentProjects[index]))
            {
                return AppData.ApplicationSettings.RecentProjects[index];
            }
            return string.Empty;
        }

        /// <summary>
        /// Asks for confirmation only when edit warnings are on and more than 10 items would open;
        /// the default button is No.
        /// </summary>
        public static bool AllowMultipleOpen(int openCount)
        {
            if (AppData.ApplicationSettings.EditWarning && openCount > 10)
            {
                if (MessageBox.Show(string.Format(Messages.multipleOpenConfirmation, openCount), "HttpMaster",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Draws the image at offset 4,6 on a 24x28 transparent bitmap to pad it for a toolbar
        /// button.
        /// </summary>
        public static Image PrepareImageForButton(Image originalImage)
        {
            const int imageWidth = 24;
            Bitmap bitmap = new Bitmap(imageWidth, 28);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.DrawImage(originalImage, new Point(4, 6));
            }
            return bitmap;
        }

        /// <summary>
        /// Returns false only when the dialog is cancelled; on OK the project's authentication data
        /// is replaced by a fresh object.
        /// </summary>
        public static bool ShowCredentialsForm(Project project)
        {
            using (AuthenticationForm authenticationForm = new AuthenticationForm())
            {
                authenticationForm.HeaderTitle = TextManager.GetFormHeaderTitle(authenticationForm.Name);
                authenticationForm.AuthenticationCredentials = project.ExecutionAuthenticationData.AuthenticationCredentials;
                authenticationForm.ImpersonationLevel = project.ExecutionAuthenticationData.ImpersonationLevel;
                authenticationForm.AuthenticationUserName = project.ExecutionAuthenticationData.AuthenticationUserName;
                // The execution data keeps the password encrypted, as the requests read it.
                authenticationForm.AuthenticationPassword = string.IsNullOrEmpty(project.ExecutionAuthenticationData.AuthenticationPassword) ? string.Empty : EncryptionUtils.Decrypt(project.ExecutionAuthenticationData.AuthenticationPassword);
                authenticationForm.AuthenticationDomain = project.ExecutionAuthenticationData.AuthenticationDomain;
                if (authenticationForm.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                project.ExecutionAuthenticationData = new ExecutionAuthentication();
                if (!authenticationForm.UseAuthentication)
                {
                    // With authentication turned off the new default settings are kept as they
                    // are.
                    return true;
                }
                project.ExecutionAuthenticationData.IsEnabled = true;
                project.ExecutionAuthenticationData.AuthenticationCredentials = authenticationForm.AuthenticationCredentials;
                // An empty impersonation level is stored as "None".
                project.ExecutionAuthenticationData.ImpersonationLevel = string.IsNullOrEmpty(authenticationForm.ImpersonationLevel) ? "None" : authenticationForm.ImpersonationLevel;
                // User name, password and domain are kept only for "Network" credentials, compared
                // without regard to case.
                if (string.Compare(authenticationForm.AuthenticationCredentials, "Network", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    project.ExecutionAuthenticationData.AuthenticationUserName = authenticationForm.AuthenticationUserName;
                    project.ExecutionAuthenticationData.AuthenticationPassword = EncryptionUtils.Encrypt(authenticationForm.AuthenticationPassword);
                    project.ExecutionAuthenticationData.AuthenticationDomain = authenticationForm.AuthenticationDomain;
                    project.ExecutionAuthenticationData.CredentialsSpecified = true;
                }
            }
            return true;
        }

        public static bool IsVisibleOnAnyScreen(Rectangle rect)
        {
            return Screen.AllScreens.Any(screen => screen.WorkingArea.IntersectsWith(rect));
        }

        /// <summary>
        /// Opens a new request window with the data, linked to the open project.
        /// </summary>
        public static void OpenBasicRequestForm(List<KeyValuePair<string, BasicRequestData>> basicRequestList,
            GlobalValues.OpenBasicRequestTypeEnum openType)
        {
            OpenBasicRequestForm(basicRequestList, openType, null, false, new BasicRequestForm());
        }

        public static ExecutionData CreateExecutionDataForBasicRequest(int executionIndex, string selectedItemId, Project project)
        {
            // First throws if no item has the given id, compared without regard to case.
            return CreateExecutionDataForBasicRequest(executionIndex, project.ProjectItems.First(x => string.Compare(x.Id, selectedItemId, StringComparison.OrdinalIgnoreCase) == 0), project, null, false);
        }

        /// <summary>
        /// The request of one execution of the item, built as a run builds it but without chained
        /// data. A global URL replaces the project's for a relative item; with
        /// ignoreManualParameters set, manual parameters stay in the text as {name}.
        /// </summary>
        public static ExecutionData CreateExecutionDataForBasicRequest(int executionIndex, ProjectItem projectItem, Project project, string selectedGlobalUrl, bool ignoreManualParameters)
        {
            RequestDataManager rdm = new RequestDataManager();
            rdm.CurrentProject = project;
            rdm.AddProjectData();
            rdm.PreviousExecutionData = new ChainingData();
            rdm.CurrentProjectItem = projectItem;
            rdm.AddItemData(false, selectedGlobalUrl, ignoreManualParameters);
            rdm.GetNextRequestData(executionIndex);
            return rdm.ExecutionData;
        }

        /// <summary>
        /// After a run only user-specified headers are copied; before a run the item's own headers
        /// are used. Headers become "Name:Value" lines.
        /// </summary>
        public static BasicRequestData CreateBasicRequestDataFromExecutionData(
            ExecutionData executionData, bool alreadyExecuted, string tabText)
        {
            BasicRequestData data = new BasicRequestData
            {
                Name = tabText,
                Url = executionData.RequestData.Url,
                Method = executionData.RequestData.Method,
                Protocol = executionData.RequestData.Protocol,
                Encoding = executionData.RequestData.Encoding,
                BodySource = executionData.RequestData.BodySource,
                ContentType = executionData.RequestData.ContentType,
                SendChunked = executionData.RequestData.SendChunked,
                UploadAsBase64 = executionData.RequestData.UploadAsBase64
            };
            List<string> headers = null;
            if (alreadyExecuted)
            {
                if (executionData.RequestData.Headers != null)
                {
                    if (executionData.RequestData.Headers.Count(x => x.UserSpecified) > 0)
                    {
                        headers = executionData.RequestData.Headers.Where(x => x.UserSpecified)
                            .Select(x => x.Name + ":" + x.Value).ToList();
                    }
                }
            }
            else
            {
                if (executionData.RequestData.ItemHeaders != null && executionData.RequestData.ItemHeaders.Count > 0)
                {
                    headers = executionData.RequestData.ItemHeaders.Select(x => x.Name + ":" + x.Value).ToList();
                }
            }

            if (headers != null && headers.Any())
            {
                // Joins the header lines with newlines, e.g. "A:1" and "B:2" become "A:1", a
                // newline and "B:2".
                data.Headers = headers.Aggregate((x, x1) => x + Environment.NewLine + x1);
            }
            data.Body = executionData.RequestData.DisplayBody;
            return data;
        }

        /// <summary>
        /// Returns false when no settings or no saved data exist for this form name; size is
        /// restored only for sizable forms.
        /// </summary>
        public static bool SetFormSize(Form form)
        {
            if (AppData.ApplicationSettings == null)
            {
                return false;
            }
            FormData formData = AppData.ApplicationSettings.Forms
                .FirstOrDefault(x => string.Compare(x.FormName, form.Name, StringComparison.Ordinal) == 0);

            if (formData == null)
            {
                return false;
            }
            if (form.FormBorderStyle == FormBorderStyle.Sizable)
            {
                form.Height = formData.Height;
                form.Width = formData.Width;
            }
            // A saved position off every screen falls back to the Windows default location.
            if (!IsVisibleOnAnyScreen(new Rectangle(formData.Left, formData.Top, formData.Width, formData.Height)))
            {
                form.StartPosition = FormStartPosition.WindowsDefaultLocation;
            }
            else
            {
                int allScreensWidth = Screen.AllScreens.Sum(x => x.Bounds.Width);
                int allScreensHeight = Screen.AllScreens.Sum(x => x.Bounds.Height);
                int left = formData.Left;
                int top = formData.Top;
                // Either coordinate that leaves the summed screen area is reset to 0 on its own.
                if (left < 0 || left + formData.Width > allScreensWidth)
                {
                    left = 0;
                }
                if (top < 0 || top + formData.Height > allScreensHeight)
                {
                    top = 0;
                }
                form.Left = left;
                form.Top = top;
                form.StartPosition = FormStartPosition.Manual;
            }
            form.WindowState = formData.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
            return true;
        }

        public static void SaveFormSize(Form form)
        {
            SettingsManager settingsManager = new SettingsManager();
            FormWindowState formWindowState = form.WindowState;
            // For minimized or maximized windows RestoreBounds is saved, so the normal size
            // survives; only Maximized is recorded as a flag.
            switch (formWindowState)
            {
                case FormWindowState.Normal:
                    settingsManager.SetFormData(form.Name, form.Width, form.Height, form.Top, form.Left,
                        false, AppData.ApplicationSettings);
                    break;
                default:
                    settingsManager.SetFormData(form.Name, form.RestoreBounds.Width, form.RestoreBounds.Height,
                        form.RestoreBounds.Top, form.RestoreBounds.Left, form.WindowState == FormWindowState.Maximized,
                        AppData.ApplicationSettings);
                    break;
            }
        }

        /// <summary>
        /// Walks all nested controls and returns those of exactly this type; derived types do not
        /// match.
        /// </summary>
        public static IEnumerable<Control> GetAllControls(Control control, Type type)
        {
            IEnumerable<Control> controls = control.Controls.Cast<Control>().ToList();

            return controls.SelectMany(ctrl => GetAllControls(ctrl, type))
                .Concat(controls)
                .Where(c => c.GetType() == type);
        }

        /// <summary>
        /// Builds proxy settings from the current application settings on each call.
        /// </summary>
        public static Proxy CreateProxyObject()
        {
            return new Proxy
            {
                ProxyAddress = AppData.ApplicationSettings.ProxyAddress,
                BypassProxyForLocal = AppData.ApplicationSettings.BypassProxyForLocal,
                AuthenticationScheme = AppData.ApplicationSettings.ProxyAuthenticationScheme,
                UserName = AppData.ApplicationSettings.ProxyUserName,
                Password = AppData.ApplicationSettings.ProxyPassword,
                Domain = AppData.ApplicationSettings.ProxyDomain
            };
        }
            /// <summary>
        /// Start of the online documentation; each form's help page lies below it.
        /// </summary>
        internal const string DocumentationUrl = "https://www.product.example/docs/";

        /// <summary>
        /// Scales a size given for 96 dpi by the screen scale factor taken at start.
        /// </summary>
        public static int CalculateScaledSize(int size)
        {
            return (int)Math.Round(size * AppData.ScreenScaleFactor);
        }

        public static bool IsDesignerMode()
        {
            return System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime;
        }

        /// <summary>
        /// Gives the column the width the other columns leave free in the list.
        /// </summary>
        public static void SetListViewColumnWidth(ListView listView, int columnIndex, bool fillRemainingWidth = true)
        {
            if (listView.Columns.Count <= columnIndex)
            {
                return;
            }

            int otherColumnsWidth = listView.Columns.Cast<ColumnHeader>().Where(x => x.Index != columnIndex).Sum(x => x.Width);
            int width = fillRemainingWidth ? listView.ClientSize.Width - otherColumnsWidth : listView.Columns[columnIndex].Width;
            if (width > 0)
            {
                listView.Columns[columnIndex].Width = width;
            }
        }

        /// <summary>
        /// Gives the column the width the other visible columns, the row headers and a shown
        /// vertical scroll bar leave free in the grid.
        /// </summary>
        public static void SetDataGridColumnWidth(DataGridView grid, int columnIndex)
        {
            if (grid.Columns.Count <= columnIndex)
            {
                return;
            }

            int usedWidth = grid.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible && x.Index != columnIndex).Sum(x => x.Width);
            if (grid.RowHeadersVisible)
            {
                usedWidth += grid.RowHeadersWidth;
            }
            if (grid.Controls.OfType<VScrollBar>().Any(x => x.Visible))
            {
                usedWidth += SystemInformation.VerticalScrollBarWidth;
            }

            int width = grid.ClientSize.Width - usedWidth - 2;
            if (width > grid.Columns[columnIndex].MinimumWidth)
            {
                grid.Columns[columnIndex].Width = width;
            }
        }

        /// <summary>
        /// Fills a one-column list with the items (Tag holds the id), adding the column on the first
        /// fill; with clear set the earlier rows go first, and the row of selectedId is selected.
        /// </summary>
        public static void FillItemListView(ListView listView, IEnumerable<BasicItem> items, int columnWidth, int imageIndex = 0, bool clear = false, string selectedId = null)
        {
            try
            {
                listView.BeginUpdate();
                if (clear)
                {
                    listView.Items.Clear();
                }
                if (listView.Columns.Count == 0)
                {
                    listView.Columns.Add(new AppColumnHeader { Text = FormStrings.nameHeader, Width = columnWidth });
                }
                listView.SmallImageList = ListIcons.ListImages;

                if (items == null)
                {
                    return;
                }

                foreach (BasicItem basicItem in items)
                {
                    ThemedListViewItem item = new ThemedListViewItem { Text = basicItem.Name, Tag = basicItem.Id, ImageIndex = imageIndex };
                    listView.Items.Add(item);
                    if (selectedId != null && string.Compare(basicItem.Id, selectedId, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        item.Selected = true;
                        item.Focused = true;
                        item.EnsureVisible();
                    }
                }
            }
            finally
            {
                listView.EndUpdate();
            }
        }

        /// <summary>
        /// Opens the documentation page of the form; a tab index above 0 points at that tab's part.
        /// </summary>
        public static void OpenHelpLink(Type formType, int activeTab)
        {
            OpenLink(GetHelpLink(formType, activeTab));
        }

        /// <summary>
        /// Opens the address in the browser; when no browser can be started the user is told so.
        /// </summary>
        public static void OpenLink(string url)
        {
            try
            {
                OtherUtils.OpenUrl(url);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                MessageBox.Show(Messages.locationCannotBeOpened + Environment.NewLine + url, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The page is the form's name in lower case with underscores, e.g. ProjectForm gives
        /// project_form, and tab 2 adds #tab2.
        /// </summary>
        public static string GetHelpLink(Type formType, int activeTab)
        {
            string page = System.Text.RegularExpressions.Regex.Replace(formType.Name, "(?<=[a-z0-9])([A-Z])", "_$1").ToLowerInvariant();
            return DocumentationUrl + page + (activeTab > 0 ? "#tab" + activeTab : string.Empty);
        }

        public static string GetApplicationDirectory()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Shortens a long path for a menu by keeping its start and its file name, joined by "...".
        /// </summary>
        public static string AdjustRecentFileText(string file, int maximumLength)
        {
            if (string.IsNullOrEmpty(file) || file.Length <= maximumLength)
            {
                return file;
            }

            string fileName = Path.GetFileName(file);
            int startLength = maximumLength - fileName.Length - 4;
            if (startLength <= 0)
            {
                return "..." + file.Substring(file.Length - maximumLength + 3);
            }
            return file.Substring(0, startLength) + "..." + Path.DirectorySeparatorChar + fileName;
        }

        /// <summary>
        /// The file name of the recent project at index, empty when that file no longer exists.
        /// </summary>
        public static string GetProjectFilename(int index)
        {
            string path = DetermineProjectFilePath(index);
            return string.IsNullOrEmpty(path) ? string.Empty : Path.GetFileName(path);
        }

        public static string GetProcessorType()
        {
            return Environment.Is64BitProcess ? "64-bit" : "32-bit";
        }

        /// <summary>
        /// Puts the item first in a recent list (kept to 30 entries, like the recent searches).
        /// </summary>
        public static void RefreshRecentList(string item, List<string> recentList)
        {
            new SettingsManager().AddRecentItem(item, recentList, 30);
        }

        /// <summary>
        /// Fills the drop-down with the recent list; the text in the box stays.
        /// </summary>
        public static void FillRecentComboBox(List<string> recentList, ThemedToolStripComboBox comboBox)
        {
            string text = comboBox.Text;
            comboBox.ComboBoxControl.Items.Clear();
            comboBox.ComboBoxControl.Items.AddRange(recentList.Cast<object>().ToArray());
            comboBox.Text = text;
        }

        /// <summary>
        /// Fills the tree with the project's items: one node per display group holding its items,
        /// then the items of no group. A node's Tag holds the item (or group) id. Items are sorted by
        /// the property named as the main list's column tags name it.
        /// </summary>
        public static void FillProjectItemTree(TreeView treeView, string selectedItemId, string sortProperty)
        {
            IEnumerable<ProjectItem> Sort(IEnumerable<ProjectItem> items)
            {
                switch (sortProperty?.ToLowerInvariant())
                {
                    case "url": return items.OrderBy(x => x.DisplayUrl, StringComparer.CurrentCulture);
                    case "method": return items.OrderBy(x => x.Method, StringComparer.CurrentCulture);
                    case "executioncount": return items.OrderBy(x => x.ExecutionCount);
                    case "executionorder": return items.OrderBy(x => x.ExecutionOrder);
                    case "createdate": return items.OrderBy(x => x.CreateDate);
                    case "changedate": return items.OrderBy(x => x.ChangeDate);
                    default: return items.OrderBy(x => x.Name, StringComparer.CurrentCulture);
                }
            }

            ThemedTreeNode CreateItemNode(ProjectItem item) => new ThemedTreeNode(item.Name) { Tag = item.Id, ImageIndex = 0, SelectedImageIndex = 0 };

            var project = AppData.CurrentProject;
            try
            {
                treeView.BeginUpdate();
                treeView.Nodes.Clear();
                treeView.ImageList = ListIcons.ListImages;
                var groupedIds = new List<string>();
                foreach (var displayGroup in project.DisplayGroups.OrderBy(x => x.Name, StringComparer.CurrentCulture))
                {
                    var groupNode = new ThemedTreeNode(displayGroup.Name) { Tag = displayGroup.Id, ImageIndex = 12, SelectedImageIndex = 12 };
                    var groupItems = project.ProjectItems.Where(x => displayGroup.RequestItems.Contains(x.Id, StringComparer.OrdinalIgnoreCase));
                    groupNode.Nodes.AddRange(Sort(groupItems).Select(CreateItemNode).Cast<TreeNode>().ToArray());
                    groupedIds.AddRange(displayGroup.RequestItems);
                    treeView.Nodes.Add(groupNode);
                }

                var ungroupedItems = project.ProjectItems.Where(x => !groupedIds.Contains(x.Id, StringComparer.OrdinalIgnoreCase));
                treeView.Nodes.AddRange(Sort(ungroupedItems).Select(CreateItemNode).Cast<TreeNode>().ToArray());
                treeView.ExpandAll();

                var selectedNode = treeView.Nodes.Cast<TreeNode>().SelectMany(x => new[] { x }.Concat(x.Nodes.Cast<TreeNode>()))
                                           .FirstOrDefault(x => x.Tag != null && string.Compare(x.Tag.ToString(), selectedItemId, StringComparison.OrdinalIgnoreCase) == 0);
                treeView.SelectedNode = selectedNode ?? (treeView.Nodes.Count > 0 ? treeView.Nodes[0] : null);
                treeView.SelectedNode?.EnsureVisible();
            }
            finally
            {
                treeView.EndUpdate();
            }
        }

        /// <summary>
        /// A global URL as a menu text: long ones are cut, and "&amp;" is doubled so that it shows
        /// instead of marking a shortcut key.
        /// </summary>
        public static string ComposeGlobalProjectDataMenuText(string globalData)
        {
            var text = globalData ?? string.Empty;
            if (text.Length > 100)
            {
                text = text.Substring(0, 100) + " ...";
            }

            return text.Replace("&", "&&");
        }

        /// <summary>
        /// Points the manager at the live project (or the plain request window's own list) and
        /// determines the manual parameters the given items use.
        /// </summary>
        private static void PrepareManualParameters(BaseExecutionManager executionManager, List<ExecutingItem> executingItems, List<string> executingItemIds, bool isPlain)
        {
            isPlain = isPlain || AppData.CurrentProject == null || executionManager.PlainBasicRequestManualParameters != null;
            executionManager.PlainBasicRequestManualParameters = isPlain ? AppData.PlainBasicRequestManualParameters ??= new List<ManualParameter>() : null;
            executionManager.ExecutingProject = AppData.CurrentProject;
            executionManager.ExecutingItems = executingItems;
            executionManager.ExecutingItemIds = executingItemIds ?? new List<string>();
            executionManager.DetermineManualParameters();
        }

        /// <summary>
        /// The manual parameters the items use, whose values can then be set in place.
        /// </summary>
        public static List<ManualParameter> GetManualProjectParameters(BaseExecutionManager executionManager, List<ExecutingItem> executingItems, List<string> executingItemIds)
        {
            PrepareManualParameters(executionManager, executingItems, executingItemIds, false);
            return executionManager.PlainBasicRequestManualParameters ?? executionManager.ExecutingProject.ManualParameters;
        }

        /// <summary>
        /// Opens the manual parameter values of the items for editing; false when cancelled.
        /// </summary>
        public static bool ManageProjectParameters(BaseExecutionManager executionManager, List<ExecutingItem> executingItems, List<string> executingItemIds, bool isBasicRequest, bool isPlain)
        {
            PrepareManualParameters(executionManager, executingItems, executingItemIds, isPlain);
            return ShowManualProjectDataForm(executionManager, isBasicRequest, isPlain);
        }

        /// <summary>
        /// Request window data for each item (id, name), in the given order, built with the global
        /// URL when one is given. Opening many items asks first; null when the user declines.
        /// </summary>
        public static List<KeyValuePair<string, BasicRequestData>> PrepareItemsForBasicRequest(Dictionary<string, string> requestItems, string globalUrl = null, bool executeImmediately = false)
        {
            if (!executeImmediately && !AllowMultipleOpen(requestItems.Count))
            {
                return null;
            }

            var basicRequests = new List<KeyValuePair<string, BasicRequestData>>();
            foreach (var requestItem in requestItems)
            {
                var projectItem = AppData.CurrentProject.ProjectItems.First(x => string.Compare(x.Id, requestItem.Key, StringComparison.OrdinalIgnoreCase) == 0);
                var executionData = CreateExecutionDataForBasicRequest(0, projectItem, AppData.CurrentProject, globalUrl, true);
                var basicRequestData = CreateBasicRequestDataFromExecutionData(executionData, false, requestItem.Value);
                basicRequestData.IncludeAuthenticationData = projectItem.IncludeProjectAuthentication;
                basicRequestData.RunBeforeAndAfterActions = projectItem.RunBeforeAndAfterActions;
                basicRequestData.Certificates = executionData.RequestData.ItemCertificates?.Select(x => x.Id).ToList();
                basicRequests.Add(new KeyValuePair<string, BasicRequestData>(requestItem.Key, basicRequestData));
            }

            return basicRequests;
        }

        /// <summary>
        /// Executing right away asks first when the options say so.
        /// </summary>
        public static bool ConfirmBasicRequestForm(bool executeImmediately)
        {
            if (!executeImmediately || !AppData.ApplicationSettings.ConfirmExecution)
            {
                return true;
            }

            return MessageBox.Show(Messages.executeConfirmation, "HttpMaster", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        /// <summary>
        /// Starts another instance of the program, opening the given project file.
        /// </summary>
        public static void LaunchSeparateWindow(string projectFile)
        {
            try
            {
                System.Diagnostics.Process.Start(Application.ExecutablePath, "\"" + projectFile + "\"");
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show(string.Format(Messages.openAssociatedError, ExceptionUtils.CombineExceptionMessage(ex)), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Shows the prepared request window (not modal) with the data as tabs. With a project open
        /// the window works on a copy of it and lists its items; without one it is a plain window.
        /// A global URL builds the tabs on that URL; OpenAll opens each item once for every global
        /// URL of the project.
        /// </summary>
        public static void OpenBasicRequestForm(List<KeyValuePair<string, BasicRequestData>> basicRequestList, GlobalValues.OpenBasicRequestTypeEnum openType, string globalUrl, bool executeImmediately, BasicRequestForm basicRequestForm)
        {
            var project = AppData.CurrentProject;
            if (project != null && basicRequestList != null && (!string.IsNullOrWhiteSpace(globalUrl) || openType == GlobalValues.OpenBasicRequestTypeEnum.OpenAll))
            {
                var requestItems = basicRequestList.Where(x => project.ProjectItems.Any(y => string.Compare(y.Id, x.Key, StringComparison.OrdinalIgnoreCase) == 0))
                                                   .ToDictionary(x => x.Key, x => x.Value.Name);
                var globalUrls = openType == GlobalValues.OpenBasicRequestTypeEnum.OpenAll ? project.GlobalUrlList : new List<string> { globalUrl };
                basicRequestList = requestItems.SelectMany(x => globalUrls.SelectMany(url => PrepareItemsForBasicRequest(new Dictionary<string, string> { [x.Key] = x.Value }, url, true))).ToList();
            }

            basicRequestForm.HeaderTitle = TextManager.GetFormHeaderTitle(project == null ? basicRequestForm.Name : "BasicRequestFormIndirect");
            basicRequestForm.WindowOpenType = project == null ? GlobalValues.OpenBasicRequestTypeEnum.Plain : openType;
            basicRequestForm.ProjectItemsPanelVisible = project != null && project.ProjectItems.Any();
            basicRequestForm.ExecuteImmediately = executeImmediately;
            basicRequestForm.CreateExecutionProject(project);
            if (project == null)
            {
                basicRequestForm.FillProjectData();
            }
            else
            {
                basicRequestForm.FillGlobalProjectDataControl(globalUrl);
            }

            basicRequestForm.FillUiFromData(basicRequestList);
            basicRequestForm.SetToolbar();
            basicRequestForm.Show();
        }

        /// <summary>
        /// Sets the curl options of the settings on the manager.
        /// </summary>
        public static void PrepareCurlOptions(CurlManager curlManager)
        {
            Settings settings = AppData.ApplicationSettings;
            curlManager.AppendExtension = settings.CurlAppendExtension;
            curlManager.ConnectionHeader = settings.CurlConnectionHeader;
            curlManager.AlwaysIncludeMethod = settings.CurlAlwaysIncludeMethod;
            curlManager.Timeout = settings.CurlAddTimeout;
            curlManager.ConnectionTimeout = settings.CurlAddConnectionTimeout;
            curlManager.IgnoreCertificateErrors = settings.CurlIgnoreCertificateErrors;
            curlManager.MakeVerbose = settings.CurlMakeVerbose;
            curlManager.MakeSilent = settings.CurlMakeSilent;
            curlManager.EscapeDoubleQuotes = settings.CurlEscapeDoubleQuotes;
            curlManager.EscapeEncloseCharacter = settings.CurlEscapeEncloseCharacter;
            curlManager.ExcludeRedirect = settings.CurlExcludeRedirect;
            curlManager.ExcludeCompression = settings.CurlExcludeCompression;
            curlManager.UseCompressedFlag = settings.CurlUseCompressedFlag;
            curlManager.EncloseUrl = settings.CurlEncloseUrl;
            curlManager.Protocol = settings.CurlAddProtocol;
            curlManager.IncludeResponseHeaders = settings.CurlIncludeResponseHeaders;
            curlManager.IncludeClientCertificate = settings.CurlIncludeClientCertificate;
            curlManager.EncloseCharacter = settings.CurlEncloseCharacter;
            curlManager.EscapeCharacter = settings.CurlEscapeCharacter;
        }

        /// <summary>
        /// A deep copy of the project, for a run that must not change the open project.
        /// </summary>
        public static Project CloneProject(Project project)
        {
            var clonedProject = (Project)project.Clone();
            // The items are left out of the project's own copy, so each is copied here.
            clonedProject.ProjectItems = project.ProjectItems?.Select(x => (ProjectItem)x.Clone()).ToList();
            return clonedProject;
        }

        /// <summary>
        /// Asks for the values of the manual parameters the manager determined; false when
        /// cancelled.
        /// </summary>
        public static bool ShowManualProjectDataForm(BaseExecutionManager executionManager, bool isBasicRequest, bool isPlain)
        {
            using (ManualProjectDataForm form = new ManualProjectDataForm())
            {
                form.HeaderTitle = TextManager.GetFormHeaderTitle(form.Name);
                form.ExecutionManager = executionManager;
                form.AllowNewParameters = isPlain;
                form.FillData();
                return form.ShowDialog() == DialogResult.OK;
            }
        }
    

        /// <summary>
        /// Opens the options on the given page (the last one shown when none is given); true when
        /// they were changed.
        /// </summary>
        public static bool OpenOptions(int? groupIndex)
        {
            using (SettingsForm settingsForm = new SettingsForm())
            {
                settingsForm.HeaderTitle = TextManager.GetFormHeaderTitle(settingsForm.Name);
                settingsForm.SelectedGroup = groupIndex ?? AppData.LastSelectedSettingGroup;
                settingsForm.FillData();
                return settingsForm.ShowDialog() == DialogResult.OK;
            }
        }
    

        /// <summary>
        /// Obtains OAuth access data for the project; false when the user cancels.
        /// </summary>
        public static bool ShowAuthorizationCodeForm(Project project)
        {
            using (AuthorizationCodeForm authorizationCodeForm = new AuthorizationCodeForm())
            {
                authorizationCodeForm.HeaderTitle = TextManager.GetFormHeaderTitle(authorizationCodeForm.Name);
                authorizationCodeForm.Project = project;
                authorizationCodeForm.FillData();
                return authorizationCodeForm.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Sets the project's OAuth code and tokens by hand; false when the user cancels.
        /// </summary>
        public static bool ShowAuthorizationCodeSetForm(Project project)
        {
            using (AuthorizationCodeSetForm authorizationCodeSetForm = new AuthorizationCodeSetForm())
            {
                authorizationCodeSetForm.HeaderTitle = TextManager.GetFormHeaderTitle(authorizationCodeSetForm.Name);
                authorizationCodeSetForm.Project = project;
                authorizationCodeSetForm.FillData();
                return authorizationCodeSetForm.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// True when the project uses OAuth, has no access token yet and the user wants to obtain it
        /// now.
        /// </summary>
        public static bool PromptForAuthorizationCode(Project project)
        {
            if (project.ExecutionOauthData == null || !project.ExecutionOauthData.IsEnabled || !string.IsNullOrEmpty(project.AccessToken))
            {
                return false;
            }

            return MessageBox.Show(Messages.authorizationDataMissing, "HttpMaster", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// True when the project's authentication needs a user name and password that are not given
        /// yet, so they are asked before the requests go out.
        /// </summary>
        public static bool PromptForCredentials(Project project)
        {
            ExecutionAuthentication authentication = project.ExecutionAuthenticationData;
            if (authentication == null || !authentication.IsEnabled || authentication.CredentialsSpecified)
            {
                return false;
            }

            return GlobalValues.AuthenticationCredentials.Any(x => x.RequiresCredentials && string.Compare(x.Name, authentication.AuthenticationCredentials, StringComparison.OrdinalIgnoreCase) == 0);
        }
    }
}
