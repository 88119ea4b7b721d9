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
                authenticationForm.AuthenticationPassword = project.ExecutionAuthenticationData.AuthenticationPassword;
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
                project.ExecutionAuthenticationData.UseAuthentication = true;
                project.ExecutionAuthenticationData.AuthenticationCredentials = authenticationForm.AuthenticationCredentials;
                // An empty impersonation level is stored as "None".
                project.ExecutionAuthenticationData.ImpersonationLevel = string.IsNullOrEmpty(authenticationForm.ImpersonationLevel) ? "None" : authenticationForm.ImpersonationLevel;
                // User name, password and domain are kept only for "Network" credentials, compared
                // without regard to case.
                if (string.Compare(authenticationForm.AuthenticationCredentials, "Network", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    project.ExecutionAuthenticationData.AuthenticationUserName = authenticationForm.AuthenticationUserName;
                    project.ExecutionAuthenticationData.AuthenticationPassword = authenticationForm.AuthenticationPassword;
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
        /// For a plain basic request no project is handed to the form; the project the form
        /// prepared is returned after it closes.
        /// </summary>
        public static Project OpenBasicRequestForm(List<KeyValuePair<string, BasicRequestData>> basicRequestList,
            Project activeProject, GlobalValues.OpenBasicRequestTypeEnum openType)
        {

            Project activeGivenProject = (openType == GlobalValues.OpenBasicRequestTypeEnum.BasicRequest)
                ? null : activeProject;

            using (BasicRequestForm basicRequestForm = new BasicRequestForm())
            {
                basicRequestForm.HeaderTitle = TextManager.GetFormHeaderTitle(basicRequestForm.Name);
                basicRequestForm.OpenBasicRequestType = openType;
                basicRequestForm.IsProjectOpened = (activeProject != null);
                basicRequestForm.CreateExecutionProject(activeGivenProject);
                basicRequestForm.FillUiFromData(basicRequestList);
                basicRequestForm.SetToolbar();
                basicRequestForm.ShowDialog();
                return basicRequestForm.PreparedProject;
            }
        }

        public static ExecutionData CreateExecutionDataForBasicRequest(int executionIndex, string selectedItemId, Project project)
        {
            RequestDataManager rdm = new RequestDataManager();
            rdm.CurrentProject = project;
            rdm.IsExpress = false;
            rdm.IsExpress = true;
            rdm.AddProjectData();
            rdm.PreviousRequestData = new ChainingData();
            // First throws if no item has the given id, compared without regard to case.
            rdm.ProjectItem = project.ProjectItems.First(x => string.Compare(x.Id, selectedItemId, StringComparison.OrdinalIgnoreCase) == 0);
            rdm.AddItemData();
            return rdm.GetNextRequestData(executionIndex);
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
            OtherUtils.OpenUrl(GetHelpLink(formType, activeTab));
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
            return (Project)project.Clone();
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
    }
}
