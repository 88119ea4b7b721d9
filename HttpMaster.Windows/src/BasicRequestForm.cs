/*
 * Runs a multi-tab window in which each tab edits and runs one HTTP request, all backed by a
 * single BasicRequestManager whose project's first item (ProjectItems[0]) is the request that gets
 * executed. Each AppTabPage is paired with a BasicRequestControl through its tab id in
 * _basicRequestControls. Running a tab goes FillDataFromUi, then PrepareItemForExecution, then
 * executeButton_Click, which hands the project to ExecutionManager and loads the result back into
 * the tab that started it. Project-level HTTP options are shared by all tabs, while encoding,
 * certificates and authentication flags are stored per tab. Callers must run
 * CreateExecutionProject before the other public fill methods, because those methods dereference
 * _basicRequestManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Controls;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Execution window for ad-hoc requests. Toolbar state is rebuilt by RefreshActions from the
    /// selected tab and from the _executionInProgress flag. Tab naming is driven by TabGroup
    /// records keyed by group id.
    /// </summary>
    public class BasicRequestForm : BaseExecutionForm
    {
        #region private data

        /// <summary>
        /// Null until CreateExecutionProject runs. Its Project is either a Clone() of the active
        /// project or a new default project. The Display...Form methods copy authentication values
        /// back to AppData.CurrentProject explicitly.
        /// </summary>
        private BasicRequestManager _basicRequestManager;
        /// <summary>
        /// Written through ProjectItemsPanelVisible before the window is shown and flipped by the
        /// items-panel toggle. It also decides whether the stored splitter distance is applied.
        /// </summary>
        private bool _projectItemsPanelVisible;
        /// <summary>
        /// Kept in the same order as basicRequestTabControl.TabPages. CreateNewTab inserts a cloned
        /// tab at the same index in both collections. Every tab page needs an entry here, because
        /// GetBasicRequestControl uses First and throws when an id has no match.
        /// </summary>
        private readonly List<KeyValuePair<string, BasicRequestControl>> _basicRequestControls = new List<KeyValuePair<string, BasicRequestControl>>();
        /// <summary>
        /// Holds one record per tab group id, compared case-insensitively. The first tab created in
        /// a group supplies the base name, and later tabs in the group are named from it with a
        /// numeric suffix.
        /// </summary>
        private readonly List<TabGroup> _tabGroups = new List<TabGroup>();
        /// <summary>
        /// True only after PrepareItemForExecution has succeeded inside executeButton_Click, and
        /// reset in that method's finally block. It blocks window closing, tab closing of the
        /// running tab, and most toolbar actions.
        /// </summary>
        private bool _executionInProgress;
        /// <summary>
        /// Tab id of the request that is currently running. HandleTabClosing uses it to protect
        /// that tab, and executeButton_Click resets it to empty after a completed or cancelled run.
        /// </summary>
        private string _executingTabId;
        /// <summary>
        /// A single manager is reused for every run in this window. It is flagged as basic-request
        /// in the constructor, and its stored execution data is deleted when the form closes.
        /// </summary>
        private readonly ExecutionManager _executionManager = new ExecutionManager();
        /// <summary>
        /// The modeless URL builder. It is null whenever the builder is not open:
        /// buildUrlButton_ButtonClickEvent creates it and its FormClosed handler sets it back to
        /// null. That is why other code reaches it through ?. or a null check.
        /// </summary>
        private UrlBuildForm _urlBuildForm;
        /// <summary>
        /// Plain means the window is not bound to a project. The value decides parameter menus,
        /// which manual parameter list is used, and whether credentials are copied back to the
        /// current project.
        /// </summary>
        private GlobalValues.OpenBasicRequestTypeEnum _windowOpenType;

        #endregion private data

        #region controls

        private IContainer components;
        private AppTabControl basicRequestTabControl;
        private ThemedToolStrip executeToolStrip;
        private AppToolStripButton executeButton;
        private AppToolStripButton stopExecuteButton;
        private AppToolStripSplitButton newTabButton;
        private AppToolStripButton cloneTabButton;
        /// <summary>
        /// Its drop-down holds one menu item per tab, tagged with the tab id and kept in tab order
        /// by the ControlAdded and ControlRemoved handlers.
        /// </summary>
        private ToolStripDropDownButton gotoTabButton;
        private ToolStripSeparator tabsSeparator;
        private ToolStripSeparator paneVisibilitySeparator;
        private AppToolStripButton visibilityUpperButton;
        private AppToolStripButton visibilityLowerButton;
        private AppToolStripButton visibilityItemsPanelButton;
        private ManageOauthButton oauthButton;
        private ToolStripSeparator saveAsProjectSeparator;
        private ToolStripSeparator saveAsHmexSeparator;
        private AppToolStripButton saveAsProjectButton;
        private ThemedPanel basicRequestPanel;
        private ThemedPanel projectItemsPanel;
        private ThemedPanel projectItemsTitlePanel;
        private ToolStripDropDownButton httpOptionsButton;
        private ToolStripMenuItem followRedirectionResponsesMenuItem;
        private ToolStripMenuItem createPersistentConnectionMenuItem;
        private ToolStripMenuItem automaticallyDecompressResponseDataMenuItem;
        private ToolStripMenuItem httpProtocolsMenuItem;
        private ToolStripMenuItem forceExactProtocolVersionMenuItem;
        private AppToolStripButton timeoutButton;
        private ProjectItemListToolsControl projectItemListToolsControl;
        private Splitter basicRequestVerticalSplitter;
        private ToolStripDropDownButton insertParameterValueButton;
        private ToolStripSeparator authenticationSeparator;
        private ToolStripDropDownButton insertGlobalValueButton;
        private ToolStripDropDownButton insertHeaderValueButton;
        private AppToolStripButton swaggerButton;
        private ThemedContextMenuStrip itemListContextMenu;
        /// <summary>
        /// Each node's Tag carries an id that is matched against
        /// AppData.CurrentProject.ProjectItems when opening an item.
        /// </summary>
        private AppTreeView projectItemsTreeView;
        private AppToolStripButton renameTabButton;
        private ToolStripDropDownButton tabRequestOptionsButton;
        private AppToolStripButton openUrlBuilderButton;
        private ManageAuthenticationSimpleButton authenticationButton;
        private CurlButton curlButton;
        private AppToolStripMenuItem copyCorrespondingCurlCommandToClipboardSplitMenu;
        private AppToolStripMenuItem manageCurlOptionsSplitMenu;
        private ToolStripSeparator parametersSeparator;
        private ManageParametersButton manageParametersButton;
        private ThemedStatusStrip executionStatusBar;
        private ToolStripStatusLabel statusBarExecutionLabel;
        private ToolStripStatusLabel statusBarElapsedTimeLabel;
        private AppToolStripMenuItem openHtmlFormPostTab;
        private AppToolStripMenuItem openMultipartPostTab;
        private AppToolStripMenuItem openJsonUploadTab;
        private AppToolStripMenuItem openXmlUploadTab;
        private AppToolStripButton saveAsHmexButton;
        private AppToolStripMenuItem openSimpleGetTab;
        private AppToolStripMenuItem requestEncodingMenu;
        private AppToolStripMenuItem clientSideCertificatesMenu;
        private AppToolStripMenuItem includeAuthenticationDataMenu;
        private AppToolStripMenuItem runBeforeAndAfterActionsMenu;
        private AppToolStripMenuItem enableForExecutionMenu;
        private ToolStripSeparator toolStripSeparator1;
        private AppToolStripMenuItem openAllSampleTabs;
        private AppToolStripButton reportButton;
        private CompareDropDownButton compareButton;
        private ManageProxyDropDownButton proxyButton;

        #endregion controls

        #region constructor, public properties

        /// <summary>
        /// Wires all runtime behaviour after InitializeComponent has created the controls.
        /// _basicRequestManager is still null at this point, so the handlers registered here
        /// dereference it only when they are invoked later.
        /// </summary>
        public BasicRequestForm()
        {
            InitializeComponent();

            // Raised by the base find-items flow; a null node means nothing matched the search.
            NodeFound += (_, foundNode) =>
            {
                if (foundNode == null)
                {
                    MessageBox.Show(Messages.requestItemNotFound, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                projectItemsTreeView.SelectedNode = foundNode;
                RefreshActions();
            };

            // Replaces the fixed 150x25 item size and the IsBasicRequest=false set in
            // InitializeComponent. The width is DPI-scaled from 170 and the height from 25.
            basicRequestTabControl.ItemSize = new System.Drawing.Size(AppProcedures.CalculateScaledSize(170), AppProcedures.CalculateScaledSize(25));
            basicRequestTabControl.IsBasicRequest = true;
            basicRequestTabControl.RenameTab += renameTabButton_ButtonClickEvent;
            basicRequestTabControl.CloneTab += cloneTabButton_ButtonClickEvent;
            basicRequestTabControl.AddTab += newTabButton_ButtonClickEvent;

            executeButton.Image = Images.Icons.GetImageFromResourceIcon("executeSelected");
            stopExecuteButton.Image = Images.Icons.GetImageFromResourceIcon("stopExecute");
            openUrlBuilderButton.Image = Images.Icons.GetImageFromResourceIcon("urlTools");
            newTabButton.Image = Images.Icons.GetImageFromResourceIcon("addTab");
            openSimpleGetTab.Image = newTabButton.Image;
            openHtmlFormPostTab.Image = newTabButton.Image;
            openMultipartPostTab.Image = newTabButton.Image;
            openJsonUploadTab.Image = newTabButton.Image;
            openXmlUploadTab.Image = newTabButton.Image;
            openAllSampleTabs.Image = newTabButton.Image;
            cloneTabButton.Image = Images.Icons.GetImageFromResourceIcon("clone");
            renameTabButton.Image = Images.Icons.GetImageFromResourceIcon("renameTab");
            gotoTabButton.Image = Images.Icons.GetImageFromResourceIcon("gotoTab");
            swaggerButton.Image = Images.Icons.GetImageFromResourceIcon("createFromSpecification");

            visibilityUpperButton.Image = Images.Icons.GetImageFromResourceIcon("toggleUpper");
            visibilityLowerButton.Image = Images.Icons.GetImageFromResourceIcon("toggleLower");
            visibilityItemsPanelButton.Image = Images.Icons.GetImageFromResourceIcon("toggleList");

            httpOptionsButton.Image = Images.Icons.GetImageFromResourceIcon("allTabRequestOptions");
            tabRequestOptionsButton.Image = Images.Icons.GetImageFromResourceIcon("tabRequestOptions");
            compareButton.Image = Images.Icons.GetImageFromResourceIcon("compare");

            // Builds one menu item per HTTP protocol, with the protocol name as its Tag. Clicking
            // an item writes Project.HttpProtocol; the check marks are recomputed in
            // httpOptionsButton_DropDownOpened rather than here.
            foreach (var httpProtocol in GlobalValues.HttpProtocols)
            {
                var item = new ToolStripMenuItem { Text = httpProtocol.Name, Tag = httpProtocol.Name };
                item.Click += (_, _) =>
                {
                    var tag = item.Tag;
                    if (tag != null)
                    {
                        _basicRequestManager.Project.HttpProtocol = tag.ToString();
                    }
                };

                httpProtocolsMenuItem.DropDownItems.Add(item);
            }
            // The force-exact item has no Tag, which keeps it out of the protocol name matching in
            // httpOptionsButton_DropDownOpened.
            httpProtocolsMenuItem.DropDownItems.Add(new ToolStripSeparator());
            httpProtocolsMenuItem.DropDownItems.Add(forceExactProtocolVersionMenuItem);

            // The authentication and OAuth buttons only raise callbacks. The dialogs they open
            // work on _basicRequestManager.Project and may copy results back to the current
            // project.
            authenticationButton.AuthenticationDataManageAction = (_, _) => { DisplayCredentialsForm(); };
            oauthButton.Image = Images.Icons.GetImageFromResourceIcon("oauth");
            oauthButton.AuthorizationDataObtainAction = (_, _) => { DisplayAuthorizationCodeForm(); };
            oauthButton.AuthorizationDataSetAction = (_, _) => { DisplayAuthorizationCodeSetForm(); };
            oauthButton.AuthorizationDataInsertCodeAction = (_, _) => { InsertAuthenticationValue(GlobalValues.AuthenticationDataItemsEnum.AuthorizationCode); };
            oauthButton.ShowInsertAuthorizationCodeMenu = true;
            oauthButton.AuthorizationDataInsertAccessTokenAction = (_, _) => { InsertAuthenticationValue(GlobalValues.AuthenticationDataItemsEnum.AccessToken); };
            oauthButton.ShowInsertAccessTokenMenu = true;
            oauthButton.AuthorizationDataInsertRefreshTokenAction = (_, _) => { InsertAuthenticationValue(GlobalValues.AuthenticationDataItemsEnum.RefreshToken); };
            oauthButton.ShowInsertRefreshTokenMenu = true;
            saveAsProjectButton.Image = Images.Icons.GetImageFromResourceIcon("newProject");
            saveAsHmexButton.Image = Images.Icons.GetImageFromResourceIcon("saveExecution");
            reportButton.Image = Images.Icons.GetImageFromResourceIcon("export");
            insertParameterValueButton.Image = Images.Icons.GetImageFromResourceIcon("parameter");
            insertGlobalValueButton.Image = Images.Icons.GetImageFromResourceIcon("manageList");
            insertHeaderValueButton.Image = Images.Icons.GetImageFromResourceIcon("addHeader");
            timeoutButton.Image = Images.Icons.GetImageFromResourceIcon("timeout");
            manageParametersButton.ButtonClickEvent += OpenManageParametersWindow;

            basicRequestTabControl.ClosingTab += OnClosingTab;
            basicRequestTabControl.ClosingAllTabs += OnClosingAllTabs;
            basicRequestTabControl.AllTabsRemoved += OnAllTabsRemoved;

            // The only reaction when the execution folder cannot be created is this error box.
            _executionManager.OnExecutionFolderCreateFailure += (_, _) =>
            {
                MessageBox.Show(Messages.tempDirectoryCreateFailed, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };

            // Each encoding item carries the encoding Id in its Tag. A click stores that Id on the
            // selected tab, pushes it to an open URL builder, and moves the check mark.
            foreach (var characterEncoding in GlobalValues.SupportedEncodings)
            {
                var item = new ToolStripMenuItem();
                item.Text = characterEncoding.Name;
                item.Tag = characterEncoding.Id;
                item.Click += (menuItem, args) =>
                {
                    var encoding = ((ToolStripMenuItem)menuItem).Tag.ToString();
                    GetBasicRequestControl(GetSelectedTab().TabId).RequestEncoding = encoding;
                    _urlBuildForm?.Encoding = encoding;
                    CheckEncodingMenu(encoding);
                };

                requestEncodingMenu.DropDownItems.Add(item);
            }

            _executionManager.IsBasicRequest = true;

            // Shows the initial elapsed time. The base class TimerElapsed event keeps the label
            // current while _executionTimer runs.
            statusBarElapsedTimeLabel.Text = ComposeElapsedTime(false);
            TimerElapsed += (_, _) => { statusBarElapsedTimeLabel.Text = ComposeElapsedTime(false); };
            curlButton.ToolTipText = FormStrings.curlButtonBasicRequestWindowToolTip;
            // Generating a curl command prepares the selected tab exactly as execution does,
            // including validation and credential prompts. It then points the button at the
            // prepared project's first item. Setting e.Successful to false stops the curl action
            // when preparation fails or is cancelled.
            curlButton.PrepareStarted += (_, e) =>
            {
                var itemId = GetSelectedTab().ItemId;
                if (!PrepareItemForExecution(itemId))
                {
                    e.Successful = false;
                    return;
                }

                curlButton.Project = _basicRequestManager.Project;
                curlButton.RequestItemId = _basicRequestManager.Project.ProjectItems.First().Id;
                curlButton.ExecutionIndex = 0;
                e.Successful = true;
            };
        }

        /// <summary>
        /// Opens the project parameter manager with the group ids of the open tabs. The last
        /// argument tells it whether the window is Plain. When the dialog is confirmed, manual
        /// parameters are re-copied, local parameters are re-added to the manager, and the insert
        /// menu is rebuilt, in that order.
        /// </summary>
        private void OpenManageParametersWindow(object sender, EventArgs eventArgs)
        {
            var openedItemIds = GetOpenedRequestItemIds();
            if (!AppProcedures.ManageProjectParameters(_basicRequestManager, null, openedItemIds, true, _windowOpenType == GlobalValues.OpenBasicRequestTypeEnum.Plain))
            {
                return;
            }

            CopyManualParameters();
            _basicRequestManager.AddLocalParameters();
            FillInsertParameterMenu();
            RefreshActions();
        }

        /// <summary>
        /// Besides storing the value, every non-Plain assignment appends the "for project" suffix
        /// to the current window Text.
        /// </summary>
        public GlobalValues.OpenBasicRequestTypeEnum WindowOpenType
        {
            get => _windowOpenType;

            set
            {
                _windowOpenType = value;
                if (value == GlobalValues.OpenBasicRequestTypeEnum.Plain)
                {
                    return;
                }

                Text += $" {FormStrings.forProject}";
            }
        }

        /// <summary>
        /// Write-only. FillUiFromData and BasicRequestForm_Shown read the backing field, so it must
        /// be set before either runs.
        /// </summary>
        public bool ProjectItemsPanelVisible
        {
            set => _projectItemsPanelVisible = value;
        }

        /// <summary>
        /// Read in BasicRequestForm_Shown. When true, the selected tab is executed as soon as the
        /// window appears.
        /// </summary>
        public bool ExecuteImmediately { get; set; }

        #endregion [constructor, public properties]

        #region other private methods

        /// <summary>
        /// Adds a tab from saved request data and fills its control. It reads the last tab page as
        /// the created one, which holds because only cloned tabs are inserted mid-list. The
        /// returned Count - 1 is that tab's index. basicRequestData.Name becomes the tab text only
        /// for the first tab of a group, because CreateNewTab renames later tabs.
        /// </summary>
        private int CreateNewBasicRequest(GlobalValues.CreateBasicRequestTabTypeEnum createTabType, BasicRequestData basicRequestData, bool selectTab, string tabGroupId)
        {
            CreateNewTab(createTabType, basicRequestData.Name, tabGroupId);
            var createdTab = basicRequestTabControl.TabPages.Cast<AppTabPage>().Last();
            var basicRequestControl = GetBasicRequestControl(createdTab.TabId);
            FillBasicRequestControl(basicRequestControl, basicRequestData);
            if (selectTab)
            {
                SelectNewTab();
            }

            return basicRequestTabControl.TabPages.Count - 1;
        }

        /// <summary>
        /// Plain windows take the application-wide plain parameter list; project windows take the
        /// current project's list.
        /// </summary>
        private void CopyManualParameters()
        {
            _basicRequestManager.Project.ManualParameters = _windowOpenType == GlobalValues.OpenBasicRequestTypeEnum.Plain ? AppData.PlainBasicRequestManualParameters : AppData.CurrentProject.ManualParameters;
        }

        /// <summary>
        /// Creates a BasicRequestControl with defaults, applies the per-type overrides, names the
        /// tab through its group, wires control events, and places the page. A cloned tab goes
        /// right after the selected one, and every other tab goes at the end. Returns the new
        /// page's index. For a Cloned type the selected tab is the source, so a tab must already be
        /// selected.
        /// </summary>
        private int CreateNewTab(GlobalValues.CreateBasicRequestTabTypeEnum createTabType, string tabText, string tabGroupId, GlobalValues.RequestBodyTypeEnum requestBodyType = GlobalValues.RequestBodyTypeEnum.NoBody)
        {
            var basicRequestControl = new BasicRequestControl
                                      {
                                          Dock = DockStyle.Fill,
                                          HttpMethod = GlobalValues.HttpMethods.First(x => x.Default).Name,
                                          RequestEncoding = AppData.ApplicationSettings.DefaultEncoding,
                                          LowerPartVisible = false,
                                          CreateTabType = createTabType
                                      };
            basicRequestControl.OpenUrlBuilder += (s, e) => { buildUrlButton_ButtonClickEvent(s, e); };
            basicRequestControl.LowerPartClosed += (_, _) => { ChangePaneVisibility(GlobalValues.PaneVisibilityEnum.Lower); };
            basicRequestControl.UpperPartClosed += (_, _) => { ChangePaneVisibility(GlobalValues.PaneVisibilityEnum.Upper); };

            // Sample gives a blank Plain tab. SampleWithData adds a demo URL and optional body.
            // Cloned copies the selected tab. Swagger only marks the tab Plain, because its data
            // is filled afterwards. Any other type inherits the window's open type.
            switch (createTabType)
            {
                case GlobalValues.CreateBasicRequestTabTypeEnum.Sample:
                    basicRequestControl.BodyViewer = (int)GlobalValues.BodyViewerTypeEnum.None;
                    basicRequestControl.OpenBasicRequestType = GlobalValues.OpenBasicRequestTypeEnum.Plain;
                    basicRequestControl.IncludeAuthenticationData = true;
                    basicRequestControl.HeadersText = string.Empty;
                    break;

                case GlobalValues.CreateBasicRequestTabTypeEnum.SampleWithData:
                    basicRequestControl.OpenBasicRequestType = GlobalValues.OpenBasicRequestTypeEnum.Plain;
                    basicRequestControl.Url = "https://www.example.com/";
                    // A body type other than NoBody switches the method to POST and inserts sample
                    // content of that type; NoBody keeps GET with no body.
                    basicRequestControl.HttpMethod = requestBodyType == GlobalValues.RequestBodyTypeEnum.NoBody ? "GET" : "POST";
                    if (requestBodyType != GlobalValues.RequestBodyTypeEnum.NoBody)
                    {
                        basicRequestControl.InsertSampleData(requestBodyType);
                    }

                    basicRequestControl.IncludeAuthenticationData = true;
                    basicRequestControl.HeadersText = string.Empty;
                    break;

                case GlobalValues.CreateBasicRequestTabTypeEnum.Cloned:
                    var sourceBasicRequestControl = GetBasicRequestControl(GetSelectedTab().TabId);
                    basicRequestControl.OpenBasicRequestType = sourceBasicRequestControl.OpenBasicRequestType;
                    basicRequestControl.Url = sourceBasicRequestControl.Url;
                    basicRequestControl.ContentType = sourceBasicRequestControl.ContentType;
                    basicRequestControl.HttpMethod = sourceBasicRequestControl.HttpMethod;
                    basicRequestControl.RequestEncoding = sourceBasicRequestControl.RequestEncoding;
                    basicRequestControl.RequestBodySource = sourceBasicRequestControl.RequestBodySource;
                    basicRequestControl.RequestBody = sourceBasicRequestControl.RequestBody;
                    basicRequestControl.BodyViewer = sourceBasicRequestControl.BodyViewer;
                    basicRequestControl.HeadersText = sourceBasicRequestControl.HeadersText;
                    basicRequestControl.UploadAsBase64 = sourceBasicRequestControl.UploadAsBase64;
                    basicRequestControl.IncludeAuthenticationData = sourceBasicRequestControl.IncludeAuthenticationData;
                    basicRequestControl.RunBeforeAndAfterActions = sourceBasicRequestControl.RunBeforeAndAfterActions;
                    // New lists are built so that the clone's certificate and query-parameter
                    // lists are separate list instances from the source tab's. A null source list
                    // becomes an empty list.
                    var certificates = new List<string>();
                    if (sourceBasicRequestControl.Certificates != null)
                    {
                        certificates.AddRange(sourceBasicRequestControl.Certificates);
                    }

                    basicRequestControl.Certificates = certificates;
                    var queryStringParameters = new List<ParameterItem>();
                    if (sourceBasicRequestControl.QueryStringParameters != null)
                    {
                        queryStringParameters.AddRange(sourceBasicRequestControl.QueryStringParameters);
                    }

                    basicRequestControl.QueryStringParameters = queryStringParameters;
                    break;
                case GlobalValues.CreateBasicRequestTabTypeEnum.Swagger:
                    basicRequestControl.OpenBasicRequestType = GlobalValues.OpenBasicRequestTypeEnum.Plain;
                    break;

                default:
                    basicRequestControl.OpenBasicRequestType = WindowOpenType;
                    break;
            }

            if (string.IsNullOrEmpty(tabText))
            {
                tabText = FormStrings.basicRequestExecutionTab;
            }

            // Group naming example: the first tab in group G named "Users" registers G with Name
            // "Users" and NextTabIndex 0. The next tab in G becomes "Users_1", then "Users_2",
            // whatever text was passed in. The prefix increment means suffixes start at 1.
            var tabGroup = _tabGroups.FirstOrDefault(x => string.Compare(x.Id, tabGroupId, StringComparison.OrdinalIgnoreCase) == 0);
            if (tabGroup == null)
            {
                _tabGroups.Add(new TabGroup { Id = tabGroupId, Name = tabText });
            }
            else
            {
                tabText = $"{tabGroup.Name}_{(++tabGroup.NextTabIndex).ToString(CultureInfo.CurrentCulture)}";
            }

            // The control events feed back into the form: edits refresh the toolbar, Enter runs
            // the tab only while execute is enabled, and the parameter hooks reuse the form's
            // parameter logic.
            basicRequestControl.Change += (_, _) => { RefreshActions(); };
            basicRequestControl.EnterKey += (s, e) =>
                                            {
                                                if (executeButton.Enabled)
                                                {
                                                    executeButton_Click(s, e);
                                                }
                                            };

            basicRequestControl.SetAsParameterDisplayed += (s, e) =>
                                                           {
                                                               var openedItemIds = GetOpenedRequestItemIds();
                                                               e.ManualParameters = AppProcedures.GetManualProjectParameters(_basicRequestManager, null, openedItemIds);
                                                           };
            basicRequestControl.SetManualParameterValue += (_, _) => { CopyManualParameters(); };
            basicRequestControl.ManageParameters += (s, e) => { OpenManageParametersWindow(s, e); };

            // The tab id is a fresh GUID and is the key used by every lookup in
            // _basicRequestControls.
            var tabId = Guid.NewGuid().ToString();
            var appTabPage = basicRequestTabControl.CreateNewTab(tabId, tabText, true, tabGroupId);
            basicRequestControl.TabText = tabText;
            appTabPage.Controls.Add(basicRequestControl);

            var pair = new KeyValuePair<string, BasicRequestControl>(tabId, basicRequestControl);

            var tabIndex = 0;
            try
            {
                // BeginUpdate and EndUpdate bracket the insertion so the tab strip redraws once.
                // The finally block ensures EndUpdate runs even if FinalizeUi throws.
                basicRequestTabControl.BeginUpdate();
                var addAtEnd = true;
                if (createTabType == GlobalValues.CreateBasicRequestTabTypeEnum.Cloned)
                {
                    // When the selected tab is the last one, controlTabIndex equals TabCount, so
                    // the clone falls through to the append branch below.
                    var controlTabIndex = basicRequestTabControl.SelectedIndex + 1;
                    if (controlTabIndex < basicRequestTabControl.TabCount)
                    {
                        _basicRequestControls.Insert(controlTabIndex, pair);
                        basicRequestTabControl.TabPages.Insert(controlTabIndex, appTabPage);
                        addAtEnd = false;
                    }
                }

                if (addAtEnd)
                {
                    _basicRequestControls.Add(pair);
                    basicRequestTabControl.TabPages.Add(appTabPage);
                }

                // FinalizeUi runs only after the page is in the tab control, so the control is
                // laid out inside its final parent.
                basicRequestControl.FinalizeUi();

                tabIndex = basicRequestTabControl.TabPages.IndexOf(appTabPage);
            }
            finally
            {
                basicRequestTabControl.EndUpdate();
            }

            return tabIndex;
        }


        /// <summary>
        /// Keeps the tab caption, the control's Name and its TabText the same. The tab strip uses
        /// fixed-size items, so it needs RefreshItemSize after the text changes.
        /// </summary>
        private void RenameTab(string newName)
        {
            var selectedTab = GetSelectedTab();
            var basicRequestControl = GetBasicRequestControl(selectedTab.TabId);
            selectedTab.TabText = newName;
            basicRequestControl.Name = newName;
            basicRequestControl.TabText = newName;
            basicRequestTabControl.RefreshItemSize();
        }

        /// <summary>
        /// Copies stored request data into a tab control. An empty method falls back to the default
        /// HTTP method. An encoding is kept only if it matches a supported encoding Id
        /// case-insensitively; for example, an empty or unknown value becomes the application
        /// default encoding.
        /// </summary>
        private void FillBasicRequestControl(BasicRequestControl basicRequestControl, BasicRequestData basicRequestData)
        {
            basicRequestControl.Url = basicRequestData.Url;
            basicRequestControl.HttpMethod = !string.IsNullOrEmpty(basicRequestData.Method) ? basicRequestData.Method : GlobalValues.HttpMethods.First(x => x.Default).Name;
            if (!string.IsNullOrEmpty(basicRequestData.Encoding) && GlobalValues.SupportedEncodings.FirstOrDefault(x => string.Compare(x.Id, basicRequestData.Encoding, StringComparison.OrdinalIgnoreCase) == 0) != null)
            {
                basicRequestControl.RequestEncoding = basicRequestData.Encoding;
            }
            else
            {
                basicRequestControl.RequestEncoding = AppData.ApplicationSettings.DefaultEncoding;
            }

            // This marks the encoding and certificate menus for the tab being filled even when it
            // is not the selected one; the next RefreshActions call re-syncs them with the
            // selected tab.
            CheckEncodingMenu(basicRequestControl.RequestEncoding);

            basicRequestControl.HeadersText = basicRequestData.Headers;
            basicRequestControl.RequestBodySource = basicRequestData.BodySource;
            basicRequestControl.UploadAsBase64 = basicRequestData.UploadAsBase64;
            basicRequestControl.ContentType = basicRequestData.ContentType;
            basicRequestControl.BodyViewer = basicRequestData.BodyViewer;
            basicRequestControl.RequestBody = basicRequestData.Body;
            basicRequestControl.IncludeAuthenticationData = basicRequestData.IncludeAuthenticationData;
            // In Execution windows the stored before/after-actions flag applies only when
            // AppData.RunExecutionActions is also set; other window types take the stored flag as
            // is.
            if (_windowOpenType == GlobalValues.OpenBasicRequestTypeEnum.Execution)
            {
                basicRequestControl.RunBeforeAndAfterActions = basicRequestData.RunBeforeAndAfterActions && AppData.RunExecutionActions;
            }
            else
            {
                basicRequestControl.RunBeforeAndAfterActions = basicRequestData.RunBeforeAndAfterActions;
            }

            basicRequestControl.Certificates = basicRequestData.Certificates;
            CheckCertificateMenus(basicRequestData.Certificates);
            basicRequestControl.FinalizeUi();
        }

        /// <summary>
        /// Cast requires every entry in the encoding menu to be a ToolStripMenuItem with a Tag.
        /// Only the encoding items built in the constructor are added there.
        /// </summary>
        private void CheckEncodingMenu(string requestEncoding)
        {
            foreach (var encodingMenu in requestEncodingMenu.DropDownItems.Cast<ToolStripMenuItem>())
            {
                encodingMenu.Checked = encodingMenu.Tag.ToString().Equals(requestEncoding, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// OfType together with the Tag filter skips the separator and the untagged "add new" item.
        /// A null id list clears every check mark.
        /// </summary>
        private void CheckCertificateMenus(List<string> certificateIds)
        {
            foreach (var certificateMenu in clientSideCertificatesMenu.DropDownItems.OfType<ToolStripMenuItem>().Where(x => x.Tag != null))
            {
                certificateMenu.Checked = certificateIds != null && certificateIds.Contains(certificateMenu.Tag.ToString(), StringComparer.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Cast and Tag.ToString assume that the go-to menu holds only the tagged tab items added
        /// by basicRequestTabControl_ControlAdded.
        /// </summary>
        private void CheckGotoTabMenus(string tabId)
        {
            foreach (var gotoTabMenu in gotoTabButton.DropDownItems.Cast<ToolStripMenuItem>())
            {
                gotoTabMenu.Checked = gotoTabMenu.Tag.ToString().Equals(tabId, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Builds the per-tab certificate menu, then the tabs, then the project-bound tools. A null
        /// data list opens the five sample tabs, each in its own random group. Otherwise one tab is
        /// opened per pair, with the key used as the group id. Tabs from data are not selected, so
        /// the first tab stays selected.
        /// </summary>
        public void FillUiFromData(List<KeyValuePair<string, BasicRequestData>> basicRequestDataList)
        {
            // This flag also marks the window as project-bound and decides which toolbar items are
            // shown further down.
            var addCertificateMenu = _windowOpenType != GlobalValues.OpenBasicRequestTypeEnum.Plain && AppData.CurrentProject != null;

            if (addCertificateMenu)
            {
                if (AppData.CurrentProject.Certificates?.Any() == true)
                {
                    foreach (var certificate in AppData.CurrentProject.Certificates)
                    {
                        var certificateMenu = PrepareCertificateMenu(certificate);
                        clientSideCertificatesMenu.DropDownItems.Add(certificateMenu);
                    }
                }
            }

            var addCertificateMenuItem = new AppToolStripMenuItem { Text = $"{FormStrings.addNew} ..." };
            // The handler adds the certificate to the manager's project and attaches it to every
            // tab or only the selected one, depending on the dialog choice. It then puts the
            // checked menu item at the top. Example: a menu holding only "Add new" gets a
            // separator inserted first, giving [new cert, separator, Add new].
            addCertificateMenuItem.MenuClickEvent += (_, _) =>
                                                     {
                                                         using (var addCertificateForm = new AddCertificateForm())
                                                         {
                                                             addCertificateForm.HeaderTitle = TextManager.GetFormHeaderTitle(addCertificateForm.Name);
                                                             addCertificateForm.CurrentProject = _basicRequestManager.Project;
                                                             if (addCertificateForm.ShowDialog() != DialogResult.OK)
                                                             {
                                                                 return;
                                                             }

                                                             var createdCertificate = _basicRequestManager.AddCertificate(addCertificateForm.CertificateName, addCertificateForm.CertificatePath, addCertificateForm.CertificatePassword);

                                                             var newCertificateMenu = PrepareCertificateMenu(createdCertificate);
                                                             newCertificateMenu.Checked = true;
                                                             var certificateId = createdCertificate.Id;

                                                             var tabPages = addCertificateForm.EnableForAll ? basicRequestTabControl.TabPages.Cast<AppTabPage>() : new[] { GetSelectedTab() };
                                                             foreach (var appTabPage in tabPages)
                                                             {
                                                                 var appTabControl = GetBasicRequestControl(appTabPage.TabId);
                                                                 appTabControl.Certificates ??= new List<string>();
                                                                 appTabControl.Certificates.Add(certificateId);
                                                             }

                                                             if (clientSideCertificatesMenu.DropDownItems.Count == 1)
                                                             {
                                                                 clientSideCertificatesMenu.DropDownItems.Insert(0, new ToolStripSeparator());
                                                             }

                                                             clientSideCertificatesMenu.DropDownItems.Insert(0, newCertificateMenu);
                                                         }
                                                     };

            // A separator is added only when project certificates were added above it.
            if (clientSideCertificatesMenu.DropDownItems.Count > 0)
            {
                clientSideCertificatesMenu.DropDownItems.Add(new ToolStripSeparator());
            }

            clientSideCertificatesMenu.DropDownItems.Add(addCertificateMenuItem);

            if (basicRequestDataList == null)
            {
                CreateNewTab(GlobalValues.CreateBasicRequestTabTypeEnum.SampleWithData, openSimpleGetTab.Text, OtherUtils.GenerateGuid());
                CreateNewTab(GlobalValues.CreateBasicRequestTabTypeEnum.SampleWithData, openJsonUploadTab.Text, OtherUtils.GenerateGuid(), GlobalValues.RequestBodyTypeEnum.Json);
                CreateNewTab(GlobalValues.CreateBasicRequestTabTypeEnum.SampleWithData, openXmlUploadTab.Text, OtherUtils.GenerateGuid(), GlobalValues.RequestBodyTypeEnum.Xml);
                CreateNewTab(GlobalValues.CreateBasicRequestTabTypeEnum.SampleWithData, openHtmlFormPostTab.Text, OtherUtils.GenerateGuid(), GlobalValues.RequestBodyTypeEnum.FormUrlEncoded);
                CreateNewTab(GlobalValues.CreateBasicRequestTabTypeEnum.SampleWithData, openMultipartPostTab.Text, OtherUtils.GenerateGuid(), GlobalValues.RequestBodyTypeEnum.FormMultiPart);
                RefreshActions();
            }
            else
            {
                foreach (var pair in basicRequestDataList)
                {
                    CreateNewBasicRequest(GlobalValues.CreateBasicRequestTabTypeEnum.Opened, pair.Value, false, pair.Key);
                }
            }

            if (addCertificateMenu)
            {
                // The items tree is filled and shown only when the current project has items. The
                // sort handler rebuilds the tree and disables both open actions, because the
                // rebuild leaves no item selected.
                if (AppData.CurrentProject.ProjectItems.Count > 0)
                {
                    projectItemListToolsControl.SortChange += (_, sortProperty) =>
                                                              {
                                                                  try
                                                                  {
                                                                      Cursor.Current = Cursors.WaitCursor;
                                                                      AppProcedures.FillProjectItemTree(projectItemsTreeView, null, sortProperty);
                                                                      projectItemListToolsControl.OpenItemEnabled = false;
                                                                      projectItemListToolsControl.OpenItemWithEnabled = false;
                                                                  }
                                                                  finally
                                                                  {
                                                                      Cursor.Current = Cursors.Default;
                                                                  }
                                                              };

                    // The first data pair's key preselects the matching node. Without data,
                    // nothing is preselected.
                    var selectedItemId = basicRequestDataList?.Any() == true ? basicRequestDataList[0].Key : null;
                    AppProcedures.FillProjectItemTree(projectItemsTreeView, selectedItemId, "name");
                    ChangeProjectItemListVisibility(_projectItemsPanelVisible);
                }

                FillInsertParameterMenu();
                FillInsertGlobalValueMenu(AppData.CurrentProject.GlobalUrlList);
                FillInsertGlobalValueMenu(AppData.CurrentProject.GlobalQueryStringList);
                FillInsertHeaderMenu();

                // The parameter manager button and its separator are shown only for ProjectSaved
                // windows, although the insert menus are filled for every project-bound window.
                var insertParametersMenuVisible = WindowOpenType == GlobalValues.OpenBasicRequestTypeEnum.ProjectSaved;
                manageParametersButton.Visible = insertParametersMenuVisible;
                parametersSeparator.Visible = insertParametersMenuVisible;
            }
            else
            {
                visibilityItemsPanelButton.Visible = false;
                insertParameterValueButton.Visible = false;
                insertGlobalValueButton.Visible = false;
                insertHeaderValueButton.Visible = false;
                runBeforeAndAfterActionsMenu.Visible = false;
                ChangeProjectItemListVisibility(false);
            }
        }

        /// <summary>
        /// Creates a menu item that toggles one certificate id in the selected tab's list. The list
        /// is created on first use, and unchecking removes one occurrence of the id. The click
        /// decides add or remove from the item's state before it is flipped at the end.
        /// </summary>
        private AppToolStripMenuItem PrepareCertificateMenu(Certificate certificate)
        {
            var certificateMenu = new AppToolStripMenuItem { Tag = certificate.Id, Text = certificate.Name };
            certificateMenu.Click += (menuItem, _) =>
                                     {
                                         var item = (ToolStripMenuItem)menuItem;
                                         var moveToChecked = !item.Checked;
                                         var currentBasicRequestControl = GetBasicRequestControl(GetSelectedTab().TabId);
                                         var certificateId = item.Tag.ToString();

                                         currentBasicRequestControl.Certificates ??= new List<string>();

                                         if (moveToChecked)
                                         {
                                             currentBasicRequestControl.Certificates.Add(certificateId);
                                         }
                                         else
                                         {
                                             currentBasicRequestControl.Certificates.Remove(certificateId);
                                         }

                                         item.Checked = !item.Checked;
                                     };

            return certificateMenu;
        }

        /// <summary>
        /// Rebuilds the insert-parameter menu from the project's dynamic parameters plus its local
        /// manual parameters. Non-local entries come first, then local ones, each group sorted by
        /// name in the current culture. Plain windows keep the menu untouched.
        /// </summary>
        private void FillInsertParameterMenu()
        {
            if (_windowOpenType == GlobalValues.OpenBasicRequestTypeEnum.Plain)
            {
                return;
            }

            insertParameterValueButton.DropDownItems.Clear();
            var dynamicParameters = AppData.CurrentProject.DynamicParameters.Select(x => new ParameterForMenu { Id = x.Id, Name = x.Name, GenerationType = x.GenerationType, ListValues = x.ListValues });
            var manualParameters = AppData.CurrentProject.ManualParameters.Where(x => x.IsLocal).Select(x => new ParameterForMenu { Id = x.Id, Name = x.Name, GenerationType = "manual", IsLocal = true, Value = x.Value });

            using var enumerator = dynamicParameters.Union(manualParameters)
                                                    .OrderBy(x => x.IsLocal)
                                                    .ThenBy(x => x.Name, StringComparer.CurrentCulture)
                                                    .GetEnumerator();

            while (enumerator.MoveNext())
            {
                var parameterForMenu = enumerator.Current;

                var parameterMenu = new AppToolStripMenuItem
                                    {
                                        Text = parameterForMenu.Name,
                                        Tag = parameterForMenu.Id,
                                        Image = Images.Icons.GetImageFromResourceIcon(parameterForMenu.IsLocal ? "localParameter" : "parameter")
                                    };

                // A list parameter gets a submenu of up to 50 of its values, and a list with null
                // values gets no menu at all. Example: a 100-character value is shown as its first
                // 70 characters plus " ...", while the item's Tag keeps the full value for
                // insertion.
                if (parameterForMenu.GenerationType.Equals("list", StringComparison.OrdinalIgnoreCase))
                {
                    if (parameterForMenu.ListValues == null)
                    {
                        continue;
                    }

                    foreach (var listValue in parameterForMenu.ListValues.Take(50))
                    {
                        var menuText = listValue;
                        if (listValue.Length > 70)
                        {
                            menuText = menuText.Substring(0, 70) + " ...";
                        }

                        var listValueSubMenu = new AppToolStripMenuItem { Text = menuText, Tag = listValue, Image = insertParameterValueButton.Image };
                        listValueSubMenu.MenuClickEvent += (sender, _) =>
                                                           {
                                                               var menu = (ToolStripMenuItem)sender;
                                                               // The parameter id comes from the parent item's Tag,
                                                               // and the chosen value from this submenu item's Tag.
                                                               var id = menu.OwnerItem.Tag.ToString();
                                                               var selectedListValue = menu.Tag.ToString();
                                                               InsertParameterValue(id, selectedListValue, false);
                                                           };
                        parameterMenu.DropDownItems.Add(listValueSubMenu);
                    }
                }
                else
                {
                    // The local value is captured when the menu is built, so a later change to the
                    // parameter shows up only after the menu is rebuilt.
                    var localParameterValue = parameterForMenu.IsLocal ? parameterForMenu.Value : null;
                    parameterMenu.MenuClickEvent += (sender, _) =>
                                                    {
                                                        var id = ((ToolStripMenuItem)sender).Tag.ToString();
                                                        InsertParameterValue(id, localParameterValue, parameterForMenu.IsLocal);
                                                    };
                }

                insertParameterValueButton.DropDownItems.Add(parameterMenu);
            }
        }

        /// <summary>
        /// A local parameter value is inserted as given. Any other parameter is resolved through
        /// RequestDataManager.GetDefaultParameterValue, with the list value (or null) as the second
        /// argument. The result goes into the focused field of the selected tab.
        /// </summary>
        private void InsertParameterValue(string parameterId, string parameterValue, bool isLocal)
        {
            if (!isLocal)
            {
                var requestDataManager = new RequestDataManager { CurrentProject = AppData.CurrentProject };
                parameterValue = requestDataManager.GetDefaultParameterValue(parameterId, parameterValue);
            }

            GetBasicRequestControl(GetSelectedTab().TabId).InsertDataInCurrentField(parameterValue);
        }

        /// <summary>
        /// Appends without clearing. FillUiFromData calls it once for global URLs and once for
        /// global query strings, so both lists share this one menu.
        /// </summary>
        private void FillInsertGlobalValueMenu(List<string> globalValueList)
        {
            foreach (var globalValue in globalValueList)
            {
                var globalValueMenu = new AppToolStripMenuItem { Text = globalValue, Tag = globalValue, Image = insertGlobalValueButton.Image };
                globalValueMenu.MenuClickEvent += (sender, _) =>
                                                  {
                                                      var menu = (ToolStripMenuItem)sender;
                                                      GetBasicRequestControl(GetSelectedTab().TabId).InsertDataInCurrentField(menu.Tag.ToString());
                                                  };

                insertGlobalValueButton.DropDownItems.Add(globalValueMenu);
            }
        }

        /// <summary>
        /// Items are sorted by header name in the current culture. The header value is looked up
        /// through the manager at click time, so the inserted text reflects the value then.
        /// </summary>
        private void FillInsertHeaderMenu()
        {
            foreach (var projectHeader in AppData.CurrentProject.Headers.OrderBy(h => h.Name, StringComparer.CurrentCulture))
            {
                var projectHeaderMenu = new AppToolStripMenuItem { Text = projectHeader.Name, Tag = projectHeader.Id, Image = insertHeaderValueButton.Image };
                projectHeaderMenu.MenuClickEvent += (sender, _) =>
                                                    {
                                                        var menu = (ToolStripMenuItem)sender;
                                                        var insertedHeaderValue = _basicRequestManager.GetHeaderValue(menu.Tag.ToString());
                                                        GetBasicRequestControl(GetSelectedTab().TabId).InsertDataInCurrentField(insertedHeaderValue);
                                                    };

                insertHeaderValueButton.DropDownItems.Add(projectHeaderMenu);
            }
        }

        /// <summary>
        /// Creates the manager with the application's default encoding, compact-save flag and
        /// timeout. Without an active project it creates and configures a default project;
        /// otherwise it uses a Clone() of the given one. FirstExecutionDelay is then set to 0
        /// either way.
        /// </summary>
        public void CreateExecutionProject(Project activeProject)
        {
            _basicRequestManager = new BasicRequestManager
                                   {
                                       DefaultEncoding = AppData.ApplicationSettings.DefaultEncoding,
                                       SaveCompact = AppData.ApplicationSettings.CompactNewProject,
                                       DefaultTimeout = AppData.ApplicationSettings.DefaultTimeout
                                   };

            if (activeProject == null)
            {
                _basicRequestManager.CreateNewDefaultProject();
                _basicRequestManager.SetProjectProperties(true);
            }
            else
            {
                _basicRequestManager.Project = (Project)activeProject.Clone();
            }

            _basicRequestManager.Project.FirstExecutionDelay = 0;
        }

        /// <summary>
        /// Feeds the global URL and query-string selectors from the project. A non-blank
        /// selectedGlobalUrl replaces the project's Url. Each call subscribes another pair of
        /// change handlers that write the selection back to the project, then rebuilds the tree's
        /// context menu from the URL list.
        /// </summary>
        public void FillGlobalProjectDataControl(string selectedGlobalUrl)
        {
            projectItemListToolsControl.GlobalUrlList = _basicRequestManager.Project.GlobalUrlList;
            if (string.IsNullOrWhiteSpace(selectedGlobalUrl))
            {
                projectItemListToolsControl.SelectedGlobalUrl = _basicRequestManager.Project.Url;
            }
            else
            {
                projectItemListToolsControl.SelectedGlobalUrl = selectedGlobalUrl;
                _basicRequestManager.Project.Url = selectedGlobalUrl;
            }

            projectItemListToolsControl.GlobalQueryStringList = _basicRequestManager.Project.GlobalQueryStringList;
            projectItemListToolsControl.SelectedGlobalQueryString = _basicRequestManager.Project.QueryString;
            projectItemListToolsControl.GlobalUrlChange += (_, _) => { _basicRequestManager.Project.Url = projectItemListToolsControl.SelectedGlobalUrl; };
            projectItemListToolsControl.GlobalQueryStringChange += (_, _) => { _basicRequestManager.Project.QueryString = projectItemListToolsControl.SelectedGlobalQueryString; };

            projectItemListToolsControl.FillData();
            ComposeItemListContextMenu();
        }

        /// <summary>
        /// Loads the HTTP options shared by all tabs from the saved basic-request settings.
        /// executeButton_Click writes these settings back after a successful run, so the next
        /// window starts from the last options used.
        /// </summary>
        public void FillProjectData()
        {
            _basicRequestManager.Project.AllowRedirect = AppData.ApplicationSettings.BasicRequestAllowRedirect;
            _basicRequestManager.Project.KeepAlive = AppData.ApplicationSettings.BasicRequestKeepAlive;
            _basicRequestManager.Project.AutomaticDecompression = AppData.ApplicationSettings.BasicRequestAutomaticDecompression;
            _basicRequestManager.Project.Timeout = AppData.ApplicationSettings.BasicRequestTimeout;
            _basicRequestManager.Project.HttpProtocol = AppData.ApplicationSettings.BasicRequestProtocol;
            _basicRequestManager.Project.ExactHttpProtocolVersion = AppData.ApplicationSettings.BasicRequestExactProtocolVersion;
        }

        public void SetToolbar()
        {
            RefreshActions();
        }

        /// <summary>
        /// Copies one tab into ProjectItems[0] for validation or execution. Project headers are
        /// always excluded here. Project authentication is forced on except during execution, where
        /// the tab's own flag decides. Body fields are cleared first and refilled only when the tab
        /// has a body source. Certificates are copied only when the tab has at least one.
        /// </summary>
        private void FillDataFromUi(BasicRequestControl basicRequestControl, bool isExecution)
        {
            _basicRequestManager.Project.RequestEncoding = basicRequestControl.RequestEncoding;
            var executingProjectItem = _basicRequestManager.Project.ProjectItems[0];
            executingProjectItem.DisplayUrl = basicRequestControl.Url;
            executingProjectItem.Method = basicRequestControl.HttpMethod;
            executingProjectItem.ExecutionCount = 1;
            executingProjectItem.AdditionalHeaders = basicRequestControl.HeadersText;
            executingProjectItem.DisplayAdditionalHeaders = executingProjectItem.AdditionalHeaders;
            executingProjectItem.IncludeProjectHeaders = false;
            executingProjectItem.IncludeProjectAuthentication = true;
            if (isExecution)
            {
                executingProjectItem.IncludeProjectAuthentication = basicRequestControl.IncludeAuthenticationData;
            }

            executingProjectItem.ContentType = string.Empty;
            executingProjectItem.DisplayRequestBody = string.Empty;
            executingProjectItem.BodySource = null;
            executingProjectItem.UploadAsBase64 = false;
            if (basicRequestControl.RequestBodySource != null)
            {
                executingProjectItem.ContentType = basicRequestControl.ContentType;
                executingProjectItem.DisplayRequestBody = basicRequestControl.RequestBody;
                executingProjectItem.BodySource = basicRequestControl.RequestBodySource;
                executingProjectItem.UploadAsBase64 = basicRequestControl.UploadAsBase64;
                executingProjectItem.BodyViewer = basicRequestControl.BodyViewer;
            }

            executingProjectItem.IncludeProjectCertificates = null;
            if (basicRequestControl.Certificates != null && basicRequestControl.Certificates.Any())
            {
                executingProjectItem.ItemCertificates = basicRequestControl.Certificates.ToList();
            }
        }

        /// <summary>
        /// Looks up a control by tab id, ignoring case. First throws when no entry matches, so
        /// callers rely on every tab page having a registered control.
        /// </summary>
        private BasicRequestControl GetBasicRequestControl(string tabId)
        {
            return _basicRequestControls.First(x => string.Compare(x.Key, tabId, StringComparison.OrdinalIgnoreCase) == 0).Value;
        }

        /// <summary>
        /// Always validates the selected tab, whatever tab id the caller has in mind, by copying it
        /// into the project first.
        /// </summary>
        private bool IsRequestValid()
        {
            var tabId = GetSelectedTab().TabId;
            var senderBasicRequestControl = GetBasicRequestControl(tabId);
            FillDataFromUi(senderBasicRequestControl, true);

            var validator = new DataValidator();
            return validator.IsValidBasicRequest(_basicRequestManager);
        }

        private void stopExecuteButton_Click(object sender, EventArgs e)
        {
            _executionManager.CancelExecution();
        }

        /// <summary>
        /// Runs the selected tab. The toolbar is disabled during preparation so a second click
        /// cannot start another run, and it is re-enabled just before the await so Stop stays
        /// usable. The tab's control is captured before the await, so the result goes to the tab
        /// that started the run even if the user switches tabs.
        /// </summary>
        private async void executeButton_Click(object sender, EventArgs e)
        {
            executeToolStrip.Enabled = false;
            var executingTab = GetSelectedTab();
            _executingTabId = executingTab.TabId;
            var executingBasicRequestControl = GetBasicRequestControl(_executingTabId);
            try
            {
                // Returning here still reaches the finally block. Because _executionInProgress is
                // still false, only the toolbar is re-enabled.
                if (!PrepareItemForExecution(executingTab.ItemId))
                {
                    return;
                }

                _executionInProgress = true;

                _urlBuildForm?.NotifyExecutionStartStop(_executionInProgress);

                executingBasicRequestControl.ExecutionDataControl.Clear();
                executingBasicRequestControl.SetExecutionUi(true);
                statusBarExecutionLabel.Text = FormStrings.executing + " '" + executingTab.FullTabText + "' ...";

                RefreshActions();

                _executionManager.ExecutingProject = _basicRequestManager.Project;
                _executionManager.ParentExecutionFolder = AppData.ApplicationSettings.ExecutionFolder;
                _executionManager.ExecutionProxy = AppData.ApplicationSettings.ProxyEnabled ? AppProcedures.CreateProxyObject() : null;
                _executionManager.StoreData = true;

                var projectItem = _basicRequestManager.Project.ProjectItems[0];

                var runningActions = executingBasicRequestControl.RunBeforeAndAfterActions;

                // Only one item is queued. When before/after actions are off, both action steps
                // are marked as already completed.
                _executionManager.ExecutingItems = new List<ExecutingItem>
                {
                    new ExecutingItem
                    {
                        Id = projectItem.Id,
                        Name = projectItem.Name,
                        ExecutionStatus = GlobalValues.ExecutionStatusEnum.NotStarted,
                        ExecutionCount = projectItem.ExecutionCount,
                        PreActionCompleted = !runningActions,
                        PostActionCompleted = !runningActions
                    }
                };

                SetElapsedTime(new TimeSpan(0, 0, 0));
                statusBarElapsedTimeLabel.Text = ComposeElapsedTime(false);
                var executionDataControl = executingBasicRequestControl.ExecutionDataControl;
                // Clearing both folders means that a run which ends without results leaves this
                // tab out of the save, report and compare lists, since those look for a non-blank
                // outer folder.
                executionDataControl.OuterExecutionFolder = null;
                executionDataControl.InnerExecutionFolder = null;
                _executionTimer.Start();

                executeToolStrip.Enabled = true;
                await _executionManager.StartExecution(false, 0, 0);

                // A cancelled or unfinished run is not completed. It stops here without loading
                // results.
                if (!_executionManager.ExecutionCompleted)
                {
                    _executingTabId = string.Empty;
                    return;
                }

                if (_executionManager.FatalError)
                {
                    return;
                }

                var childFile = _executionManager.ChildFileName;
                var executionDataManager = new ExecutionDataManager();
                if (!executionDataManager.ReadDataFromChildFile(childFile))
                {
                    MessageBox.Show(Messages.workFileMissing, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Setting the folders is what marks the tab as executed for
                // PrepareExecutedBasicRequestItems and reportButton_ButtonClickEvent.
                executionDataControl.OuterExecutionFolder = _executionManager.ExecutionFolder;
                executionDataControl.InnerExecutionFolder = projectItem.Id;
                executionDataControl.ExecutionData = executionDataManager.ExecutionData;
                executionDataControl.FillUiFromData();

                statusBarExecutionLabel.Text = $"{FormStrings.lastExecution}: {executingTab.FullTabText} ({executionDataControl.ExecutionInfo})";

                // A successful run saves the request and shared HTTP options as the new
                // basic-request defaults.
                AppData.ApplicationSettings.BasicRequestMethod = projectItem.Method;
                AppData.ApplicationSettings.BasicRequestProtocol = _basicRequestManager.Project.HttpProtocol;
                AppData.ApplicationSettings.BasicRequestExactProtocolVersion = _basicRequestManager.Project.ExactHttpProtocolVersion;
                AppData.ApplicationSettings.BasicRequestContentType = projectItem.ContentType;
                AppData.ApplicationSettings.BasicRequestBodyViewer = projectItem.BodyViewer;
                AppData.ApplicationSettings.BasicRequestBodySource = projectItem.BodySource;
                AppData.ApplicationSettings.BasicRequestUploadAsBase64 = projectItem.UploadAsBase64;
                AppData.ApplicationSettings.BasicRequestEncoding = _basicRequestManager.Project.RequestEncoding;
                AppData.ApplicationSettings.BasicRequestAllowRedirect = _basicRequestManager.Project.AllowRedirect;
                AppData.ApplicationSettings.BasicRequestKeepAlive = _basicRequestManager.Project.KeepAlive;
                AppData.ApplicationSettings.BasicRequestAutomaticDecompression = _basicRequestManager.Project.AutomaticDecompression;
                AppData.ApplicationSettings.BasicRequestTimeout = _basicRequestManager.Project.Timeout;
                if(executionDataControl.ExecutionData?.RequestData != null)
                {
                    AppData.ApplicationSettings.BasicRequestUrl = executionDataControl.ExecutionData.RequestData.Url ?? string.Empty;
                    var executedHeaders = string.Empty;
                    // The stored header text contains only headers with UserSpecified set and a
                    // non-blank name. Each is formatted through HeaderDisplayFormat and they are
                    // separated by Environment.NewLine, so headers added by the engine are left
                    // out.
                    if (executionDataControl.ExecutionData.RequestData.Headers != null && executionDataControl.ExecutionData.RequestData.Headers.Any())
                    {
                        foreach (var headerItem in executionDataControl.ExecutionData.RequestData.Headers)
                        {
                            if (headerItem.UserSpecified && !string.IsNullOrWhiteSpace(headerItem.Name))
                            {
                                if (!string.IsNullOrWhiteSpace(executedHeaders))
                                {
                                    executedHeaders += Environment.NewLine;
                                }

                                executedHeaders += string.Format(GlobalValues.HeaderDisplayFormat, headerItem.Name, headerItem.Value ?? string.Empty);
                            }
                        }
                    }

                    AppData.ApplicationSettings.BasicRequestHeaders = executedHeaders;
                    AppData.ApplicationSettings.BasicRequestBody = executionDataControl.ExecutionData?.RequestData.DisplayBody ?? string.Empty;
                }

                _executingTabId = string.Empty;
            }
            finally
            {
                // This cleanup runs only when the execution actually started, which also covers
                // the early returns after the await.
                if (_executionInProgress)
                {
                    _executionInProgress = false;
                    var selectedTabBasicRequestControl = GetBasicRequestControl(GetSelectedTab().TabId);
                    _urlBuildForm?.NotifyExecutionStartStop(_executionInProgress || selectedTabBasicRequestControl.IsExecutionDisabled);
                    executingBasicRequestControl.SetExecutionUi(false);
                    // A completed run leaves its summary in the status bar.
                    if (statusBarExecutionLabel.Text.StartsWith(FormStrings.executing, StringComparison.CurrentCulture))
                    {
                        statusBarExecutionLabel.Text = string.Empty;
                    }
                    _executionTimer.Stop();
                    statusBarElapsedTimeLabel.Text = ComposeElapsedTime(true);
                    RefreshActions();
                    // The response pane is opened automatically unless it is already visible or
                    // the user closed it and asked for it to stay closed. The executing control is
                    // passed so the tab that ran is the one changed, not whichever tab is selected
                    // now.
                    if (!executingBasicRequestControl.LowerPartVisible && !executingBasicRequestControl.CloseUntilManuallyShown)
                    {
                        ChangePaneVisibility(GlobalValues.PaneVisibilityEnum.Lower, executingBasicRequestControl);
                    }
                }

                // Reached on every path, including a failed preparation, so the toolbar cannot
                // stay disabled.
                executeToolStrip.Enabled = true;
            }
        }

        /// <summary>
        /// Prepares the manager's project for one run. It resets the item, validates the selected
        /// tab, applies item properties, and copies settings from the current project's item with
        /// itemId. Then it prompts for an OAuth code and, only if the item includes project
        /// authentication, for credentials. Parameter names are replaced with ids last. Returning
        /// false means validation failed or a prompt was cancelled.
        /// </summary>
        private bool PrepareItemForExecution(string itemId)
        {
            _basicRequestManager.CreateNewDefaultProjectItem();

            if (!IsRequestValid())
            {
                return false;
            }

            _basicRequestManager.SetProjectItemProperties();
            _basicRequestManager.CopyProjectItemProperties(AppData.CurrentProject, itemId);

            if (AppProcedures.PromptForAuthorizationCode(_basicRequestManager.Project))
            {
                if (!DisplayAuthorizationCodeForm())
                {
                    return false;
                }
            }

            var projectItem = _basicRequestManager.Project.ProjectItems[0];
            if (projectItem.IncludeProjectAuthentication)
            {
                if (AppProcedures.PromptForCredentials(_basicRequestManager.Project))
                {
                    if (!DisplayCredentialsForm())
                    {
                        return false;
                    }
                }
            }

            _basicRequestManager.ReplaceParameterNamesWithIds(projectItem);
            return true;
        }

        /// <summary>
        /// Closing is refused while a request runs; the form stays open until the execution ends or
        /// is stopped.
        /// </summary>
        private void BasicRequestForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_executionInProgress)
            {
                return;
            }

            MessageBox.Show(Messages.cannotCloseWindowUnderAction, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.Cancel = true;
        }

        /// <summary>
        /// Cleans up after the window: local parameters are removed from the manager and the stored
        /// execution data is deleted.
        /// </summary>
        private void BasicRequestForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _basicRequestManager.RemoveLocalParameters();
            _executionManager.DeleteExecutionData(true);
        }

        /// <summary>
        /// Each tab's control is initialized lazily, the first time the tab is selected.
        /// AlreadyBeenSelected is set after RefreshActions. An open URL builder is reloaded with
        /// the new tab's URL and execute state.
        /// </summary>
        private void basicRequestTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedTab = GetSelectedTab();
            if (!selectedTab.AlreadyBeenSelected)
            {
                InitializeTab(basicRequestTabControl.SelectedTab);
            }

            RefreshActions();
            selectedTab.AlreadyBeenSelected = true;

            if (_urlBuildForm != null)
            {
                ParseExistingExecutionUrl();

                var currentControl = GetBasicRequestControl(selectedTab.TabId);
                _urlBuildForm.FillData(!currentControl.IsExecutionDisabled && !_executionInProgress);
            }
        }

        /// <summary>
        /// Keyboard shortcuts for the window. Each one fires only when its toolbar button is
        /// enabled, and otherwise the key goes to the base handler. Ctrl+W needs more than one tab,
        /// and Ctrl+D is skipped while the request body has focus so the editor keeps that key. F4
        /// opens the URL builder unconditionally.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var currentBasicRequestControl = GetBasicRequestControl(GetSelectedTab().TabId);

            if (keyData == (Keys.Shift | Keys.F5) || keyData == (Keys.Shift | Keys.F9))
            {
                if (stopExecuteButton.Enabled)
                {
                    stopExecuteButton_Click(stopExecuteButton, new EventArgs());
                    return true;
                }
            }

            if (keyData == Keys.F5 || keyData == Keys.F9)
            {
                if (executeButton.Enabled)
                {
                    executeButton_Click(executeButton, new EventArgs());
                    return true;
                }
            }

            if (keyData == (Keys.Control | Keys.F5) || keyData == (Keys.Control | Keys.F9))
            {
                if (curlButton.Enabled)
                {
                    curlButton.PerformButtonClick();
                    return true;
                }
            }

            if (keyData == (Keys.Control | Keys.W) && basicRequestTabControl.TabCount > 1)
            {
                basicRequestTabControl.CloseTab();
                return true;
            }

            if (keyData == (Keys.Control | Keys.N) && newTabButton.Enabled)
            {
                newTabButton_ButtonClickEvent(newTabButton, new EventArgs());
                return true;
            }

            if (keyData == (Keys.Control | Keys.D) && cloneTabButton.Enabled && !currentBasicRequestControl.IsRequestBodyFocused)
            {
                cloneTabButton_ButtonClickEvent(newTabButton, new EventArgs());
                return true;
            }

            if (keyData == (Keys.Control | Keys.R) && renameTabButton.Enabled)
            {
                renameTabButton_ButtonClickEvent(newTabButton, new EventArgs());
                return true;
            }

            if (keyData == (Keys.Control | Keys.H) && visibilityUpperButton.Enabled)
            {
                visibilityUpperButton_ButtonClickEvent(visibilityUpperButton, new EventArgs());
                return true;
            }

            if (keyData == (Keys.Control | Keys.M) && visibilityLowerButton.Enabled)
            {
                visibilityLowerButton_ButtonClickEvent(visibilityLowerButton, new EventArgs());
                return true;
            }

            if (keyData == Keys.F4)
            {
                buildUrlButton_ButtonClickEvent(this, new EventArgs());
                return true;
            }

            // Ctrl+P needs the parameters button to be both visible and enabled, so it does
            // nothing in windows where that button is hidden.
            if (keyData == (Keys.Control | Keys.P) && manageParametersButton.Visible && manageParametersButton.Enabled)
            {
                OpenManageParametersWindow(manageParametersButton, EventArgs.Empty);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The timeout is a project-level value shared by every tab and is changed only when the
        /// dialog returns OK.
        /// </summary>
        private void timeoutButton_ButtonClickEvent(object sender, EventArgs e)
        {
            using var changeExecutionTimeoutForm = new ChangeExecutionTimeoutForm();
            changeExecutionTimeoutForm.HeaderTitle = TextManager.GetFormHeaderTitle(changeExecutionTimeoutForm.Name);
            changeExecutionTimeoutForm.CurrentTimeout = _basicRequestManager.Project.Timeout;
            if (changeExecutionTimeoutForm.ShowDialog() == DialogResult.OK)
            {
                _basicRequestManager.Project.Timeout = changeExecutionTimeoutForm.CurrentTimeout;
            }
        }

        /// <summary>
        /// Blank tabs share one fixed group id. The first one is named
        /// FormStrings.basicRequestExecutionTab and later ones get that name plus _1, _2 and so on,
        /// unless a sample tab started the group first.
        /// </summary>
        private void newTabButton_ButtonClickEvent(object sender, EventArgs e)
        {
            CreateNewTab(GlobalValues.CreateBasicRequestTabTypeEnum.Sample, string.Empty, "FF15DE6E-5287-4564-8809-3DF77504152D");
            SelectNewTab();
            RefreshActions();
        }

        /// <summary>
        /// The clone joins the source tab's group, so it is named from the group with the next
        /// suffix. It is placed right after the source and selected by its returned index.
        /// </summary>
        private void cloneTabButton_ButtonClickEvent(object sender, EventArgs e)
        {
            var tabIndex = CreateNewTab(GlobalValues.CreateBasicRequestTabTypeEnum.Cloned, string.Empty, ((AppTabPage)basicRequestTabControl.SelectedTab).TabGroupId);
            SelectNewTab(tabIndex);
            RefreshActions();
        }

        /// <summary>
        /// Sample tabs with data use the same fixed group id as blank tabs and pass no text. Naming
        /// therefore follows the same group counter.
        /// </summary>
        private void CreateSampleTab(GlobalValues.RequestBodyTypeEnum requestBodyType)
        {
            CreateNewTab(GlobalValues.CreateBasicRequestTabTypeEnum.SampleWithData, string.Empty, "FF15DE6E-5287-4564-8809-3DF77504152D", requestBodyType);
            SelectNewTab();
            RefreshActions();
        }

        #region event handlers

        /// <summary>
        /// On first display the splitter position is restored and the selected tab is initialized.
        /// Marking the tab as selected stops the index-change handler from initializing it a second
        /// time. An immediate run starts only after that.
        /// </summary>
        private void BasicRequestForm_Shown(object sender, EventArgs e)
        {
            SetVerticalSplitterDistance();
            InitializeTab(basicRequestTabControl.SelectedTab);
            GetSelectedTab().AlreadyBeenSelected = true;
            if (ExecuteImmediately)
            {
                executeButton_Click(executeButton, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The stored distance is the width of the right-docked items panel. For example, with a
        /// panel 1138 wide and the splitter dragged to x=846, the value 292 is restored as the
        /// split position.
        /// </summary>
        private void SetVerticalSplitterDistance()
        {
            if (AppData.BasicRequestVerticalSplitterDistance.HasValue && _projectItemsPanelVisible)
            {
                basicRequestVerticalSplitter.SplitPosition = AppData.BasicRequestVerticalSplitterDistance.Value;
            }
        }

        /// <summary>
        /// Initializes one tab's control inside BeginUpdate/EndUpdate, so the tab strip is not
        /// redrawn part-way through.
        /// </summary>
        private void InitializeTab(TabPage tabPage)
        {
            try
            {
                basicRequestTabControl.BeginUpdate();
                var basicRequestControl = GetBasicRequestControl(((AppTabPage)tabPage).TabId);
                basicRequestControl.InitializeTab();
            }
            finally
            {
                basicRequestTabControl.EndUpdate();
            }
        }

        private void visibilityUpperButton_ButtonClickEvent(object sender, EventArgs e)
        {
            ChangePaneVisibility(GlobalValues.PaneVisibilityEnum.Upper);
        }

        private void visibilityLowerButton_ButtonClickEvent(object sender, EventArgs e)
        {
            ChangePaneVisibility(GlobalValues.PaneVisibilityEnum.Lower);
        }

        /// <summary>
        /// Toggles the upper or lower pane. When no control is passed, the selected tab's control
        /// is used. executeButton_Click passes the control that ran so it can open the response
        /// pane of that tab.
        /// </summary>
        private void ChangePaneVisibility(GlobalValues.PaneVisibilityEnum paneVisibility, BasicRequestControl executingBasicRequestControl = null)
        {
            var currentBasicRequestControl = executingBasicRequestControl ?? GetBasicRequestControl(GetSelectedTab().TabId);
            switch (paneVisibility)
            {
                case GlobalValues.PaneVisibilityEnum.Upper:
                    currentBasicRequestControl.UpperPartVisible = !currentBasicRequestControl.UpperPartVisible;
                    break;

                case GlobalValues.PaneVisibilityEnum.Lower:
                    currentBasicRequestControl.LowerPartVisible = !currentBasicRequestControl.LowerPartVisible;
                    break;
            }

            RefreshActions();
        }

        private void OnAllTabsRemoved(object sender, EventArgs eventArgs)
        {
            RefreshActions();
        }

        /// <summary>
        /// A bulk close and a single close go through the same check. A false result from
        /// HandleTabClosing becomes Cancel.
        /// </summary>
        private void OnClosingAllTabs(object sender, TabCloseEventArgs tabCloseEventArgs)
        {
            tabCloseEventArgs.Cancel = !HandleTabClosing(tabCloseEventArgs.TabId, tabCloseEventArgs.CloseTabsType);
        }

        private void OnClosingTab(object sender, TabCloseEventArgs tabCloseEventArgs)
        {
            tabCloseEventArgs.Cancel = !HandleTabClosing(tabCloseEventArgs.TabId, tabCloseEventArgs.CloseTabsType);
        }

        /// <summary>
        /// The last remaining tab is never closed. While a request runs, the rule is, for example
        /// with t1 executing: closing t1 alone is blocked, a bulk close carrying id t2 is blocked,
        /// and a bulk close carrying id t1 is allowed.
        /// </summary>
        private bool HandleTabClosing(string tabId, GlobalValues.CloseTabsTypeEnum closeTabsType)
        {
            if (basicRequestTabControl.TabCount == 1)
            {
                return false;
            }

            if (_executionInProgress)
            {
                if ((closeTabsType == GlobalValues.CloseTabsTypeEnum.ThisTab && string.Compare(tabId, _executingTabId, StringComparison.OrdinalIgnoreCase) == 0) || (closeTabsType != GlobalValues.CloseTabsTypeEnum.ThisTab && string.Compare(tabId, _executingTabId, StringComparison.OrdinalIgnoreCase) != 0))
                {
                    var message = string.Format(Messages.cannotCloseExecutingTab, GetExecutingTab().FullTabText);
                    MessageBox.Show(message, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Shows the credentials dialog on the manager's project. When confirmed in a project-bound
        /// window, the entered authentication data is also stored on the current project.
        /// </summary>
        private bool DisplayCredentialsForm()
        {
            if (!AppProcedures.ShowCredentialsForm(_basicRequestManager.Project))
            {
                return false;
            }

            if (AppData.CurrentProject != null && _windowOpenType != GlobalValues.OpenBasicRequestTypeEnum.Plain)
            {
                AppData.CurrentProject.ExecutionAuthenticationData = _basicRequestManager.Project.ExecutionAuthenticationData;
            }

            return true;
        }

        /// <summary>
        /// Obtains OAuth data. After success in a project-bound window, the OAuth settings and all
        /// three token values are copied back to the current project.
        /// </summary>
        private bool DisplayAuthorizationCodeForm()
        {
            if (!AppProcedures.ShowAuthorizationCodeForm(_basicRequestManager.Project))
            {
                return false;
            }

            if (AppData.CurrentProject != null && _windowOpenType != GlobalValues.OpenBasicRequestTypeEnum.Plain)
            {
                AppData.CurrentProject.ExecutionOauthData = _basicRequestManager.Project.ExecutionOauthData;
                AppData.CurrentProject.AuthorizationCode = _basicRequestManager.Project.AuthorizationCode;
                AppData.CurrentProject.AccessToken = _basicRequestManager.Project.AccessToken;
                AppData.CurrentProject.RefreshToken = _basicRequestManager.Project.RefreshToken;
            }

            return true;
        }

        /// <summary>
        /// Unlike the other two dialogs, this copies the three token values back whenever a current
        /// project exists, even in a Plain window.
        /// </summary>
        private bool DisplayAuthorizationCodeSetForm()
        {
            if (!AppProcedures.ShowAuthorizationCodeSetForm(_basicRequestManager.Project))
            {
                return false;
            }

            if (AppData.CurrentProject != null)
            {
                AppData.CurrentProject.AuthorizationCode = _basicRequestManager.Project.AuthorizationCode;
                AppData.CurrentProject.AccessToken = _basicRequestManager.Project.AccessToken;
                AppData.CurrentProject.RefreshToken = _basicRequestManager.Project.RefreshToken;
            }

            return true;
        }

        /// <summary>
        /// Recomputes every toolbar state from the selected tab and _executionInProgress. Save and
        /// report need any executed tab, while compare needs the selected tab itself to be
        /// executed. curl depends only on the tab's execute state, not on a running request. With
        /// no selected tab, for example after all tabs are removed, nothing changes.
        /// </summary>
        private void RefreshActions()
        {
            var selectedTab = GetSelectedTab();
            if (selectedTab == null)
            {
                return;
            }

            var currentBasicRequestControl = GetBasicRequestControl(selectedTab.TabId);
            var tabAlreadyExecuted = currentBasicRequestControl.ExecutionDataControl.IsTabExecuted;
            var downloadEnabled = _basicRequestControls.Any(x => x.Value.ExecutionDataControl.IsTabExecuted);

            executeButton.Enabled = !_executionInProgress && currentBasicRequestControl.EnableExecute;
            stopExecuteButton.Enabled = _executionInProgress;
            curlButton.Enabled = currentBasicRequestControl.EnableExecute;

            proxyButton.Enabled = !_executionInProgress;
            httpOptionsButton.Enabled = !_executionInProgress;
            timeoutButton.Enabled = !_executionInProgress;
            tabRequestOptionsButton.Enabled = !_executionInProgress;
            manageParametersButton.Enabled = !_executionInProgress;
            insertParameterValueButton.Enabled = !_executionInProgress && insertParameterValueButton.DropDownItems.Count > 0;
            insertHeaderValueButton.Enabled = !_executionInProgress && insertHeaderValueButton.DropDownItems.Count > 0;
            insertGlobalValueButton.Enabled = !_executionInProgress && insertGlobalValueButton.DropDownItems.Count > 0;
            authenticationButton.Enabled = !_executionInProgress;
            oauthButton.Enabled = !_executionInProgress;
            saveAsProjectButton.Enabled = !_executionInProgress;
            saveAsHmexButton.Enabled = !_executionInProgress & downloadEnabled;
            reportButton.Enabled = !_executionInProgress & downloadEnabled;
            compareButton.Enabled = !_executionInProgress & tabAlreadyExecuted;

            visibilityLowerButton.Checked = currentBasicRequestControl.LowerPartVisible;
            visibilityUpperButton.Checked = currentBasicRequestControl.UpperPartVisible;
            includeAuthenticationDataMenu.Checked = currentBasicRequestControl.IncludeAuthenticationData;
            runBeforeAndAfterActionsMenu.Checked = currentBasicRequestControl.RunBeforeAndAfterActions;
            enableForExecutionMenu.Checked = !currentBasicRequestControl.IsExecutionDisabled;

            visibilityItemsPanelButton.Checked = _projectItemsPanelVisible;

            CheckEncodingMenu(currentBasicRequestControl.RequestEncoding);
            CheckCertificateMenus(currentBasicRequestControl.Certificates);
            CheckGotoTabMenus(selectedTab.TabId);
        }

        /// <summary>
        /// Saves open tabs as a new project file. Each tab is first loaded into the project item
        /// and validated, where a null result from Validate counts as valid. Only valid tabs are
        /// offered in the dialog. For the tabs chosen, request data is rebuilt with a URL scheme
        /// prepended and, when there is no body source, an empty body.
        /// </summary>
        private void saveAsProjectButton_ButtonClickEvent(object sender, EventArgs e)
        {
            _basicRequestManager.CreateNewDefaultProjectItem();

            var validItems = new List<(string tabId, string itemName)>();
            foreach (var tabPage in basicRequestTabControl.TabPages.Cast<AppTabPage>())
            {
                var basicRequestControl = GetBasicRequestControl(tabPage.TabId);
                FillDataFromUi(basicRequestControl, false);
                if (_basicRequestManager.Validate() == null)
                {
                    validItems.Add((tabPage.TabId, tabPage.FullTabText));
                }
            }

            using var saveBasicResultsForm = new SaveBasicRequestForm();
            saveBasicResultsForm.Text = FormStrings.createNewProject;
            saveBasicResultsForm.HeaderTitle = TextManager.GetFormHeaderTitle("SaveBasicAsProjectForm");
            saveBasicResultsForm.SaveBasicRequestType = GlobalValues.SaveBasicRequestType.AsProject;
            saveBasicResultsForm.ProjectName = FormStrings.defaultProjectName;
            saveBasicResultsForm.BasicRequestItems = validItems;
            saveBasicResultsForm.FillData();
            if (saveBasicResultsForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var projectName = saveBasicResultsForm.ProjectName;
                var projectDescription = saveBasicResultsForm.ProjectDescription;
                var saveSecureData = saveBasicResultsForm.StoreSecureData;
                var selectedItems = saveBasicResultsForm.SelectedItems;
                var destinationFileName = saveBasicResultsForm.FileLocation;

                var basicRequestDataList = new List<BasicRequestData>();
                foreach (var tabPage in basicRequestTabControl.TabPages.Cast<AppTabPage>())
                {
                    if (selectedItems.ContainsKey(tabPage.TabId))
                    {
                        var basicRequestControl = GetBasicRequestControl(tabPage.TabId);

                        var basicRequestData = new BasicRequestData
                                               {
                                                   Name = selectedItems[tabPage.TabId],
                                                   Url = UrlUtils.PrependUrlScheme(basicRequestControl.Url),
                                                   Method = basicRequestControl.HttpMethod,
                                                   Encoding = basicRequestControl.RequestEncoding,
                                                   Headers = basicRequestControl.HeadersText,
                                                   Certificates = basicRequestControl.Certificates,
                                                   IncludeAuthenticationData = basicRequestControl.IncludeAuthenticationData,
                                                   RunBeforeAndAfterActions = basicRequestControl.RunBeforeAndAfterActions
                                               };

                        var bodySource = basicRequestControl.RequestBodySource != null;
                        basicRequestData.BodySource = bodySource ? basicRequestControl.RequestBodySource : null;
                        basicRequestData.ContentType = bodySource ? basicRequestControl.ContentType : string.Empty;
                        basicRequestData.Body = bodySource ? basicRequestControl.RequestBody : string.Empty;
                        basicRequestData.UploadAsBase64 = bodySource && basicRequestControl.UploadAsBase64;
                        basicRequestData.BodyViewer = bodySource ? basicRequestControl.BodyViewer : (int)GlobalValues.BodyViewerTypeEnum.None;
                        // Links each saved request to the current project's item with the tab's
                        // ItemId, ignoring case. Tabs without such an item get null.
                        basicRequestData.CorrespodningProjectItem = AppData.CurrentProject?.ProjectItems.FirstOrDefault(x => x.Id.Equals(tabPage.ItemId, StringComparison.OrdinalIgnoreCase));
                        basicRequestDataList.Add(basicRequestData);
                    }
                }

                // The project is stamped with the current version before serialization. The chosen
                // folder becomes the default save folder, and the user can open the new file in a
                // separate window.
                var newProject = _basicRequestManager.PrepareProjectForSave(projectName, projectDescription, saveSecureData, _basicRequestManager.Project.Certificates, basicRequestDataList);
                newProject.Version = GlobalValues.CurrentProjectVersion;
                var projectSerializer = new ProjectSerializer { CurrentProject = newProject };
                projectSerializer.SerializeProject(destinationFileName, false);
                AppData.ApplicationSettings.SaveFolder = Path.GetDirectoryName(destinationFileName);
                if (MessageBox.Show(Messages.saveBasicAsProjectSuccessful, GlobalValues.applicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    AppProcedures.LaunchSeparateWindow(destinationFileName);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Toggles the items panel together with its splitter. The saved splitter distance is
        /// reapplied when the panel becomes visible.
        /// </summary>
        private void visibilityItemsPanelButton_ButtonClickEvent(object sender, EventArgs e)
        {
            try
            {
                basicRequestTabControl.BeginUpdate();
                _projectItemsPanelVisible = !_projectItemsPanelVisible;

                ChangeProjectItemListVisibility(_projectItemsPanelVisible);

                if (_projectItemsPanelVisible)
                {
                    SetVerticalSplitterDistance();
                }

                RefreshActions();
            }
            finally
            {
                basicRequestTabControl.EndUpdate();
            }
        }

        private void ChangeProjectItemListVisibility(bool visible)
        {
            projectItemsPanel.Visible = visible;
            basicRequestVerticalSplitter.Visible = visible;
        }

        /// <summary>
        /// The option items toggle project values directly, so their check marks are rebuilt from
        /// the project each time the menu opens.
        /// </summary>
        private void httpOptionsButton_DropDownOpened(object sender, EventArgs e)
        {
            if (_basicRequestManager.Project == null)
            {
                return;
            }

            followRedirectionResponsesMenuItem.Checked = _basicRequestManager.Project.AllowRedirect;
            createPersistentConnectionMenuItem.Checked = _basicRequestManager.Project.KeepAlive;
            automaticallyDecompressResponseDataMenuItem.Checked = _basicRequestManager.Project.AutomaticDecompression;

            foreach (var httpProtocolMenu in httpProtocolsMenuItem.DropDownItems.OfType<ToolStripMenuItem>())
            {
                var matchingProtocol = httpProtocolMenu.Tag != null && _basicRequestManager.Project.HttpProtocol.Equals(httpProtocolMenu.Tag.ToString(), StringComparison.OrdinalIgnoreCase);
                httpProtocolMenu.Checked = matchingProtocol;
            }

            // This must come after the loop, because the loop sets Checked to false on the
            // untagged force-exact item.
            forceExactProtocolVersionMenuItem.Checked = _basicRequestManager.Project.ExactHttpProtocolVersion;
        }

        /// <summary>
        /// Unlike the other options, this item flips its own check mark and copies it into the
        /// project.
        /// </summary>
        private void forceExactProtocolVersionMenuItem_Click(object sender, EventArgs e)
        {
            forceExactProtocolVersionMenuItem.Checked = !forceExactProtocolVersionMenuItem.Checked;
            _basicRequestManager.Project.ExactHttpProtocolVersion = forceExactProtocolVersionMenuItem.Checked;
        }

        private void followRedirectionResponsesMenuItem_Click(object sender, EventArgs e)
        {
            if (_basicRequestManager.Project == null)
            {
                return;
            }

            _basicRequestManager.Project.AllowRedirect = !_basicRequestManager.Project.AllowRedirect;
        }

        private void createPersistentConnectionMenuItem_Click(object sender, EventArgs e)
        {
            if (_basicRequestManager.Project == null)
            {
                return;
            }

            _basicRequestManager.Project.KeepAlive = !_basicRequestManager.Project.KeepAlive;
        }

        private void automaticallyDecompressResponseDataMenuItem_Click(object sender, EventArgs e)
        {
            if (_basicRequestManager.Project == null)
            {
                return;
            }

            _basicRequestManager.Project.AutomaticDecompression = !_basicRequestManager.Project.AutomaticDecompression;
        }

        /// <summary>
        /// Records the right panel's width while the splitter is dragged. For example, a 1138-wide
        /// panel with SplitX 846 stores 292.
        /// </summary>
        private void basicRequestVerticalSplitter_SplitterMoving(object sender, SplitterEventArgs e)
        {
            AppData.BasicRequestVerticalSplitterDistance = basicRequestPanel.Width - e.SplitX;
        }

        /// <summary>
        /// Inserts the chosen OAuth value into the focused field. When the code and both tokens are
        /// blank, the user is asked to obtain them, and Yes runs the obtain action without
        /// inserting anything. When any value is present, the requested one is inserted even if it
        /// is blank.
        /// </summary>
        private void InsertAuthenticationValue(GlobalValues.AuthenticationDataItemsEnum authenticationDataItem)
        {
            if (string.IsNullOrWhiteSpace(_basicRequestManager.Project.AuthorizationCode) &&
                string.IsNullOrWhiteSpace(_basicRequestManager.Project.AccessToken) &&
                string.IsNullOrWhiteSpace(_basicRequestManager.Project.RefreshToken))
            {
                if (MessageBox.Show(Messages.authorizationDataMissing, "HttpMaster", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }

                oauthButton.AuthorizationDataObtainAction(this, EventArgs.Empty);
            }
            else
            {
                var authenticationDataValue = string.Empty;

                switch (authenticationDataItem)
                {
                    case GlobalValues.AuthenticationDataItemsEnum.AuthorizationCode:
                        authenticationDataValue = _basicRequestManager.Project.AuthorizationCode;
                        break;

                    case GlobalValues.AuthenticationDataItemsEnum.AccessToken:
                        authenticationDataValue = _basicRequestManager.Project.AccessToken;
                        break;

                    case GlobalValues.AuthenticationDataItemsEnum.RefreshToken:
                        authenticationDataValue = _basicRequestManager.Project.RefreshToken;
                        break;
                }

                GetBasicRequestControl(GetSelectedTab().TabId).InsertDataInCurrentField(authenticationDataValue);
            }
        }

        #endregion event handlers

        private void BasicRequestTabControl_ManageTabOptions(object sender, EventArgs e)
        {
            AppProcedures.OpenOptions(1);
        }

        private void projectItemListToolsControl_OpenItem(object sender, string globalUrl)
        {
            OpenProjectRequestItem(globalUrl);
        }

        private void projectItemListToolsControl_SearchItem(object sender, EventArgs e)
        {
            ShowFindItemsForm(projectItemsTreeView, GlobalValues.FindRequestItemSource.ProjectItems);
        }

        /// <summary>
        /// Opens the selected tree item in a new, selected tab. The node's Tag is the group id, so
        /// opening the same item again produces a suffixed name. globalUrl, when given, is passed
        /// into the execution data built for the tab. Project names are included in the tab name
        /// unless this is an Execution window.
        /// </summary>
        private void OpenProjectRequestItem(string globalUrl = null)
        {
            if (projectItemsTreeView.SelectedNode?.Tag == null)
            {
                return;
            }

            var projectItem = GetSelectedProjectItem();
            if (projectItem == null)
            {
                return;
            }

            var treeNode = projectItemsTreeView.SelectedNode;
            var includeProjectNamesInName = WindowOpenType != GlobalValues.OpenBasicRequestTypeEnum.Execution;
            var executionData = AppProcedures.CreateExecutionDataForBasicRequest(0, projectItem, _basicRequestManager.Project, globalUrl, includeProjectNamesInName);
            var basicRequestData = AppProcedures.CreateBasicRequestDataFromExecutionData(executionData, false, treeNode.Text);
            CreateNewBasicRequest(GlobalValues.CreateBasicRequestTabTypeEnum.Opened, basicRequestData, true, treeNode.Tag.ToString());

            projectItemsTreeView.Focus();
        }

        /// <summary>
        /// Assumes a selected node with a Tag. Callers check this before calling, and the result is
        /// null when no project item has that id.
        /// </summary>
        private ProjectItem GetSelectedProjectItem()
        {
            var selectedItemId = projectItemsTreeView.SelectedNode.Tag.ToString();
            return GetProjectItem(selectedItemId);
        }

        private ProjectItem GetProjectItem(string itemId)
        {
            return AppData.CurrentProject.ProjectItems.FirstOrDefault(x => string.Compare(x.Id, itemId, StringComparison.OrdinalIgnoreCase) == 0);
        }

        /// <summary>
        /// Imports an OpenAPI/Swagger specification in basic-request mode. Tabs are created only
        /// when the dialog returns OK with a created project.
        /// </summary>
        private void swaggerButton_ButtonClickEvent(object sender, EventArgs e)
        {
            using var importSwaggerForm = new ImportSwaggerForm();
            importSwaggerForm.HeaderTitle = TextManager.GetFormHeaderTitle("ImportSwaggerFormBasic");
            importSwaggerForm.Text = FormStrings.importSwaggerFormBasicText;
            importSwaggerForm.SwaggerProjectAction = GlobalValues.SwaggerProjectActionEnum.BasicRequest;
            importSwaggerForm.RequestEncoding = AppData.ApplicationSettings.DefaultEncoding;
            if (importSwaggerForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            PrepareSwaggerTabs(importSwaggerForm.CreatedProject);
        }

        /// <summary>
        /// Opens one tab per imported item, with authentication turned on. Each name is made unique
        /// against the texts of the existing tabs, including tabs created earlier in this loop. The
        /// ??= keeps the first created index, so that tab is the one selected at the end.
        /// </summary>
        public void PrepareSwaggerTabs(Project swaggerProject)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                basicRequestTabControl.BeginUpdate();
                var project = swaggerProject;
                int? lastTabIndex = null;
                foreach (var item in project.ProjectItems)
                {
                    var executionData = AppProcedures.CreateExecutionDataForBasicRequest(0, item, project, project.Url, true);
                    executionData.RequestData.UseAuthentication = true;

                    var itemDefaultValue = OtherUtils.GetNewDefaultValue(item.Name, _basicRequestControls.Select(x => x.Value.TabText).ToList());

                    var basicRequestData = AppProcedures.CreateBasicRequestDataFromExecutionData(executionData, false, itemDefaultValue);
                    var createdTabIndex = CreateNewBasicRequest(GlobalValues.CreateBasicRequestTabTypeEnum.Swagger, basicRequestData, false, item.Id);
                    lastTabIndex = lastTabIndex ?? createdTabIndex;
                }

                if (lastTabIndex.HasValue)
                {
                    basicRequestTabControl.SelectedIndex = lastTabIndex.Value;
                }
            }
            finally
            {
                basicRequestTabControl.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Without an index, the last tab is selected, which is where non-cloned tabs are added.
        /// </summary>
        private void SelectNewTab(int? tabIndex = null)
        {
            basicRequestTabControl.SelectedIndex = tabIndex ?? basicRequestTabControl.TabPages.Count - 1;
        }

        /// <summary>
        /// A newly added global URL goes to the top of the context menu, above the entries composed
        /// earlier.
        /// </summary>
        private void projectItemListToolsControl_UrlAdded(object sender, string addedUrl)
        {
            itemListContextMenu.Items.Insert(0, CreateSingleItemListContextMenu(addedUrl));
        }

        /// <summary>
        /// Rebuilds the tree's context menu with one "open with this global URL" entry per URL in
        /// the tools control's list.
        /// </summary>
        private void ComposeItemListContextMenu()
        {
            itemListContextMenu.Items.Clear();

            foreach (var globalUrl in projectItemListToolsControl.GlobalUrlList)
            {
                itemListContextMenu.Items.Add(CreateSingleItemListContextMenu(globalUrl));
            }
        }

        /// <summary>
        /// Each entry opens the selected tree item with the entry's URL taken from its Tag.
        /// </summary>
        private AppToolStripMenuItem CreateSingleItemListContextMenu(string globalUrl)
        {
            var itemListContextMenu = new AppToolStripMenuItem
                                      {
                                          Text = AppProcedures.ComposeGlobalProjectDataMenuText(globalUrl),
                                          Tag = globalUrl,
                                          Image = Images.Icons.GetImageFromResourceIcon("openAsBasicUrl")
                                      };
            itemListContextMenu.MenuClickEvent += (sender, _) =>
                                                  {
                                                      var menu = (AppToolStripMenuItem)sender;
                                                      OpenProjectRequestItem(menu.Tag.ToString());
                                                  };
            return itemListContextMenu;
        }

        /// <summary>
        /// Right-clicking a node selects it, so the context menu and the open actions apply to the
        /// node that was clicked.
        /// </summary>
        private void projectItemsTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            projectItemsTreeView.SelectedNode = e.Node;
        }

        private void projectItemsTreeView_DoubleClick(object sender, EventArgs e)
        {
            OpenProjectRequestItem();
        }

        /// <summary>
        /// Open is enabled for nodes whose Tag matches a project item. Open-with and the URL
        /// context menu also need the item's UrlOption not to be "absolute", compared ignoring
        /// case.
        /// </summary>
        private void projectItemsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var isNonGroupNode = projectItemsTreeView.SelectedNode?.Tag != null;
            var itemEnabled = isNonGroupNode;
            if (itemEnabled)
            {
                var projectItem = GetSelectedProjectItem();
                isNonGroupNode = projectItem != null;
                itemEnabled = isNonGroupNode && string.Compare(projectItem.UrlOption, "absolute", StringComparison.OrdinalIgnoreCase) != 0;
            }

            projectItemListToolsControl.OpenItemEnabled = isNonGroupNode;
            projectItemListToolsControl.OpenItemWithEnabled = itemEnabled;
            projectItemsTreeView.ContextMenuStrip = itemEnabled ? itemListContextMenu : null;
        }

        /// <summary>
        /// Enter opens the item, and the key press is suppressed so the tree view does not handle
        /// it as well.
        /// </summary>
        private void projectItemsTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                OpenProjectRequestItem();
                e.SuppressKeyPress = true;
            }
        }

        private AppTabPage GetSelectedTab()
        {
            return (AppTabPage)basicRequestTabControl.SelectedTab;
        }

        private AppTabPage GetExecutingTab()
        {
            return GetTabById(basicRequestTabControl, _executingTabId);
        }

        /// <summary>
        /// Rejects names of other tabs and, in project-bound windows, project item names. The item
        /// whose id equals the tab's group id is exempt unless another tab already uses that name.
        /// Example: items "Login" and "Users", and a tab opened from "Users": only "Login" and
        /// other tab names are rejected, so "Users" stays allowed.
        /// </summary>
        private void renameTabButton_ButtonClickEvent(object sender, EventArgs e)
        {
            var selectedTab = GetSelectedTab();
            var invalidNames = basicRequestTabControl.TabPages
                                                     .Cast<AppTabPage>()
                                                     .Where(tab => tab != selectedTab)
                                                     .Select(tab => tab.FullTabText)
                                                     .ToList();

            if (WindowOpenType != GlobalValues.OpenBasicRequestTypeEnum.Plain)
            {
                if (AppData.CurrentProject?.ProjectItems != null)
                {
                    // These are list of all request item names in the project
                    var currentProjectItems = AppData.CurrentProject.ProjectItems.Select(item => item.Name).ToList();

                    // This is the project item (request group id and name), corresponding to the basic request being currently renamed
                    var selectedTabGroupId = selectedTab.TabGroupId;
                    var tabGroupItem = AppData.CurrentProject.ProjectItems.FirstOrDefault(i => i.Id == selectedTabGroupId);

                    // If the project item currently being renamed is a request item (not request group), it can be renamed to the value already present in
                    // invalid names, because it's the corresponding request item being renamed (the request item itself is not included in list of invalid names)
                    if (tabGroupItem != null)
                    {
                        // This is the request item name (also it's being included in the list of invalid names by default), so rename should be allowed
                        var tabGroupItemName = tabGroupItem.Name;
                        if (!invalidNames.Contains(tabGroupItemName, StringComparer.CurrentCultureIgnoreCase))
                        {
                            // This is not the basic request item that is currently being renamed, so rename should not be allowed
                            currentProjectItems.Remove(tabGroupItemName);
                        }
                    }

                    invalidNames.AddRange(currentProjectItems);
                }
            }

            using var renameForm = new RenameForm();
            renameForm.HeaderTitle = TextManager.GetFormHeaderTitle(renameForm.Name);
            renameForm.ItemName = selectedTab.FullTabText;
            renameForm.InvalidNames = invalidNames;
            renameForm.FillData();
            if (renameForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The go-to menu item is renamed as well, using the same 50-character shortening as
            // when the tab was added.
            RenameTab(renameForm.ItemName);
            var menuText = PrepareGotoTabMenuText(selectedTab.FullTabText);
            var gotoTabMenu = GetCorrespondingGotoTabMenu(selectedTab.TabId);
            gotoTabMenu.Text = menuText;
        }

        #region url builder

        /// <summary>
        /// Turns execution on or off for the selected tab, refreshes the toolbar, and tells an open
        /// URL builder whether its execute button applies.
        /// </summary>
        private void enableForExecutionMenu_MenuClickEvent(object sender, EventArgs e)
        {
            var basicRequestControl = GetBasicRequestControl(GetSelectedTab().TabId);
            basicRequestControl.IsExecutionDisabled = !basicRequestControl.IsExecutionDisabled;
            RefreshActions();
            _urlBuildForm?.HandleExecuteButton(!basicRequestControl.IsExecutionDisabled);
        }

        private void openUrlBuilderButton_ButtonClickEvent(object sender, EventArgs e)
        {
            buildUrlButton_ButtonClickEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// A second open request refreshes the existing builder instead of creating another one. A
        /// new builder is owned by this form and shown modeless. Its close handler unsubscribes,
        /// removes ownership and resets the field to null.
        /// </summary>
        private void buildUrlButton_ButtonClickEvent(object sender, EventArgs e)
        {
            if (_urlBuildForm != null)
            {
                FillUrlBuildData();
                return;
            }

            _urlBuildForm = new UrlBuildForm();
            _urlBuildForm.HeaderTitle = TextManager.GetFormHeaderTitle(_urlBuildForm.Name);
            _urlBuildForm.NotifyExecutionStartStop(_executionInProgress);
            FillUrlBuildData();
            AddOwnedForm(_urlBuildForm);
            _urlBuildForm.FormClosed += (closeSender, closeArguments) =>
                                        {
                                            if (!_urlBuildForm.Disposing)
                                            {
                                                _urlBuildForm.Dispose();
                                            }

                                            _urlBuildForm.DataChanged -= PrepareNewExecutionUrl;
                                            _urlBuildForm.Executed -= ExecuteFromUrlBuildWindow;
                                            _urlBuildForm.Reloaded -= (reloadSender, reloadArguments) => { FillUrlBuildData(); };
                                            RemoveOwnedForm(_urlBuildForm);
                                            _urlBuildForm = null;
                                        };

            _urlBuildForm.DataChanged += PrepareNewExecutionUrl;
            _urlBuildForm.Executed += ExecuteFromUrlBuildWindow;
            _urlBuildForm.Reloaded += (reloadSender, reloadArguments) => { FillUrlBuildData(); };
            _urlBuildForm.Show();
        }

        /// <summary>
        /// Execute requests from the builder are ignored while a run is in progress.
        /// </summary>
        private void ExecuteFromUrlBuildWindow(object sender, EventArgs e)
        {
            if (!_executionInProgress)
            {
                executeButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Requires an open builder. It reloads the builder from the selected tab and enables its
        /// execute button only when the tab is enabled and nothing is running.
        /// </summary>
        private void FillUrlBuildData()
        {
            ParseExistingExecutionUrl();
            var currentControl = GetBasicRequestControl(GetSelectedTab().TabId);
            _urlBuildForm.FillData(!currentControl.IsExecutionDisabled && !_executionInProgress);
        }

        /// <summary>
        /// Splits the selected tab's URL into parts for the builder, using port 80 when the URL
        /// cannot be parsed. Stored parameters are all excluded first, and then those in the URL's
        /// query are included by exact name and value match. Example: stored a=1 and b=2 with a URL
        /// query a=1&amp;c=3 gives a included, b excluded, and c added.
        /// </summary>
        private void ParseExistingExecutionUrl()
        {
            var basicRequestControl = GetBasicRequestControl(GetSelectedTab().TabId);

            var tabName = basicRequestControl.TabText;
            var url = UrlUtils.PrependUrlScheme(basicRequestControl.Url);

            var parseUrlResults = UrlUtils.ParseUrl(url);

            var urlQueryStringParameters = UrlUtils.GetQueryStringParameters(url);

            string scheme = null;
            string host = null;
            var port = 80;
            string path = null;

            // When the tab already has a list, it is changed in place; otherwise a new list is
            // used and handed to the builder.
            var parameters = basicRequestControl.QueryStringParameters ?? new List<ParameterItem>();

            if (parseUrlResults != null)
            {
                scheme = parseUrlResults.Item1;
                host = parseUrlResults.Item2;
                port = parseUrlResults.Item3;
                path = parseUrlResults.Item4;
            }

            foreach (var parameterItem in parameters)
            {
                parameterItem.IsIncluded = false;
            }

            foreach (var urlQueryStringParameterTuple in urlQueryStringParameters)
            {
                var urlParameterName = urlQueryStringParameterTuple.Item1;
                var urlParameterValue = urlQueryStringParameterTuple.Item2;

                var existingMatchingParameterItem = parameters.FirstOrDefault(x => string.Compare(x.Name, urlParameterName, StringComparison.CurrentCulture) == 0 && string.Compare(x.Value, urlParameterValue, StringComparison.CurrentCulture) == 0);

                if (existingMatchingParameterItem == null)
                {
                    parameters.Add(new ParameterItem { IsIncluded = true, Name = urlQueryStringParameterTuple.Item1, Value = urlQueryStringParameterTuple.Item2 });
                }
                else
                {
                    existingMatchingParameterItem.IsIncluded = true;
                }
            }

            _urlBuildForm.TabName = tabName;
            _urlBuildForm.Scheme = scheme;
            _urlBuildForm.Host = host;
            _urlBuildForm.Port = port;
            _urlBuildForm.Path = path;
            _urlBuildForm.Parameters = parameters;
            _urlBuildForm.Encoding = basicRequestControl.RequestEncoding;
        }

        /// <summary>
        /// Rebuilds the tab URL from the builder fields whenever builder data changes, and ignores
        /// data the builder reports as invalid. Only included parameters go into the query string,
        /// but the full list, including excluded entries, is stored back on the tab.
        /// </summary>
        private void PrepareNewExecutionUrl(object sender, EventArgs arguments)
        {
            _urlBuildForm.PrepareDataForUrl();
            if (!_urlBuildForm.IsDataValid())
            {
                return;
            }

            var newScheme = _urlBuildForm.Scheme;
            var newHost = _urlBuildForm.Host;
            var newPort = _urlBuildForm.Port;
            var newPath = _urlBuildForm.Path;
            var newParameters = _urlBuildForm.Parameters;

            var url = UrlUtils.CreateUrl(newScheme, newHost, newPort, newPath);

            var queryString = UrlUtils.CreateQueryString(newParameters.Where(x => x.IsIncluded).Select(x => new Tuple<string, string>(x.Name, x.Value)).ToList());

            var basicRequestControl = GetBasicRequestControl(GetSelectedTab().TabId);
            // A blank query string leaves the bare URL without a query part.
            basicRequestControl.Url = string.IsNullOrWhiteSpace(queryString) ? url : UrlUtils.AppendQueryString(url, queryString);
            basicRequestControl.QueryStringParameters = newParameters;
            basicRequestControl.FinalizeUi(true);
        }

        #endregion url builder

        /// <summary>
        /// Returns the ids of open tab groups, leaving out the fixed group shared by blank and
        /// sample tabs.
        /// </summary>
        private List<string> GetOpenedRequestItemIds()
        {
            return _tabGroups == null || !_tabGroups.Any() ? new List<string>() : _tabGroups.Select(x => x.Id).Where(x => !"FF15DE6E-5287-4564-8809-3DF77504152D".Equals(x, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        private void openHtmlFormPostTab_MenuClickEvent(object sender, EventArgs e)
        {
            CreateSampleTab(GlobalValues.RequestBodyTypeEnum.FormUrlEncoded);
        }

        private void openMultipartPostTab_MenuClickEvent(object sender, EventArgs e)
        {
            CreateSampleTab(GlobalValues.RequestBodyTypeEnum.FormMultiPart);
        }

        private void openJsonUploadTab_MenuClickEvent(object sender, EventArgs e)
        {
            CreateSampleTab(GlobalValues.RequestBodyTypeEnum.Json);
        }

        private void openXmlUploadTab_MenuClickEvent(object sender, EventArgs e)
        {
            CreateSampleTab(GlobalValues.RequestBodyTypeEnum.Xml);
        }

        private void openSimpleGetTab_MenuClickEvent(object sender, EventArgs e)
        {
            CreateSampleTab(GlobalValues.RequestBodyTypeEnum.NoBody);
        }

        /// <summary>
        /// Saves execution data of the chosen executed tabs to a file. Each item's Id is the tab's
        /// inner folder and its status comes from the stored success flag. A primary file with a
        /// new GUID name is written into the first chosen item's folder before SaveExecution
        /// packages it. I/O errors are reported in a message box; other exceptions are not caught
        /// here.
        /// </summary>
        private void saveAsHmexButton_ButtonClickEvent(object sender, EventArgs e)
        {
            using var saveBasicResultsForm = new SaveBasicRequestForm();
            saveBasicResultsForm.Text = FormStrings.saveExecutionData;
            saveBasicResultsForm.HeaderTitle = TextManager.GetFormHeaderTitle("SaveBasicAsExecutionForm");
            saveBasicResultsForm.SaveBasicRequestType = GlobalValues.SaveBasicRequestType.AsExecution;
            var basicRequestItems = PrepareExecutedBasicRequestItems(null);
            saveBasicResultsForm.BasicRequestItems = basicRequestItems;
            saveBasicResultsForm.FillData();
            if (saveBasicResultsForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                var executedItems = new List<ExecutingItem>();
                foreach (var tabPage in basicRequestTabControl.TabPages.Cast<AppTabPage>())
                {
                    if (saveBasicResultsForm.SelectedItems.ContainsKey(tabPage.TabId))
                    {
                        var executionDataControl = GetBasicRequestControl(tabPage.TabId).ExecutionDataControl;
                        executedItems.Add(new ExecutingItem
                                          {
                                              Id = executionDataControl.InnerExecutionFolder,
                                              Name = saveBasicResultsForm.SelectedItems[tabPage.TabId],
                                              ExecutionCount = 1,
                                              CurrentExecutionCount = 1,
                                              ExecutionStatus = executionDataControl.ExecutionData.Successful ? GlobalValues.ExecutionStatusEnum.RequestSuccess : GlobalValues.ExecutionStatusEnum.RequestFailure,
                                              ExecutionFolder = executionDataControl.OuterExecutionFolder,
                                              MostRecentError = executionDataControl.ExecutionData.ErrorMessage
                                          });
                    }
                }

                _executionManager.ExecutedItems = executedItems;
                var newGuid = Guid.NewGuid().ToString();
                var dataFolder = executedItems[0].ExecutionFolder;
                var primaryFileName = newGuid + ".hmprimary";
                var primaryFile = Path.Combine(dataFolder, primaryFileName);
                _executionManager.WritePrimaryExecutionFile(primaryFile);
                _executionManager.HmexFile = saveBasicResultsForm.FileLocation;
                _executionManager.SaveExecution();
                FinalizeHmexSave(saveBasicResultsForm.FileLocation);
            }
            catch (IOException ioe)
            {
                MessageBox.Show(string.Format(Messages.storeError, ExceptionUtils.CombineExceptionMessage(ioe)), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Lists executed tabs except the one given. A tab counts only if it has a non-blank outer
        /// execution folder, which executeButton_Click sets after a successful run.
        /// </summary>
        private List<(string tabId, string itemName)> PrepareExecutedBasicRequestItems(string tabIdToIgnore)
        {
            var executedTabs = PrepareExecutedTabs(basicRequestTabControl, tabIdToIgnore);
            var executedBasicRequestItems = new List<(string tabId, string itemName)>();
            foreach (var tab in executedTabs)
            {
                var isSelectedTabExecuted = !string.IsNullOrWhiteSpace(GetBasicRequestControl(tab.TabId).ExecutionDataControl.OuterExecutionFolder);
                if (isSelectedTabExecuted)
                {
                    executedBasicRequestItems.Add((tab.TabId, tab.FullTabText));
                }
            }

            return executedBasicRequestItems;
        }

        /// <summary>
        /// The report offers every tab with stored execution data, all preselected.
        /// </summary>
        private void reportButton_ButtonClickEvent(object sender, EventArgs e)
        {
            var requestItems = new List<ExportRequestItem>();
            foreach (var tabPage in basicRequestTabControl.TabPages.Cast<AppTabPage>())
            {
                var executionDataControl = GetBasicRequestControl(tabPage.TabId).ExecutionDataControl;
                if (!string.IsNullOrWhiteSpace(executionDataControl.OuterExecutionFolder))
                {
                    requestItems.Add(new ExportRequestItem { Id = executionDataControl.InnerExecutionFolder, Name = tabPage.FullTabText, Selected = true, ExecutionFolder = executionDataControl.OuterExecutionFolder });
                }
            }

            using var exportForm = new ExportForm();
            exportForm.HeaderTitle = TextManager.GetFormHeaderTitle(exportForm.Name);
            exportForm.ReportType = GlobalValues.ReportType.CurrentExecution;
            exportForm.RequestItems = requestItems;
            exportForm.FillData();
            exportForm.ShowDialog();
        }

        /// <summary>
        /// Searches only the root nodes for the group id, ignoring case. First throws when no root
        /// node matches.
        /// </summary>
        private void projectItemListToolsControl_GroupSelected(object sender, string selectedGroupId)
        {
            var projectGroupNode = projectItemsTreeView.Nodes
                                                       .Cast<ThemedTreeNode>()
                                                       .Where(n => n.Tag != null)
                                                       .First(n => string.Compare(n.Tag.ToString(), selectedGroupId, StringComparison.OrdinalIgnoreCase) == 0);

            projectItemsTreeView.SelectedNode = projectGroupNode;
        }

        /// <summary>
        /// After expanding or collapsing, the first root node is selected and scrolled into view,
        /// so the tree must have at least one node.
        /// </summary>
        private void projectItemListToolsControl_ExpandCollapseAll(object sender, bool expand)
        {
            try
            {
                projectItemsTreeView.BeginUpdate();
                if (expand)
                {
                    projectItemsTreeView.ExpandAll();
                }
                else
                {
                    projectItemsTreeView.CollapseAll();
                }

                projectItemsTreeView.SelectedNode = projectItemsTreeView.Nodes[0];
                projectItemsTreeView.SelectedNode.EnsureVisible();
            }
            finally
            {
                projectItemsTreeView.EndUpdate();
            }
        }

        /// <summary>
        /// Flips the tab's include-authentication flag and mirrors it on the menu at once, without
        /// a full refresh.
        /// </summary>
        private void includeAuthenticationDataMenu_MenuClickEvent(object sender, EventArgs e)
        {
            var basicRequestControl = GetBasicRequestControl(GetSelectedTab().TabId);
            basicRequestControl.IncludeAuthenticationData = !basicRequestControl.IncludeAuthenticationData;
            includeAuthenticationDataMenu.Checked = basicRequestControl.IncludeAuthenticationData;
        }

        /// <summary>
        /// Creates the five sample tabs in turn, each one selected as it is created, so the last
        /// one ends up selected.
        /// </summary>
        private void openAllSampleTabs_MenuClickEvent(object sender, EventArgs e)
        {
            CreateSampleTab(GlobalValues.RequestBodyTypeEnum.NoBody);
            CreateSampleTab(GlobalValues.RequestBodyTypeEnum.FormUrlEncoded);
            CreateSampleTab(GlobalValues.RequestBodyTypeEnum.FormMultiPart);
            CreateSampleTab(GlobalValues.RequestBodyTypeEnum.Json);
            CreateSampleTab(GlobalValues.RequestBodyTypeEnum.Xml);
        }

        /// <summary>
        /// Flips the tab's before/after-actions flag and updates the menu check mark.
        /// </summary>
        private void runBeforeAndAfterActionsMenu_MenuClickEvent(object sender, EventArgs e)
        {
            var basicRequestControl = GetBasicRequestControl(GetSelectedTab().TabId);
            basicRequestControl.RunBeforeAndAfterActions = !basicRequestControl.RunBeforeAndAfterActions;
            runBeforeAndAfterActionsMenu.Checked = basicRequestControl.RunBeforeAndAfterActions;
        }

        /// <summary>
        /// Adds a go-to menu item for every new tab page at the tab's own position, so the menu
        /// follows tab order. If the page is not found, the index stays 0.
        /// </summary>
        private void basicRequestTabControl_ControlAdded(object sender, ControlEventArgs e)
        {
            var addedTab = (AppTabPage)e.Control;
            var menuText = PrepareGotoTabMenuText(addedTab.FullTabText);
            var gotoTabMenu = new AppToolStripMenuItem { Text = menuText, Tag = addedTab.TabId, Checked = basicRequestTabControl.SelectedTab == addedTab };
            gotoTabMenu.MenuClickEvent += (_, _) =>
                                          {
                                              basicRequestTabControl.SelectedTab = addedTab;
                                          };
            var tabIndex = 0;
            for (var i = 0; i < basicRequestTabControl.TabPages.Count; i++)
            {
                if (basicRequestTabControl.TabPages[i] == addedTab)
                {
                    tabIndex = i;
                }
            }

            gotoTabButton.DropDownItems.Insert(tabIndex, gotoTabMenu);
        }

        /// <summary>
        /// Removes the go-to menu item for the removed tab when one exists.
        /// </summary>
        private void basicRequestTabControl_ControlRemoved(object sender, ControlEventArgs e)
        {
            var removedTab = (AppTabPage)e.Control;
            var gotoTabMenu = GetCorrespondingGotoTabMenu(removedTab.TabId);
            if (gotoTabMenu != null)
            {
                gotoTabButton.DropDownItems.Remove(gotoTabMenu);
            }
        }
        
        /// <summary>
        /// Shortens long names. For example, a 60-character name becomes its first 50 characters
        /// plus " ...".
        /// </summary>
        private string PrepareGotoTabMenuText(string tabText)
        {
            if (tabText.Length > 50)
            {
                tabText = tabText.Substring(0, 50) + " ...";
            }

            return tabText;
        }

        /// <summary>
        /// Returns null when no go-to item carries the tab id.
        /// </summary>
        private ToolStripMenuItem GetCorrespondingGotoTabMenu(string tabId)
        {
            return gotoTabButton.DropDownItems.Cast<ToolStripMenuItem>().FirstOrDefault(x => x.Tag.ToString().Equals(tabId, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Fills the description from the selected tree item. Nothing is set when no project item
        /// matches.
        /// </summary>
        private void projectItemListToolsControl_ShowDescription(object sender, ItemDescriptionEventArgs e)
        {
            var selectedProjectItem = GetSelectedProjectItem();
            if (selectedProjectItem == null)
            {
                return;
            }

            e.Description = selectedProjectItem.Description;
        }

        /// <summary>
        /// Rebuilds the compare menu each time it opens, listing the other executed tabs.
        /// </summary>
        private void compareButton_DropDownOpening(object sender, EventArgs e)
        {
            var selectedTabId = GetSelectedTab().TabId;
            var menus = PrepareCompareMenus(selectedTabId);
            compareButton.FillMenus(menus);
        }

        /// <summary>
        /// Compare menus for the tab's context menu are supplied only while the compare button is
        /// enabled, which depends on the selected tab having been executed.
        /// </summary>
        private void basicRequestTabControl_CompareTab(object sender, TabCompareEventArgs e)
        {
            if (compareButton.Enabled)
            {
                var menus = PrepareCompareMenus(e.TabId);
                e.Menus = menus;
            }
        }

        /// <summary>
        /// Builds one menu entry per other executed tab. A click compares the captured tab's
        /// execution data with the clicked tab's data and does nothing when either is null. The
        /// left-hand title is taken from whichever tab is selected at click time.
        /// </summary>
        private List<AppToolStripMenuItem> PrepareCompareMenus(string selectedTabId)
        {
            var menus = new List<AppToolStripMenuItem>();
            var basicRequestItems = PrepareExecutedBasicRequestItems(selectedTabId);
            if (basicRequestItems.Any())
            {
                foreach (var basicRequestItem in basicRequestItems)
                {
                    var compareMenu = new AppToolStripMenuItem { Text = basicRequestItem.itemName, Tag = basicRequestItem.tabId, Image = Images.Icons.GetImageFromResourceIcon("compare") };
                    compareMenu.MenuClickEvent += (sender, _) =>
                                                  {
                                                      var selectedTab = GetSelectedTab();
                                                      var selectedExecutionData = GetBasicRequestControl(selectedTabId).ExecutionDataControl.ExecutionData;
                                                      var menu = (AppToolStripMenuItem)sender;
                                                      var compareTabId = menu.Tag.ToString();
                                                      var compareTab = GetTabById(basicRequestTabControl, compareTabId);
                                                      var compareExecutionData = GetBasicRequestControl(compareTabId).ExecutionDataControl.ExecutionData;
                                                      if (selectedExecutionData == null || compareExecutionData == null)
                                                      {
                                                          return;
                                                      }

                                                      OpenCompareForm(selectedTab.FullTabText, selectedExecutionData, compareTab.FullTabText, compareExecutionData);
                                                  };
                    menus.Add(compareMenu);
                }
            }

            return menus;
        }

        #endregion other private methods

        #region designer

        /// <summary>
        /// Disposes the component container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree, toolbar order and event hookups, and resizes the panels
        /// inherited from the base form. Several values set here, such as images, the tab ItemSize
        /// and IsBasicRequest, are replaced in the constructor afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(BasicRequestForm));
            basicRequestTabControl = new AppTabControl();
            executeToolStrip = new ThemedToolStrip();
            executeButton = new AppToolStripButton();
            stopExecuteButton = new AppToolStripButton();
            proxyButton = new ManageProxyDropDownButton();
            openUrlBuilderButton = new AppToolStripButton();
            curlButton = new CurlButton();
            copyCorrespondingCurlCommandToClipboardSplitMenu = new AppToolStripMenuItem();
            manageCurlOptionsSplitMenu = new AppToolStripMenuItem();
            tabsSeparator = new ToolStripSeparator();
            newTabButton = new AppToolStripSplitButton();
            openSimpleGetTab = new AppToolStripMenuItem();
            openHtmlFormPostTab = new AppToolStripMenuItem();
            openMultipartPostTab = new AppToolStripMenuItem();
            openJsonUploadTab = new AppToolStripMenuItem();
            openXmlUploadTab = new AppToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            openAllSampleTabs = new AppToolStripMenuItem();
            cloneTabButton = new AppToolStripButton();
            gotoTabButton = new ToolStripDropDownButton();
            renameTabButton = new AppToolStripButton();
            swaggerButton = new AppToolStripButton();
            httpOptionsButton = new ToolStripDropDownButton();
            followRedirectionResponsesMenuItem = new ToolStripMenuItem();
            createPersistentConnectionMenuItem = new ToolStripMenuItem();
            automaticallyDecompressResponseDataMenuItem = new ToolStripMenuItem();
            httpProtocolsMenuItem = new ToolStripMenuItem();
            forceExactProtocolVersionMenuItem = new ToolStripMenuItem();
            timeoutButton = new AppToolStripButton();
            tabRequestOptionsButton = new ToolStripDropDownButton();
            requestEncodingMenu = new AppToolStripMenuItem();
            authenticationSeparator = new ToolStripSeparator();
            authenticationButton = new ManageAuthenticationSimpleButton();
            oauthButton = new ManageOauthButton();
            parametersSeparator = new ToolStripSeparator();
            manageParametersButton = new ManageParametersButton();
            insertParameterValueButton = new ToolStripDropDownButton();
            insertHeaderValueButton = new ToolStripDropDownButton();
            insertGlobalValueButton = new ToolStripDropDownButton();
            saveAsProjectSeparator = new ToolStripSeparator();
            saveAsProjectButton = new AppToolStripButton();
            saveAsHmexButton = new AppToolStripButton();
            saveAsHmexSeparator = new ToolStripSeparator();
            paneVisibilitySeparator = new ToolStripSeparator();
            visibilityUpperButton = new AppToolStripButton();
            visibilityLowerButton = new AppToolStripButton();
            visibilityItemsPanelButton = new AppToolStripButton();
            basicRequestPanel = new ThemedPanel();
            basicRequestVerticalSplitter = new Splitter();
            projectItemsPanel = new ThemedPanel();
            projectItemsTreeView = new AppTreeView();
            projectItemsTitlePanel = new ThemedPanel();
            projectItemListToolsControl = new ProjectItemListToolsControl();
            itemListContextMenu = new ThemedContextMenuStrip(components);
            executionStatusBar = new ThemedStatusStrip();
            statusBarExecutionLabel = new ToolStripStatusLabel();
            statusBarElapsedTimeLabel = new ToolStripStatusLabel();
            clientSideCertificatesMenu = new AppToolStripMenuItem();
            includeAuthenticationDataMenu = new AppToolStripMenuItem();
            runBeforeAndAfterActionsMenu = new AppToolStripMenuItem();
            enableForExecutionMenu = new AppToolStripMenuItem();
            reportButton = new AppToolStripButton();
            compareButton = new CompareDropDownButton();
            topPanel.SuspendLayout();
            bottomPanel2.SuspendLayout();
            middlePanel.SuspendLayout();
            controlGroupBox.SuspendLayout();
            executeToolStrip.SuspendLayout();
            basicRequestPanel.SuspendLayout();
            projectItemsPanel.SuspendLayout();
            projectItemsTitlePanel.SuspendLayout();
            executionStatusBar.SuspendLayout();
            SuspendLayout();
            // 
            // _executionTimer
            // 
            _executionTimer.Enabled = false;
            // 
            // okButton
            // 
            okButton.Location = new System.Drawing.Point(1014, 0);
            okButton.Text = "";
            // 
            // cancelButton
            // 
            cancelButton.Location = new System.Drawing.Point(1049, 0);
            cancelButton.Size = new System.Drawing.Size(87, 29);
            // 
            // headerLabel
            // 
            headerLabel.Padding = new Padding(8, 0, 8, 0);
            headerLabel.Size = new System.Drawing.Size(1148, 40);
            // 
            // topPanel
            // 
            topPanel.Size = new System.Drawing.Size(1148, 40);
            // 
            // bottomPanel2
            // 
            bottomPanel2.Location = new System.Drawing.Point(0, 708);
            bottomPanel2.Size = new System.Drawing.Size(1148, 29);
            // 
            // middlePanel
            // 
            middlePanel.Size = new System.Drawing.Size(1148, 656);
            // 
            // controlGroupBox
            // 
            controlGroupBox.Controls.Add(basicRequestPanel);
            controlGroupBox.Controls.Add(executeToolStrip);
            controlGroupBox.Controls.Add(executionStatusBar);
            controlGroupBox.Size = new System.Drawing.Size(1148, 656);
            // 
            // bottomPanel1
            // 
            bottomPanel1.Location = new System.Drawing.Point(0, 696);
            bottomPanel1.Size = new System.Drawing.Size(1148, 12);
            // 
            // bottomPanel3
            // 
            bottomPanel3.Location = new System.Drawing.Point(0, 737);
            bottomPanel3.Size = new System.Drawing.Size(1148, 12);
            // 
            // buttonPanel2
            // 
            buttonPanel2.Location = new System.Drawing.Point(1043, 0);
            // 
            // buttonPanel1
            // 
            buttonPanel1.Location = new System.Drawing.Point(1136, 0);
            // 
            // helpButton
            // 
            helpButton.Visible = true;
            // 
            // basicRequestTabControl
            // 
            basicRequestTabControl.Dock = DockStyle.Fill;
            basicRequestTabControl.EnableItemReorder = true;
            basicRequestTabControl.HideCloseAllMenu = true;
            basicRequestTabControl.IsBasicRequest = false;
            basicRequestTabControl.ItemSize = new System.Drawing.Size(150, 25);
            basicRequestTabControl.Location = new System.Drawing.Point(0, 0);
            basicRequestTabControl.Name = "basicRequestTabControl";
            basicRequestTabControl.SelectedIndex = 0;
            basicRequestTabControl.ShowToolTips = true;
            basicRequestTabControl.Size = new System.Drawing.Size(843, 587);
            basicRequestTabControl.SizeMode = TabSizeMode.Fixed;
            basicRequestTabControl.TabIndex = 0;
            basicRequestTabControl.ManageTabOptions += BasicRequestTabControl_ManageTabOptions;
            basicRequestTabControl.SelectedIndexChanged += basicRequestTabControl_SelectedIndexChanged;
            basicRequestTabControl.ControlAdded += basicRequestTabControl_ControlAdded;
            basicRequestTabControl.ControlRemoved += basicRequestTabControl_ControlRemoved;
            basicRequestTabControl.CompareTab += basicRequestTabControl_CompareTab;
            // 
            // executeToolStrip
            // 
            executeToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            executeToolStrip.Items.AddRange(new ToolStripItem[]
                                            {
                                                executeButton, stopExecuteButton, curlButton, openUrlBuilderButton, tabsSeparator, newTabButton, swaggerButton, cloneTabButton, renameTabButton, gotoTabButton,
                                                tabRequestOptionsButton, httpOptionsButton, compareButton, authenticationSeparator, timeoutButton, proxyButton, authenticationButton, oauthButton, parametersSeparator,
                                                manageParametersButton, insertParameterValueButton, insertHeaderValueButton, insertGlobalValueButton, saveAsHmexSeparator, saveAsHmexButton, reportButton,
                                                paneVisibilitySeparator, visibilityUpperButton, visibilityLowerButton, visibilityItemsPanelButton, saveAsProjectSeparator, saveAsProjectButton
                                            });
            executeToolStrip.Location = new System.Drawing.Point(5, 19);
            executeToolStrip.Name = "executeToolStrip";
            executeToolStrip.Size = new System.Drawing.Size(1138, 25);
            executeToolStrip.TabIndex = 1;
            executeToolStrip.TabStop = true;
            executeToolStrip.Text = "toolStrip1";
            // 
            // executeButton
            // 
            executeButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            executeButton.Image = (System.Drawing.Image)resources.GetObject("executeButton.Image");
            executeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            executeButton.Name = "executeButton";
            executeButton.Size = new System.Drawing.Size(23, 22);
            executeButton.ToolTipText = "Execute selected tab (F5)";
            executeButton.Click += executeButton_Click;
            // 
            // stopExecuteButton
            // 
            stopExecuteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            stopExecuteButton.Image = (System.Drawing.Image)resources.GetObject("stopExecuteButton.Image");
            stopExecuteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            stopExecuteButton.Name = "stopExecuteButton";
            stopExecuteButton.Size = new System.Drawing.Size(23, 22);
            stopExecuteButton.Tag = "";
            stopExecuteButton.ToolTipText = "Stop current execution (Shift+F5)";
            stopExecuteButton.Click += stopExecuteButton_Click;
            // 
            // proxyButton
            // 
            proxyButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            proxyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            proxyButton.Name = "proxyButton";
            proxyButton.Size = new System.Drawing.Size(23, 22);
            // 
            // openUrlBuilderButton
            // 
            openUrlBuilderButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            openUrlBuilderButton.Image = (System.Drawing.Image)resources.GetObject("openUrlBuilderButton.Image");
            openUrlBuilderButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            openUrlBuilderButton.Name = "openUrlBuilderButton";
            openUrlBuilderButton.Size = new System.Drawing.Size(23, 22);
            openUrlBuilderButton.Text = "toolStripButton1";
            openUrlBuilderButton.ToolTipText = "Open URL builder (F4)";
            openUrlBuilderButton.ButtonClickEvent += openUrlBuilderButton_ButtonClickEvent;
            // 
            // curlButton
            // 
            curlButton.Name = "curlButton";
            curlButton.Size = new System.Drawing.Size(32, 22);
            // 
            // tabsSeparator
            // 
            tabsSeparator.Name = "tabsSeparator";
            tabsSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // newTabButton
            // 
            newTabButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            newTabButton.DropDownItems.AddRange(new ToolStripItem[] { openSimpleGetTab, openHtmlFormPostTab, openMultipartPostTab, openJsonUploadTab, openXmlUploadTab, toolStripSeparator1, openAllSampleTabs });
            newTabButton.Image = (System.Drawing.Image)resources.GetObject("newTabButton.Image");
            newTabButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            newTabButton.Name = "newTabButton";
            newTabButton.Size = new System.Drawing.Size(32, 22);
            newTabButton.ToolTipText = "Create blank or sample request tab (Ctrl+N)";
            newTabButton.ButtonClickEvent += newTabButton_ButtonClickEvent;
            // 
            // openSimpleGetTab
            // 
            openSimpleGetTab.Name = "openSimpleGetTab";
            openSimpleGetTab.Size = new System.Drawing.Size(223, 22);
            openSimpleGetTab.Text = "Simple GET Request";
            openSimpleGetTab.MenuClickEvent += openSimpleGetTab_MenuClickEvent;
            // 
            // openHtmlFormPostTab
            // 
            openHtmlFormPostTab.Name = "openHtmlFormPostTab";
            openHtmlFormPostTab.Size = new System.Drawing.Size(223, 22);
            openHtmlFormPostTab.Text = "HTML Form Post";
            openHtmlFormPostTab.MenuClickEvent += openHtmlFormPostTab_MenuClickEvent;
            // 
            // openMultipartPostTab
            // 
            openMultipartPostTab.Name = "openMultipartPostTab";
            openMultipartPostTab.Size = new System.Drawing.Size(223, 22);
            openMultipartPostTab.Text = "HTML Form Post (multipart)";
            openMultipartPostTab.MenuClickEvent += openMultipartPostTab_MenuClickEvent;
            // 
            // openJsonUploadTab
            // 
            openJsonUploadTab.Name = "openJsonUploadTab";
            openJsonUploadTab.Size = new System.Drawing.Size(223, 22);
            openJsonUploadTab.Text = "JSON Upload";
            openJsonUploadTab.MenuClickEvent += openJsonUploadTab_MenuClickEvent;
            // 
            // openXmlUploadTab
            // 
            openXmlUploadTab.Name = "openXmlUploadTab";
            openXmlUploadTab.Size = new System.Drawing.Size(223, 22);
            openXmlUploadTab.Text = "XML Upload";
            openXmlUploadTab.MenuClickEvent += openXmlUploadTab_MenuClickEvent;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(221, 6);
            // 
            // openAllSampleTabs
            // 
            openAllSampleTabs.Name = "openAllSampleTabs";
            openAllSampleTabs.Size = new System.Drawing.Size(224, 22);
            openAllSampleTabs.Text = "Open All";
            openAllSampleTabs.MenuClickEvent += openAllSampleTabs_MenuClickEvent;
            // 
            // cloneTabButton
            // 
            cloneTabButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            cloneTabButton.Image = (System.Drawing.Image)resources.GetObject("cloneTabButton.Image");
            cloneTabButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            cloneTabButton.Name = "cloneTabButton";
            cloneTabButton.Size = new System.Drawing.Size(23, 22);
            cloneTabButton.Text = "toolStripButton1";
            cloneTabButton.ToolTipText = "Duplicate selected tab (Ctrl+D)";
            cloneTabButton.ButtonClickEvent += cloneTabButton_ButtonClickEvent;
            // 
            // renameTabButton
            // 
            renameTabButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            renameTabButton.Image = (System.Drawing.Image)resources.GetObject("renameTabButton.Image");
            renameTabButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            renameTabButton.Name = "renameTabButton";
            renameTabButton.Size = new System.Drawing.Size(23, 22);
            renameTabButton.Text = "toolStripButton1";
            renameTabButton.ToolTipText = "Rename selected tab (Ctrl+R)";
            renameTabButton.ButtonClickEvent += renameTabButton_ButtonClickEvent;
            // 
            // swaggerButton
            // 
            swaggerButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            swaggerButton.Image = (System.Drawing.Image)resources.GetObject("swaggerButton.Image");
            swaggerButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            swaggerButton.Name = "swaggerButton";
            swaggerButton.Size = new System.Drawing.Size(23, 22);
            swaggerButton.Text = "toolStripButton1";
            swaggerButton.ToolTipText = "Create new tabs from OpenAPI data";
            swaggerButton.ButtonClickEvent += swaggerButton_ButtonClickEvent;
            // 
            // httpOptionsButton
            // 
            httpOptionsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            httpOptionsButton.DropDownItems.AddRange(new ToolStripItem[] { followRedirectionResponsesMenuItem, createPersistentConnectionMenuItem, automaticallyDecompressResponseDataMenuItem, httpProtocolsMenuItem });
            httpOptionsButton.Image = (System.Drawing.Image)resources.GetObject("httpOptionsButton.Image");
            httpOptionsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            httpOptionsButton.Name = "httpOptionsButton";
            httpOptionsButton.ShowDropDownArrow = false;
            httpOptionsButton.Size = new System.Drawing.Size(23, 22);
            httpOptionsButton.Text = "toolStripDropDownButton1";
            httpOptionsButton.ToolTipText = "Manage options for all tabs";
            httpOptionsButton.DropDownOpened += httpOptionsButton_DropDownOpened;
            // 
            // gotoTabButton
            // 
            gotoTabButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            gotoTabButton.Image = (System.Drawing.Image)resources.GetObject("findTabButton.Image");
            gotoTabButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            gotoTabButton.Name = "findTabButton";
            gotoTabButton.ShowDropDownArrow = false;
            gotoTabButton.Size = new System.Drawing.Size(23, 22);
            gotoTabButton.Text = "toolStripDropDownButton1";
            gotoTabButton.ToolTipText = "Go to tab";
            // 
            // followRedirectionResponsesMenuItem
            // 
            followRedirectionResponsesMenuItem.Name = "followRedirectionResponsesMenuItem";
            followRedirectionResponsesMenuItem.Size = new System.Drawing.Size(296, 22);
            followRedirectionResponsesMenuItem.Text = "Follow Redirection Responses";
            followRedirectionResponsesMenuItem.Click += followRedirectionResponsesMenuItem_Click;
            // 
            // createPersistentConnectionMenuItem
            // 
            createPersistentConnectionMenuItem.Name = "createPersistentConnectionMenuItem";
            createPersistentConnectionMenuItem.Size = new System.Drawing.Size(296, 22);
            createPersistentConnectionMenuItem.Text = "Create Persistent Connection";
            createPersistentConnectionMenuItem.Click += createPersistentConnectionMenuItem_Click;
            // 
            // automaticallyDecompressResponseDataMenuItem
            // 
            automaticallyDecompressResponseDataMenuItem.Name = "automaticallyDecompressResponseDataMenuItem";
            automaticallyDecompressResponseDataMenuItem.Size = new System.Drawing.Size(296, 22);
            automaticallyDecompressResponseDataMenuItem.Text = "Automatically Decompress Response Data";
            automaticallyDecompressResponseDataMenuItem.Click += automaticallyDecompressResponseDataMenuItem_Click;
            // 
            // httpProtocolsMenuItem
            // 
            httpProtocolsMenuItem.Name = "httpProtocolsMenuItem";
            httpProtocolsMenuItem.Size = new System.Drawing.Size(296, 22);
            httpProtocolsMenuItem.Text = "HTTP Protocol";
            // 
            // forceExactProtocolVersionMenuItem
            // 
            forceExactProtocolVersionMenuItem.Name = "forceExactProtocolVersionMenuItem";
            forceExactProtocolVersionMenuItem.Size = new System.Drawing.Size(296, 22);
            forceExactProtocolVersionMenuItem.Text = "Force Exact Version";
            forceExactProtocolVersionMenuItem.Click += forceExactProtocolVersionMenuItem_Click;
            // 
            // timeoutButton
            // 
            timeoutButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            timeoutButton.Image = (System.Drawing.Image)resources.GetObject("timeoutButton.Image");
            timeoutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            timeoutButton.Name = "timeoutButton";
            timeoutButton.Size = new System.Drawing.Size(23, 22);
            timeoutButton.Text = "timeoutButton";
            timeoutButton.ToolTipText = "Set execution timeout value";
            timeoutButton.ButtonClickEvent += timeoutButton_ButtonClickEvent;
            // 
            // tabRequestOptionsButton
            // 
            tabRequestOptionsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tabRequestOptionsButton.DropDownItems.AddRange(new ToolStripItem[] { requestEncodingMenu, clientSideCertificatesMenu, includeAuthenticationDataMenu, runBeforeAndAfterActionsMenu, enableForExecutionMenu });
            tabRequestOptionsButton.Image = (System.Drawing.Image)resources.GetObject("tabRequestOptionsButton.Image");
            tabRequestOptionsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            tabRequestOptionsButton.Name = "tabRequestOptionsButton";
            tabRequestOptionsButton.ShowDropDownArrow = false;
            tabRequestOptionsButton.Size = new System.Drawing.Size(20, 22);
            tabRequestOptionsButton.Text = "toolStripDropDownButton1";
            tabRequestOptionsButton.ToolTipText = "Manage options for selected tab";
            // 
            // requestEncodingMenu
            // 
            requestEncodingMenu.Name = "requestEncodingMenu";
            requestEncodingMenu.Size = new System.Drawing.Size(192, 22);
            requestEncodingMenu.Text = "Request Encoding";
            // 
            // authenticationSeparator
            // 
            authenticationSeparator.Name = "authenticationSeparator";
            authenticationSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // authenticationButton
            // 
            authenticationButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            authenticationButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            authenticationButton.Name = "authenticationButton";
            authenticationButton.Size = new System.Drawing.Size(23, 22);
            // 
            // oauthButton
            // 
            oauthButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            oauthButton.Image = (System.Drawing.Image)resources.GetObject("oauthButton.Image");
            oauthButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            oauthButton.Name = "oauthButton";
            oauthButton.Size = new System.Drawing.Size(32, 22);
            oauthButton.ToolTipText = "Obtain OAuth access data";
            // 
            // parametersSeparator
            // 
            parametersSeparator.Name = "parametersSeparator";
            parametersSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // manageParametersButton
            // 
            manageParametersButton.Name = "manageParametersButton";
            manageParametersButton.Size = new System.Drawing.Size(23, 22);
            // 
            // insertParameterValueButton
            // 
            insertParameterValueButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            insertParameterValueButton.Image = (System.Drawing.Image)resources.GetObject("insertParameterValueButton.Image");
            insertParameterValueButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            insertParameterValueButton.Name = "insertParameterValueButton";
            insertParameterValueButton.ShowDropDownArrow = false;
            insertParameterValueButton.Size = new System.Drawing.Size(20, 22);
            insertParameterValueButton.Text = "toolStripDropDownButton1";
            insertParameterValueButton.ToolTipText = "Insert project parameter value in the currently focused field";
            // 
            // insertHeaderValueButton
            // 
            insertHeaderValueButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            insertHeaderValueButton.Image = (System.Drawing.Image)resources.GetObject("insertHeaderValueButton.Image");
            insertHeaderValueButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            insertHeaderValueButton.Name = "insertHeaderValueButton";
            insertHeaderValueButton.ShowDropDownArrow = false;
            insertHeaderValueButton.Size = new System.Drawing.Size(20, 22);
            insertHeaderValueButton.Text = "toolStripDropDownButton1";
            insertHeaderValueButton.ToolTipText = "Insert project header value in the currently focused field";
            // 
            // insertGlobalValueButton
            // 
            insertGlobalValueButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            insertGlobalValueButton.Image = (System.Drawing.Image)resources.GetObject("insertGlobalValueButton.Image");
            insertGlobalValueButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            insertGlobalValueButton.Name = "insertGlobalValueButton";
            insertGlobalValueButton.ShowDropDownArrow = false;
            insertGlobalValueButton.Size = new System.Drawing.Size(20, 22);
            insertGlobalValueButton.Text = "toolStripButton1";
            insertGlobalValueButton.ToolTipText = "Insert project global URL data in the currently focused field";
            // 
            // saveAsProjectSeparator
            // 
            saveAsProjectSeparator.Name = "saveAsProjectSeparator";
            saveAsProjectSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // saveAsHmexSeparator
            // 
            saveAsHmexSeparator.Name = "saveAsHmexSeparator";
            saveAsHmexSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // saveAsProjectButton
            // 
            saveAsProjectButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            saveAsProjectButton.Image = (System.Drawing.Image)resources.GetObject("saveAsProjectButton.Image");
            saveAsProjectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            saveAsProjectButton.Name = "saveAsProjectButton";
            saveAsProjectButton.Size = new System.Drawing.Size(23, 22);
            saveAsProjectButton.Text = "Create Project";
            saveAsProjectButton.ToolTipText = "Create new project from open tabs";
            saveAsProjectButton.ButtonClickEvent += saveAsProjectButton_ButtonClickEvent;
            // 
            // saveAsHmexButton
            // 
            saveAsHmexButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            saveAsHmexButton.Image = (System.Drawing.Image)resources.GetObject("saveAsHmexButton.Image");
            saveAsHmexButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            saveAsHmexButton.Name = "saveAsHmexButton";
            saveAsHmexButton.Size = new System.Drawing.Size(23, 22);
            saveAsHmexButton.Text = "toolStripButton1";
            saveAsHmexButton.ToolTipText = "Save execution data of executed tabs";
            saveAsHmexButton.ButtonClickEvent += saveAsHmexButton_ButtonClickEvent;
            // 
            // paneVisibilitySeparator
            // 
            paneVisibilitySeparator.Name = "paneVisibilitySeparator";
            paneVisibilitySeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // visibilityUpperButton
            // 
            visibilityUpperButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            visibilityUpperButton.Image = (System.Drawing.Image)resources.GetObject("visibilityUpperButton.Image");
            visibilityUpperButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            visibilityUpperButton.Name = "visibilityUpperButton";
            visibilityUpperButton.Size = new System.Drawing.Size(23, 22);
            visibilityUpperButton.Text = "toolStripButton1";
            visibilityUpperButton.ToolTipText = "Toggle visibility of the request data pane (Ctrl+H)";
            visibilityUpperButton.ButtonClickEvent += visibilityUpperButton_ButtonClickEvent;
            // 
            // visibilityLowerButton
            // 
            visibilityLowerButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            visibilityLowerButton.Image = (System.Drawing.Image)resources.GetObject("visibilityLowerButton.Image");
            visibilityLowerButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            visibilityLowerButton.Name = "visibilityLowerButton";
            visibilityLowerButton.Size = new System.Drawing.Size(23, 22);
            visibilityLowerButton.Text = "toolStripButton2";
            visibilityLowerButton.ToolTipText = "Toggle visibility of the response data pane (Ctrl+M)";
            visibilityLowerButton.ButtonClickEvent += visibilityLowerButton_ButtonClickEvent;
            // 
            // visibilityItemsPanelButton
            // 
            visibilityItemsPanelButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            visibilityItemsPanelButton.Alignment = ToolStripItemAlignment.Right;
            visibilityItemsPanelButton.Image = (System.Drawing.Image)resources.GetObject("visibilityItemsPanelButton.Image");
            visibilityItemsPanelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            visibilityItemsPanelButton.Name = "visibilityItemsPanelButton";
            visibilityItemsPanelButton.Size = new System.Drawing.Size(23, 22);
            visibilityItemsPanelButton.Text = "toolStripButton1";
            visibilityItemsPanelButton.ToolTipText = "Toggle visibility of the request item list";
            visibilityItemsPanelButton.ButtonClickEvent += visibilityItemsPanelButton_ButtonClickEvent;
            // 
            // basicRequestPanel
            // 
            basicRequestPanel.Controls.Add(basicRequestTabControl);
            basicRequestPanel.Controls.Add(basicRequestVerticalSplitter);
            basicRequestPanel.Controls.Add(projectItemsPanel);
            basicRequestPanel.Dock = DockStyle.Fill;
            basicRequestPanel.Location = new System.Drawing.Point(5, 44);
            basicRequestPanel.Name = "basicRequestPanel";
            basicRequestPanel.Size = new System.Drawing.Size(1138, 587);
            basicRequestPanel.TabIndex = 0;
            // 
            // basicRequestVerticalSplitter
            // 
            basicRequestVerticalSplitter.Dock = DockStyle.Right;
            basicRequestVerticalSplitter.Location = new System.Drawing.Point(843, 0);
            basicRequestVerticalSplitter.Name = "basicRequestVerticalSplitter";
            basicRequestVerticalSplitter.Size = new System.Drawing.Size(3, 587);
            basicRequestVerticalSplitter.TabIndex = 1;
            basicRequestVerticalSplitter.TabStop = false;
            basicRequestVerticalSplitter.SplitterMoving += basicRequestVerticalSplitter_SplitterMoving;
            // 
            // projectItemsPanel
            // 
            projectItemsPanel.Controls.Add(projectItemsTreeView);
            projectItemsPanel.Controls.Add(projectItemsTitlePanel);
            projectItemsPanel.Dock = DockStyle.Right;
            projectItemsPanel.Location = new System.Drawing.Point(846, 0);
            projectItemsPanel.Name = "projectItemsPanel";
            projectItemsPanel.Size = new System.Drawing.Size(292, 587);
            projectItemsPanel.TabIndex = 2;
            // 
            // projectItemsTreeView
            // 
            projectItemsTreeView.Dock = DockStyle.Fill;
            projectItemsTreeView.EnableItemReorder = false;
            projectItemsTreeView.FullRowSelect = true;
            projectItemsTreeView.HideSelection = false;
            projectItemsTreeView.ImageIndex = 0;
            projectItemsTreeView.Location = new System.Drawing.Point(0, 29);
            projectItemsTreeView.Name = "projectItemsTreeView";
            projectItemsTreeView.SelectedImageIndex = 0;
            projectItemsTreeView.Size = new System.Drawing.Size(292, 558);
            projectItemsTreeView.TabIndex = 1;
            projectItemsTreeView.AfterSelect += projectItemsTreeView_AfterSelect;
            projectItemsTreeView.NodeMouseClick += projectItemsTreeView_NodeMouseClick;
            projectItemsTreeView.DoubleClick += projectItemsTreeView_DoubleClick;
            projectItemsTreeView.KeyDown += projectItemsTreeView_KeyDown;
            // 
            // projectItemsTitlePanel
            // 
            projectItemsTitlePanel.Controls.Add(projectItemListToolsControl);
            projectItemsTitlePanel.Dock = DockStyle.Top;
            projectItemsTitlePanel.Location = new System.Drawing.Point(0, 0);
            projectItemsTitlePanel.Name = "projectItemsTitlePanel";
            projectItemsTitlePanel.Size = new System.Drawing.Size(292, 29);
            projectItemsTitlePanel.TabIndex = 0;
            // 
            // projectItemListToolsControl
            // 
            projectItemListToolsControl.Dock = DockStyle.Top;
            projectItemListToolsControl.GlobalQueryStringList = null;
            projectItemListToolsControl.GlobalUrlList = null;
            projectItemListToolsControl.Location = new System.Drawing.Point(0, 0);
            projectItemListToolsControl.Margin = new Padding(4, 3, 4, 3);
            projectItemListToolsControl.Name = "projectItemListToolsControl";
            projectItemListToolsControl.SelectedGlobalQueryString = null;
            projectItemListToolsControl.SelectedGlobalUrl = null;
            projectItemListToolsControl.Size = new System.Drawing.Size(292, 29);
            projectItemListToolsControl.TabIndex = 0;
            projectItemListToolsControl.OpenItem += projectItemListToolsControl_OpenItem;
            projectItemListToolsControl.SearchItem += projectItemListToolsControl_SearchItem;
            projectItemListToolsControl.UrlAdded += projectItemListToolsControl_UrlAdded;
            projectItemListToolsControl.GroupSelected += projectItemListToolsControl_GroupSelected;
            projectItemListToolsControl.ExpandCollapseAll += projectItemListToolsControl_ExpandCollapseAll;
            projectItemListToolsControl.ShowDescription += projectItemListToolsControl_ShowDescription;
            // 
            // itemListContextMenu
            // 
            itemListContextMenu.Name = "mainContextMenu";
            itemListContextMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // executionStatusBar
            // 
            executionStatusBar.Items.AddRange(new ToolStripItem[] { statusBarExecutionLabel, statusBarElapsedTimeLabel });
            executionStatusBar.Location = new System.Drawing.Point(5, 631);
            executionStatusBar.Name = "executionStatusBar";
            executionStatusBar.ShowItemToolTips = true;
            executionStatusBar.Size = new System.Drawing.Size(1138, 22);
            executionStatusBar.SizingGrip = false;
            executionStatusBar.TabIndex = 2;
            // 
            // statusBarExecutionLabel
            // 
            statusBarExecutionLabel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            statusBarExecutionLabel.Name = "statusBarExecutionLabel";
            statusBarExecutionLabel.Size = new System.Drawing.Size(0, 17);
            statusBarExecutionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusBarElapsedTimeLabel
            // 
            statusBarElapsedTimeLabel.Name = "statusBarElapsedTimeLabel";
            statusBarElapsedTimeLabel.Size = new System.Drawing.Size(1123, 17);
            statusBarElapsedTimeLabel.Spring = true;
            statusBarElapsedTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // clientSideCertificatesMenu
            // 
            clientSideCertificatesMenu.Name = "clientSideCertificatesMenu";
            clientSideCertificatesMenu.Size = new System.Drawing.Size(192, 22);
            clientSideCertificatesMenu.Text = "Client Certificates";
            // 
            // includeAuthenticationDataMenu
            // 
            includeAuthenticationDataMenu.Name = "includeAuthenticationDataMenu";
            includeAuthenticationDataMenu.Size = new System.Drawing.Size(192, 22);
            includeAuthenticationDataMenu.Text = "Include Specified Authentication Data";
            includeAuthenticationDataMenu.MenuClickEvent += includeAuthenticationDataMenu_MenuClickEvent;
            // 
            // runBeforeAndAfterActionsMenu
            // 
            runBeforeAndAfterActionsMenu.Name = "runBeforeAfterActionsMenu";
            runBeforeAndAfterActionsMenu.Size = new System.Drawing.Size(192, 22);
            runBeforeAndAfterActionsMenu.Text = "Run Actions Before and After Execution";
            runBeforeAndAfterActionsMenu.MenuClickEvent += runBeforeAndAfterActionsMenu_MenuClickEvent;
            // 
            // enableForExecutionMenu
            // 
            enableForExecutionMenu.Name = "enableForExecutionMenu";
            enableForExecutionMenu.Size = new System.Drawing.Size(192, 22);
            enableForExecutionMenu.Text = "Enable for Execution";
            enableForExecutionMenu.MenuClickEvent += enableForExecutionMenu_MenuClickEvent;
            // 
            // reportButton
            // 
            reportButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            reportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            reportButton.Name = "reportButton";
            reportButton.Size = new System.Drawing.Size(23, 22);
            reportButton.ToolTipText = "Create PDF report for executed tabs";
            reportButton.ButtonClickEvent += reportButton_ButtonClickEvent;
            // 
            // compareButton
            // 
            compareButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            compareButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            compareButton.Name = "compareButton";
            compareButton.Size = new System.Drawing.Size(23, 22);
            compareButton.DropDownOpening += compareButton_DropDownOpening;
            // 
            // BasicRequestForm
            // 
            AcceptButton = null;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            ClientSize = new System.Drawing.Size(1148, 749);
            MaximizeBox = true;
            MinimizeBox = true;
            Name = "BasicRequestForm";
            Text = "Execute Requests";
            FormClosing += BasicRequestForm_FormClosing;
            FormClosed += BasicRequestForm_FormClosed;
            Shown += BasicRequestForm_Shown;
            Controls.SetChildIndex(bottomPanel3, 0);
            Controls.SetChildIndex(bottomPanel2, 0);
            Controls.SetChildIndex(bottomPanel1, 0);
            Controls.SetChildIndex(topPanel, 0);
            Controls.SetChildIndex(middlePanel, 0);
            topPanel.ResumeLayout(false);
            bottomPanel2.ResumeLayout(false);
            middlePanel.ResumeLayout(false);
            controlGroupBox.ResumeLayout(false);
            controlGroupBox.PerformLayout();
            executeToolStrip.ResumeLayout(false);
            executeToolStrip.PerformLayout();
            basicRequestPanel.ResumeLayout(false);
            projectItemsPanel.ResumeLayout(false);
            projectItemsTitlePanel.ResumeLayout(false);
            executionStatusBar.ResumeLayout(false);
            executionStatusBar.PerformLayout();
            ResumeLayout(false);
        }

        #endregion designer

        /// <summary>
        /// Naming record for one tab group. Name is the text of the group's first tab. NextTabIndex
        /// counts suffixes and is incremented before use, so the first suffix is 1.
        /// </summary>
        private class TabGroup
        {
            public string Id { get; set; }

            public string Name { get; set; }

            public int NextTabIndex { get; set; }
        }
    }
}
