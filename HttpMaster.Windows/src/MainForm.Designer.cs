using System.ComponentModel;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using static HttpMaster.Windows.Components.AppTabControl;

namespace HttpMaster.Windows
{
    partial class MainForm
    {
        /// <summary>
        /// Initializes the main application window components and wires UI event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            mainMenuStrip = new ThemedMenuStrip();
            fileMenuGroup = new AppToolStripMenuItem();
            newProjectMenu = new AppToolStripMenuItem();
            openProjectMenu = new AppToolStripMenuItem();
            recentProjectMenu = new AppToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            projectWizardMenu = new AppToolStripMenuItem();
            toolStripSeparator9 = new ToolStripSeparator();
            newProjectSwaggerMenu = new AppToolStripMenuItem();
            updateProjectSwaggerMenu = new AppToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            reloadProjectMenu = new AppToolStripMenuItem();
            toolStripSeparator33 = new ToolStripSeparator();
            saveProjectMenu = new AppToolStripMenuItem();
            saveProjectAsMenu = new AppToolStripMenuItem();
            saveProjectAsAdvancedMenu = new AppToolStripMenuItem();
            toolStripSeparator17 = new ToolStripSeparator();
            closeProjectMenu = new AppToolStripMenuItem();
            separatorOpenExecutionFileMenu = new ToolStripSeparator();
            separatorConvertUrl = new ToolStripSeparator();
            openExecutionFileMenu = new AppToolStripMenuItem();
            recentExecutionFileMenu = new AppToolStripMenuItem();
            toolStripSeparator26 = new ToolStripSeparator();
            exitMenu = new AppToolStripMenuItem();
            projectMenuGroup = new AppToolStripMenuItem();
            projectPropertiesMenu = new AppToolStripMenuItem();
            toolStripSeparator11 = new ToolStripSeparator();
            newItemMenu = new AppToolStripMenuItem();
            editItemMenu = new AppToolStripMenuItem();
            deleteItemMenu = new AppToolStripMenuItem();
            toolStripMenuItem8 = new ToolStripSeparator();
            applyItemChangesMenu = new AppToolStripMenuItem();
            applyAllItemChangesMenu = new AppToolStripMenuItem();
            cloneItemMenu = new AppToolStripMenuItem();
            toolStripSeparator45 = new ToolStripSeparator();
            findItemMenu = new AppToolStripMenuItem();
            toolStripSeparator25 = new ToolStripSeparator();
            changeExecutionCountMenu = new AppToolStripMenuItem();
            toolStripSeparator36 = new ToolStripSeparator();
            changeExecutionOrderMenu = new AppToolStripMenuItem();
            alignExecutionOrderContext = new AppToolStripMenuItem();
            compactExecutionOrderContext = new AppToolStripMenuItem();
            manageExecutionOrderMenu = new AppToolStripMenuItem();
            alignExecutionOrderMenu = new AppToolStripMenuItem();
            compactExecutionOrderMenu = new AppToolStripMenuItem();
            toolStripSeparator41 = new ToolStripSeparator();
            toolStripSeparator40 = new ToolStripSeparator();
            manageDisplayGroupsMenu = new AppToolStripMenuItem();
            moveBetweenDisplayGroupsMenu = new AppToolStripMenuItem();
            manageExecutionGroupsMenu = new AppToolStripMenuItem();
            closeItemMenu = new AppToolStripMenuItem();
            runMenuGroup = new AppToolStripMenuItem();
            executeSelectedMenu = new AppToolStripMenuItem();
            executeAllMenu = new AppToolStripMenuItem();
            executeGroupMenu = new AppToolStripMenuItem();
            toolStripSeparator13 = new ToolStripSeparator();
            executeSelectedWithoutMenu = new AppToolStripMenuItem();
            executeAllWithoutMenu = new AppToolStripMenuItem();
            executeGroupWithoutMenu = new AppToolStripMenuItem();
            toolStripSeparator29 = new ToolStripSeparator();
            executeAsBasicMenu = new AppToolStripMenuItem();
            toolStripSeparator46 = new ToolStripSeparator();
            executionOptionsMenu = new AppToolStripMenuItem();
            toolsMenuGroup = new AppToolStripMenuItem();
            basicRequestMenu = new AppToolStripMenuItem();
            openAsBasicMenu = new AppToolStripMenuItem();
            openGroupAsBasicMenu = new AppToolStripMenuItem();
            curlSeparator = new ToolStripSeparator();
            createCurlSelectedMenu = new AppToolStripMenuItem();
            createCurlAllMenu = new AppToolStripMenuItem();
            createCurlGroupMenu = new AppToolStripMenuItem();
            separatorAuthenticationMenu = new ToolStripSeparator();
            authenticationMenu = new AppToolStripMenuItem();
            oauthMenu = new AppToolStripMenuItem();
            oauthSetMenu = new AppToolStripMenuItem();
            separatorProxyMenu = new ToolStripSeparator();
            manageProxyMenu = new AppToolStripMenuItem();
            useProxyMenu = new AppToolStripMenuItem();
            toolStripSeparator38 = new ToolStripSeparator();
            cliMenu = new AppToolStripMenuItem();
            cliOpenCommandMenu = new AppToolStripMenuItem();
            cliOpenWizardMenu = new AppToolStripMenuItem();
            cliHelpMenu = new AppToolStripMenuItem();
            separatorCliMenu = new ToolStripSeparator();
            resetAllWindowsMenu = new AppToolStripMenuItem();
            resetColumnsMenu = new AppToolStripMenuItem();
            toolStripSeparator23 = new ToolStripSeparator();
            colorThemeMenu = new AppToolStripMenuItem();
            toolStripSeparator48 = new ToolStripSeparator();
            toolStripSeparator49 = new ToolStripSeparator();
            toolStripSeparator50 = new ToolStripSeparator();
            toolStripSeparator51 = new ToolStripSeparator();
            optionsMenu = new AppToolStripMenuItem();
            windowMenuGroup = new AppToolStripMenuItem();
            helpMenuGroup = new AppToolStripMenuItem();
            viewHelpMenu = new AppToolStripMenuItem();
            toolStripSeparator18 = new ToolStripSeparator();
            openSampleProjectMenu = new AppToolStripMenuItem();
            toolStripSeparator37 = new ToolStripSeparator();
            visitWebSiteMenu = new AppToolStripMenuItem();
            feedbackMenu = new AppToolStripMenuItem();
            releaseHistoryMenu = new AppToolStripMenuItem();
            rateMenu = new AppToolStripMenuItem();
            toolStripMenuItem19 = new ToolStripSeparator();
            checkUpdatesMenu = new AppToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            aboutMenu = new AppToolStripMenuItem();
            mainToolStrip = new ThemedToolStrip();
            newProjectButton = new AppToolStripSplitButton();
            projectWizardSplitMenu = new AppToolStripMenuItem();
            newProjectSwaggerSplitMenu = new AppToolStripMenuItem();
            openProjectButton = new AppToolStripSplitButton();
            toolStripSeparator2 = new ToolStripSeparator();
            saveProjectButton = new AppToolStripSplitButton();
            saveProjectAsSplitMenu = new AppToolStripMenuItem();
            saveProjectAsAdvancedSplitMenu = new AppToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            closeProjectButton = new AppToolStripButton();
            separatorOpenExecutionFileButton = new ToolStripSeparator();
            openExecutionFileButton = new AppToolStripSplitButton();
            toolStripSeparator27 = new ToolStripSeparator();
            projectPropertiesButton = new AppToolStripSplitButton();
            toolStripSeparator7 = new ToolStripSeparator();
            newItemButton = new AppToolStripSplitButton();
            editItemButton = new AppToolStripButton();
            deleteItemButton = new AppToolStripButton();
            toolStripSeparator6 = new ToolStripSeparator();
            applyItemChangesButton = new AppToolStripButton();
            applyAllItemChangesButton = new AppToolStripButton();
            cloneItemButton = new AppToolStripButton();
            toolStripSeparator43 = new ToolStripSeparator();
            toolStripSeparator44 = new ToolStripSeparator();
            findItemButton = new Components.FindRequestItemButton();
            toolStripSeparator21 = new ToolStripSeparator();
            manageExecutionOrderButton = new AppToolStripSplitButton();
            toolStripSeparator20 = new ToolStripSeparator();
            manageDisplayGroupsButton = new AppToolStripSplitButton();
            addItemsToDisplayGroupSplitMenu = new AppToolStripMenuItem();
            removeItemsFromDisplayGroupSplitMenu = new AppToolStripMenuItem();
            searchDisplayGroupsButton = new FindDisplayGroupDropDownButton();
            separatorManageExecutionGroupsButton = new ToolStripSeparator();
            manageExecutionGroupsButton = new AppToolStripSplitButton();
            createNewExecutionGroupSplitMenu = new AppToolStripMenuItem();
            toolStripSeparator10 = new ToolStripSeparator();
            executeSelectedButton = new AppToolStripButton();
            executeAllButton = new AppToolStripButton();
            executeGroupButton = new System.Windows.Forms.ToolStripDropDownButton();
            executeAsBasicButton = new AppToolStripButton();
            toolStripSeparator47 = new ToolStripSeparator();
            basicRequestButton = new AppToolStripButton();
            openAsBasicButton = new AppToolStripButton();
            openGroupAsBasicButton = new System.Windows.Forms.ToolStripDropDownButton();
            curlButtonSeparator = new ToolStripSeparator();
            createCurlSelectedButton = new AppToolStripButton();
            moveBetweenDisplayGroupsButton = new AppToolStripButton();
            toolStripSeparator30 = new ToolStripSeparator();
            authenticationButton = new ManageAuthenticationButton();
            oauthButton = new ManageOauthButton();
            separatorCliButton = new ToolStripSeparator();
            cliButton = new System.Windows.Forms.ToolStripDropDownButton();
            cliOpenCommandMenuButton = new AppToolStripMenuItem();
            cliOpenWizardMenuButton = new AppToolStripMenuItem();
            cliHelpMenuButton = new AppToolStripMenuItem();
            toolStripSeparator39 = new ToolStripSeparator();
            optionsButton = new AppToolStripButton();
            rateButton = new AppToolStripButton();
            executeTabsButton = new System.Windows.Forms.ToolStripDropDownButton();
            executeTabItemsMenu = new AppToolStripMenuItem();
            executeTabItemsPureMenu = new AppToolStripMenuItem();
            toolStripSeparator52 = new ToolStripSeparator();
            openTabItemsAsBasicRequestMenu = new AppToolStripMenuItem();
            curlTabsSeparator = new ToolStripSeparator();
            createCurlCommandTabsMenu = new AppToolStripMenuItem();
            updateAvailableLabel = new AppToolStripLinkLabel();
            mainStatusBar = new ThemedStatusStrip();
            statusBarItemData = new System.Windows.Forms.ToolStripStatusLabel();
            statusBarProjectData = new System.Windows.Forms.ToolStripStatusLabel();
            statusBarProjectFile = new System.Windows.Forms.ToolStripStatusLabel();
            statusBarProjectEncoding = new System.Windows.Forms.ToolStripStatusLabel();
            mainContextMenu = new ThemedContextMenuStrip(this.components);
            executeSelectedContext = new AppToolStripMenuItem();
            executeSelectedWithoutContext = new AppToolStripMenuItem();
            toolStripSeparator14 = new ToolStripSeparator();
            executeSelectedAlternativeContext = new AppToolStripMenuItem();
            executeSelectedWithoutAlternativeContext = new AppToolStripMenuItem();
            toolStripSeparator8 = new ToolStripSeparator();
            executeAsBasicContext = new AppToolStripMenuItem();
            executeAsBasicWithGlobalDataContext = new AppToolStripMenuItem();
            toolStripSeparator42 = new ToolStripSeparator();
            openAsBasicContext = new AppToolStripMenuItem();
            openAsBasicWithGlobalDataContext = new AppToolStripMenuItem();
            curlContextSeparator = new ToolStripSeparator();
            createCurlSelectedContext = new AppToolStripMenuItem();
            toolStripSeparator31 = new ToolStripSeparator();
            newItemContext = new AppToolStripMenuItem();
            editItemContext = new AppToolStripMenuItem();
            deleteItemContext = new AppToolStripMenuItem();
            toolStripMenuItem4 = new ToolStripSeparator();
            cloneItemContext = new AppToolStripMenuItem();
            renameItemContext = new AppToolStripMenuItem();
            renameDisplayGroupSplitMenu = new AppToolStripMenuItem();
            renameDisplayGroupContext = new AppToolStripMenuItem();
            toggleActiveStatusContext = new AppToolStripMenuItem();
            toolStripMenuItem10 = new ToolStripSeparator();
            changeExecutionCountContext = new AppToolStripMenuItem();
            toolStripSeparator22 = new ToolStripSeparator();
            changeExecutionOrderContext = new AppToolStripMenuItem();
            decreaseItemExecutionOrderContext = new AppToolStripMenuItem();
            increaseItemExecutionOrderContext = new AppToolStripMenuItem();
            toolStripSeparator28 = new ToolStripSeparator();
            manageDisplayGroupsContext = new AppToolStripMenuItem();
            addItemsToDisplayGroupContext = new AppToolStripMenuItem();
            removeItemsFromDisplayGroupContext = new AppToolStripMenuItem();
            moveBetweenDisplayGroupsContext = new AppToolStripMenuItem();
            findItemContext = new AppToolStripMenuItem();
            groupMembershipSeparator = new ToolStripSeparator();
            manageExecutionGroupsContext = new AppToolStripMenuItem();
            createNewExecutionGroupContext = new AppToolStripMenuItem();
            groupMembershipContext = new AppToolStripMenuItem();
            toolStripSeparator12 = new ToolStripSeparator();
            copyUrlContext = new AppToolStripMenuItem();
            convertToRelativeUrlMenu = new AppToolStripMenuItem();
            convertToAbsoluteUrlMenu = new AppToolStripMenuItem();
            convertToRelativeUrlContext = new AppToolStripMenuItem();
            convertToAbsoluteUrlContext = new AppToolStripMenuItem();
            manageGlobalUrlContext = new AppToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripSeparator();
            visibleColumnsContext = new AppToolStripMenuItem();
            toolStripSeparator35 = new ToolStripSeparator();
            selectAllContext = new AppToolStripMenuItem();
            selectAllByMethodContext = new AppToolStripMenuItem();
            toolStripSeparator19 = new ToolStripSeparator();
            updatesBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            toolStripMenuItem1 = new ToolStripSeparator();
            mainTabControl = new AppTabControl();
            listTabPage = new AppTabPage();
            projectItemsListView = new AppListView();
            manageProjectGlobalUrlSplitMenu = new AppToolStripMenuItem();
            manageProjectHeadersSplitMenu = new AppToolStripMenuItem();
            manageProjectParametersSplitMenu = new AppToolStripMenuItem();
            manageProjectValidationsSplitMenu = new AppToolStripMenuItem();
            manageProjectChainingSplitMenu = new AppToolStripMenuItem();
            manageProjectAuthenticationSplitMenu = new AppToolStripMenuItem();
            manageProjectCertificatesSplitMenu = new AppToolStripMenuItem();
            defineProjectOauthDataMenu = new AppToolStripMenuItem();
            defineProjectAuthenticationDataMenu = new AppToolStripMenuItem();

            mainMenuStrip.SuspendLayout();
            mainToolStrip.SuspendLayout();
            mainStatusBar.SuspendLayout();
            mainContextMenu.SuspendLayout();
            mainTabControl.SuspendLayout();
            listTabPage.SuspendLayout();
            SuspendLayout();

            // mainMenuStrip
            mainMenuStrip.Items.AddRange(new ToolStripItem[] { fileMenuGroup, projectMenuGroup, runMenuGroup, toolsMenuGroup, windowMenuGroup, helpMenuGroup });
            mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            mainMenuStrip.Name = "mainMenuStrip";
            mainMenuStrip.Size = new System.Drawing.Size(1008, 24);
            mainMenuStrip.TabIndex = 0;
            mainMenuStrip.Text = "menuStrip1";

            // fileMenuGroup
            fileMenuGroup.DropDownItems.AddRange(new ToolStripItem[] { newProjectMenu, openProjectMenu, recentProjectMenu, toolStripSeparator4, projectWizardMenu, toolStripSeparator9, newProjectSwaggerMenu, updateProjectSwaggerMenu, toolStripSeparator1, reloadProjectMenu, toolStripSeparator33, saveProjectMenu, saveProjectAsMenu, saveProjectAsAdvancedMenu, toolStripSeparator17, closeProjectMenu, separatorOpenExecutionFileMenu, openExecutionFileMenu, recentExecutionFileMenu, toolStripSeparator26, exitMenu });
            fileMenuGroup.Name = "fileMenuGroup";
            fileMenuGroup.Size = new System.Drawing.Size(37, 20);
            fileMenuGroup.Tag = "";
            fileMenuGroup.Text = "&File";

            // newProjectMenu
            newProjectMenu.Name = "newProjectMenu";
            newProjectMenu.MenuClickEvent += new System.EventHandler(MenuNewProject);
            newProjectMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.N);
            newProjectMenu.Size = new System.Drawing.Size(277, 22);
            newProjectMenu.Text = "&New Project ...";

            // openProjectMenu
            openProjectMenu.Name = "openProjectMenu";
            openProjectMenu.MenuClickEvent += new System.EventHandler(MenuOpenProject);
            openProjectMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.O);
            openProjectMenu.Size = new System.Drawing.Size(277, 22);
            openProjectMenu.Text = "&Open Project ...";

            // recentProjectMenu
            recentProjectMenu.Name = "recentProjectMenu";
            recentProjectMenu.Size = new System.Drawing.Size(277, 22);
            recentProjectMenu.Text = "&Recent Project";

            // toolStripSeparator4
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(274, 6);

            // projectWizardMenu
            projectWizardMenu.Name = "projectWizardMenu";
            projectWizardMenu.MenuClickEvent += new System.EventHandler(MenuProjectWizard);
            projectWizardMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.Shift | Keys.N);
            projectWizardMenu.Size = new System.Drawing.Size(277, 22);
            projectWizardMenu.Text = "New Project &Wizard ...";

            // toolStripSeparator9
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(274, 6);

            // newProjectSwaggerMenu
            newProjectSwaggerMenu.Name = "newProjectSwaggerMenu";
            newProjectSwaggerMenu.MenuClickEvent += new System.EventHandler(MenuNewProjectSwagger);
            newProjectSwaggerMenu.Size = new System.Drawing.Size(277, 22);
            newProjectSwaggerMenu.Text = "New Project from OpenAPI &Data ...";

            // updateProjectSwaggerMenu
            updateProjectSwaggerMenu.Name = "updateProjectSwaggerMenu";
            updateProjectSwaggerMenu.MenuClickEvent += new System.EventHandler(MenuUpdateProjectSwagger);
            updateProjectSwaggerMenu.RequiresProject = true;
            updateProjectSwaggerMenu.Size = new System.Drawing.Size(277, 22);
            updateProjectSwaggerMenu.Text = "&Update Project from OpenAPI Data ...";

            // toolStripSeparator1
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(274, 6);

            // reloadProjectMenu
            reloadProjectMenu.Name = "reloadProjectMenu";
            reloadProjectMenu.MenuClickEvent += new System.EventHandler(MenuReloadProject);
            reloadProjectMenu.RequiresProject = true;
            reloadProjectMenu.RequiresSavedProject = true;
            reloadProjectMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.Shift | Keys.R);
            reloadProjectMenu.Size = new System.Drawing.Size(277, 22);
            reloadProjectMenu.Text = "Re&load Project from Disk";

            // toolStripSeparator33
            toolStripSeparator33.Name = "toolStripSeparator33";
            toolStripSeparator33.Size = new System.Drawing.Size(274, 6);

            // saveProjectMenu
            saveProjectMenu.Name = "saveProjectMenu";
            saveProjectMenu.MenuClickEvent += new System.EventHandler(MenuSaveProject);
            saveProjectMenu.RequiresProject = true;
            saveProjectMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.S);
            saveProjectMenu.Size = new System.Drawing.Size(277, 22);
            saveProjectMenu.Text = "&Save Project";

            // saveProjectAsMenu
            saveProjectAsMenu.Name = "saveProjectAsMenu";
            saveProjectAsMenu.MenuClickEvent += new System.EventHandler(MenuSaveProjectAs);
            saveProjectAsMenu.RequiresProject = true;
            saveProjectAsMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.Shift | Keys.S);
            saveProjectAsMenu.Size = new System.Drawing.Size(277, 22);
            saveProjectAsMenu.Text = "Save Project &As ...";

            // saveProjectAsAdvancedMenu
            saveProjectAsAdvancedMenu.Name = "saveProjectAsAdvancedMenu";
            saveProjectAsAdvancedMenu.MenuClickEvent += new System.EventHandler(MenuSaveProjectAsAdvanced);
            saveProjectAsAdvancedMenu.RequiresProject = true;
            saveProjectAsAdvancedMenu.Size = new System.Drawing.Size(277, 22);
            saveProjectAsAdvancedMenu.Text = "Save Pro&ject As (Advanced) ...";

            // toolStripSeparator17
            toolStripSeparator17.Name = "toolStripSeparator17";
            toolStripSeparator17.Size = new System.Drawing.Size(274, 6);

            // closeProjectMenu
            closeProjectMenu.Name = "closeProjectMenu";
            closeProjectMenu.MenuClickEvent += new System.EventHandler(MenuCloseProject);
            closeProjectMenu.RequiresProject = true;
            closeProjectMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.F4);
            closeProjectMenu.Size = new System.Drawing.Size(277, 22);
            closeProjectMenu.Text = "&Close Project";

            // separatorOpenExecutionFileMenu
            separatorOpenExecutionFileMenu.Name = "separatorOpenExecutionFileMenu";
            separatorOpenExecutionFileMenu.Size = new System.Drawing.Size(274, 6);

            // separatorConvertUrl
            separatorConvertUrl.Name = "separatorConvertUrl";
            separatorConvertUrl.Size = new System.Drawing.Size(274, 6);

            // openExecutionFileMenu
            openExecutionFileMenu.Name = "openExecutionFileMenu";
            openExecutionFileMenu.MenuClickEvent += new System.EventHandler(MenuOpenExecutionFile);
            openExecutionFileMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.Shift | Keys.O);
            openExecutionFileMenu.Size = new System.Drawing.Size(277, 22);
            openExecutionFileMenu.Text = "Open &Execution File ...";

            // recentExecutionFileMenu
            recentExecutionFileMenu.Name = "recentExecutionFileMenu";
            recentExecutionFileMenu.Size = new System.Drawing.Size(277, 22);
            recentExecutionFileMenu.Text = "Recent Execution &File";

            // toolStripSeparator26
            toolStripSeparator26.Name = "toolStripSeparator26";
            toolStripSeparator26.Size = new System.Drawing.Size(274, 6);

            // exitMenu
            exitMenu.CanHaveOpenExecution = true;
            exitMenu.Name = "exitMenu";
            exitMenu.MenuClickEvent += new System.EventHandler(MenuExit);
            exitMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Alt | Keys.F4);
            exitMenu.Size = new System.Drawing.Size(277, 22);
            exitMenu.Text = "E&xit";

            // projectMenuGroup
            projectMenuGroup.DropDownItems.AddRange(new ToolStripItem[] { projectPropertiesMenu, toolStripSeparator11, newItemMenu, editItemMenu, deleteItemMenu, cloneItemMenu, closeItemMenu, toolStripMenuItem8, applyItemChangesMenu, applyAllItemChangesMenu, toolStripSeparator45, findItemMenu, toolStripSeparator25, changeExecutionCountMenu, toolStripSeparator36, changeExecutionOrderMenu, manageExecutionOrderMenu, alignExecutionOrderMenu, compactExecutionOrderMenu, toolStripSeparator41, manageDisplayGroupsMenu, moveBetweenDisplayGroupsMenu, toolStripSeparator43, manageExecutionGroupsMenu, separatorConvertUrl, convertToRelativeUrlMenu, convertToAbsoluteUrlMenu });
            projectMenuGroup.Name = "projectMenuGroup";
            projectMenuGroup.Size = new System.Drawing.Size(56, 20);
            projectMenuGroup.Tag = "";
            projectMenuGroup.Text = "&Project";

            // projectPropertiesMenu
            projectPropertiesMenu.CanHaveOpenExecution = true;
            projectPropertiesMenu.Name = "projectPropertiesMenu";
            projectPropertiesMenu.MenuClickEvent += new System.EventHandler(MenuProjectProperties);
            projectPropertiesMenu.RequiresProject = true;
            projectPropertiesMenu.ShortcutKeys = Keys.F4;
            projectPropertiesMenu.Size = new System.Drawing.Size(314, 22);
            projectPropertiesMenu.Text = "&Properties ...";

            // toolStripSeparator11
            toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new System.Drawing.Size(311, 6);

            // newItemMenu
            newItemMenu.Name = "newItemMenu";
            newItemMenu.MenuClickEvent += new System.EventHandler(MenuNewItem);
            newItemMenu.RequiresProject = true;
            newItemMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.I);
            newItemMenu.Size = new System.Drawing.Size(314, 22);
            newItemMenu.Text = "&New Item ...";

            // editItemMenu
            editItemMenu.CanHaveOpenExecution = true;
            editItemMenu.Name = "editItemMenu";
            editItemMenu.MenuClickEvent += new System.EventHandler(MenuEditItem);
            editItemMenu.RequiresProject = true;
            editItemMenu.RequiresSelectedItem = true;
            editItemMenu.RequiresSelectedMainTab = true;
            editItemMenu.ShortcutKeys = Keys.Control | Keys.E;
            editItemMenu.Size = new System.Drawing.Size(314, 22);
            editItemMenu.Text = "&Edit Items ...";

            // deleteItemMenu
            deleteItemMenu.Name = "deleteItemMenu";
            deleteItemMenu.MenuClickEvent += new System.EventHandler(MenuDeleteItem);
            deleteItemMenu.RequiresProject = true;
            deleteItemMenu.RequiresSelectedItem = true;
            deleteItemMenu.RequiresSelectedMainTab = true;
            deleteItemMenu.ShortcutKeys = Keys.Delete;
            deleteItemMenu.Size = new System.Drawing.Size(314, 22);
            deleteItemMenu.Text = "&Delete Items";

            // toolStripMenuItem8
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem8.Size = new System.Drawing.Size(311, 6);

            // applyItemChangesMenu
            applyItemChangesMenu.Name = "applyItemChangesMenu";
            applyItemChangesMenu.MenuClickEvent += new System.EventHandler(MenuApplyItem);
            applyItemChangesMenu.RequiresOpenedDirtyItem = true;
            applyItemChangesMenu.RequiresOpenedItem = true;
            applyItemChangesMenu.RequiresProject = true;
            applyItemChangesMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.L);
            applyItemChangesMenu.Size = new System.Drawing.Size(314, 22);
            applyItemChangesMenu.Text = "Apply Changes for &Selected Item";

            // applyAllItemChangesMenu
            applyAllItemChangesMenu.Name = "applyAllItemChangesMenu";
            applyAllItemChangesMenu.MenuClickEvent += new System.EventHandler(MenuApplyAllItems);
            applyAllItemChangesMenu.RequiresDirtyTabs = true;
            applyAllItemChangesMenu.RequiresProject = true;
            applyAllItemChangesMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.Shift | Keys.L);
            applyAllItemChangesMenu.Size = new System.Drawing.Size(314, 22);
            applyAllItemChangesMenu.Text = "Apply Changes for &All Items";

            // cloneItemMenu
            cloneItemMenu.Name = "cloneItemMenu";
            cloneItemMenu.MenuClickEvent += new System.EventHandler(MenuCloneItem);
            cloneItemMenu.RequiresProject = true;
            cloneItemMenu.RequiresSelectedItem = true;
            cloneItemMenu.RequiresSelectedMainTab = true;
            cloneItemMenu.RequiresSingleSelectedItem = true;
            cloneItemMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.D);
            cloneItemMenu.Size = new System.Drawing.Size(314, 22);
            cloneItemMenu.Text = "D&uplicate Item";

            // toolStripSeparator45
            toolStripSeparator45.Name = "toolStripSeparator45";
            toolStripSeparator45.Size = new System.Drawing.Size(311, 6);

            // findItemMenu
            findItemMenu.CanHaveOpenExecution = true;
            findItemMenu.Name = "findItemMenu";
            findItemMenu.MenuClickEvent += new System.EventHandler(MenuFindItems);
            findItemMenu.RequiresProject = true;
            findItemMenu.RequiresProjectItems = true;
            findItemMenu.RequiresSelectedMainTab = true;
            findItemMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.F);
            findItemMenu.Size = new System.Drawing.Size(314, 22);
            findItemMenu.Text = "&Find Items ...";

            // toolStripSeparator25
            toolStripSeparator25.Name = "toolStripSeparator25";
            toolStripSeparator25.Size = new System.Drawing.Size(311, 6);

            // changeExecutionCountMenu
            changeExecutionCountMenu.Name = "changeExecutionCountMenu";
            changeExecutionCountMenu.MenuClickEvent += new System.EventHandler(MenuChangeExecutionCount);
            changeExecutionCountMenu.RequiresProject = true;
            changeExecutionCountMenu.RequiresSelectedMainTab = true;
            changeExecutionCountMenu.RequiresSingleSelectedItem = true;
            changeExecutionCountMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.H);
            changeExecutionCountMenu.Size = new System.Drawing.Size(314, 22);
            changeExecutionCountMenu.Text = "Change Item Execution C&ount ...";

            // toolStripSeparator36
            toolStripSeparator36.Name = "toolStripSeparator36";
            toolStripSeparator36.Size = new System.Drawing.Size(311, 6);

            // changeExecutionOrderMenu
            changeExecutionOrderMenu.Name = "changeExecutionOrderMenu";
            changeExecutionOrderMenu.MenuClickEvent += new System.EventHandler(MenuChangeExecutionOrder);
            changeExecutionOrderMenu.RequiresProject = true;
            changeExecutionOrderMenu.RequiresSelectedMainTab = true;
            changeExecutionOrderMenu.RequiresSingleSelectedItem = true;
            changeExecutionOrderMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.Shift | Keys.T);
            changeExecutionOrderMenu.Size = new System.Drawing.Size(314, 22);
            changeExecutionOrderMenu.Text = "Change &Item Execution Order ...";

            alignExecutionOrderContext.Name = "alignExecutionOrderContext";
            alignExecutionOrderContext.MenuClickEvent += new System.EventHandler(MenuAlignExecutionOrder);
            alignExecutionOrderContext.Size = new System.Drawing.Size(314, 22);
            alignExecutionOrderContext.Text = "Align Execution Order";
            alignExecutionOrderContext.RequiresProject = true;
            alignExecutionOrderContext.RequiresSelectedMainTab = true;

            compactExecutionOrderContext.Name = "compactExecutionOrderContext";
            compactExecutionOrderContext.MenuClickEvent += new System.EventHandler(MenuCompactExecutionOrder);
            compactExecutionOrderContext.Size = new System.Drawing.Size(314, 22);
            compactExecutionOrderContext.Text = "Compact Execution Order";
            compactExecutionOrderContext.RequiresProject = true;
            compactExecutionOrderContext.RequiresSelectedMainTab = true;

            // manageExecutionOrderMenu
            manageExecutionOrderMenu.Name = "manageExecutionOrderMenu";
            manageExecutionOrderMenu.MenuClickEvent += new System.EventHandler(MenuManageExecutionOrder);
            manageExecutionOrderMenu.RequiresProject = true;
            manageExecutionOrderMenu.RequiresProjectItems = true;
            manageExecutionOrderMenu.RequiresSelectedMainTab = true;
            manageExecutionOrderMenu.Size = new System.Drawing.Size(314, 22);
            manageExecutionOrderMenu.Text = "&Manage Execution Order ...";

            // alignExecutionOrderMenu
            alignExecutionOrderMenu.Name = "alignExecutionOrderMenu";
            alignExecutionOrderMenu.MenuClickEvent += new System.EventHandler(MenuAlignExecutionOrder);
            alignExecutionOrderMenu.RequiresProject = true;
            alignExecutionOrderMenu.RequiresProjectItems = true;
            alignExecutionOrderMenu.RequiresSelectedMainTab = true;
            alignExecutionOrderMenu.Size = new System.Drawing.Size(314, 22);
            alignExecutionOrderMenu.Text = "A&lign Execution Order";

            // compactExecutionOrderMenu
            compactExecutionOrderMenu.Name = "compactExecutionOrderMenu";
            compactExecutionOrderMenu.MenuClickEvent += new System.EventHandler(MenuCompactExecutionOrder);
            compactExecutionOrderMenu.RequiresProject = true;
            compactExecutionOrderMenu.RequiresProjectItems = true;
            compactExecutionOrderMenu.RequiresSelectedMainTab = true;
            compactExecutionOrderMenu.Size = new System.Drawing.Size(314, 22);
            compactExecutionOrderMenu.Text = "Compac&t Execution Order";

            // toolStripSeparator41
            toolStripSeparator41.Name = "toolStripSeparator41";
            toolStripSeparator41.Size = new System.Drawing.Size(311, 6);

            // toolStripSeparator40
            toolStripSeparator40.Name = "toolStripSeparator40";
            toolStripSeparator40.Size = new System.Drawing.Size(311, 6);

            // manageDisplayGroupsMenu
            manageDisplayGroupsMenu.Name = "manageDisplayGroupsMenu";
            manageDisplayGroupsMenu.MenuClickEvent += new System.EventHandler(MenuManageDisplayGroups);
            manageDisplayGroupsMenu.RequiresProject = true;
            manageDisplayGroupsMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.G);
            manageDisplayGroupsMenu.Size = new System.Drawing.Size(314, 22);
            manageDisplayGroupsMenu.Text = "Manage Display G&roups ...";

            // moveBetweenDisplayGroupsMenu
            moveBetweenDisplayGroupsMenu.Name = "moveBetweenDisplayGroupsMenu";
            moveBetweenDisplayGroupsMenu.MenuClickEvent += new System.EventHandler(MenuManageDisplayGroupItems);
            moveBetweenDisplayGroupsMenu.RequiresProject = true;
            moveBetweenDisplayGroupsMenu.RequiresDisplayGroups = true;
            moveBetweenDisplayGroupsMenu.Size = new System.Drawing.Size(314, 22);
            moveBetweenDisplayGroupsMenu.Text = "Move Items Bet&ween Display Groups ...";

            // manageExecutionGroupsMenu
            manageExecutionGroupsMenu.Name = "manageExecutionGroupsMenu";
            manageExecutionGroupsMenu.MenuClickEvent += new System.EventHandler(MenuOpenExecutionGroups);
            manageExecutionGroupsMenu.RequiresProject = true;
            manageExecutionGroupsMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.Shift | Keys.G);
            manageExecutionGroupsMenu.Size = new System.Drawing.Size(314, 22);
            manageExecutionGroupsMenu.Text = "Manage Execution &Groups ...";

            // closeItemMenu
            closeItemMenu.CanHaveOpenExecution = true;
            closeItemMenu.Name = "closeItemMenu";
            closeItemMenu.MenuClickEvent += new System.EventHandler(MenuCloseItem);
            closeItemMenu.RequiresOpenedItem = true;
            closeItemMenu.RequiresProject = true;
            closeItemMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.W);
            closeItemMenu.Size = new System.Drawing.Size(314, 22);
            closeItemMenu.Text = "&Close Item";

            // runMenuGroup
            runMenuGroup.DropDownItems.AddRange(new ToolStripItem[] { executeSelectedMenu, executeAllMenu, executeGroupMenu, toolStripSeparator13, executeSelectedWithoutMenu, executeAllWithoutMenu, executeGroupWithoutMenu, toolStripSeparator29, executeAsBasicMenu, toolStripSeparator46, executionOptionsMenu });
            runMenuGroup.Name = "runMenuGroup";
            runMenuGroup.Size = new System.Drawing.Size(40, 20);
            runMenuGroup.Tag = "";
            runMenuGroup.Text = "&Run";

            // executeSelectedMenu
            executeSelectedMenu.Name = "executeSelectedMenu";
            executeSelectedMenu.MenuClickEvent += new System.EventHandler(MenuExecuteSelected);
            executeSelectedMenu.RequiresProject = true;
            executeSelectedMenu.RequiresSelectedItem = true;
            executeSelectedMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.F5);
            executeSelectedMenu.Size = new System.Drawing.Size(291, 22);
            executeSelectedMenu.Text = "Execute &Selected List Items ...";

            // executeAllMenu
            executeAllMenu.Name = "executeAllMenu";
            executeAllMenu.MenuClickEvent += new System.EventHandler(MenuExecuteAll);
            executeAllMenu.RequiresProject = true;
            executeAllMenu.RequiresProjectItems = true;
            executeAllMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.Shift | Keys.F5);
            executeAllMenu.Size = new System.Drawing.Size(291, 22);
            executeAllMenu.Text = "Execute &All List Items ...";

            // executeGroupMenu
            executeGroupMenu.Name = "executeGroupMenu";
            executeGroupMenu.RequiresExecutionGroups = true;
            executeGroupMenu.RequiresProject = true;
            executeGroupMenu.Size = new System.Drawing.Size(291, 22);
            executeGroupMenu.Text = "Execute &Group";

            // toolStripSeparator13
            toolStripSeparator13.Name = "toolStripSeparator13";
            toolStripSeparator13.Size = new System.Drawing.Size(288, 6);

            // executeSelectedWithoutMenu
            executeSelectedWithoutMenu.Name = "executeSelectedWithoutMenu";
            executeSelectedWithoutMenu.MenuClickEvent += new System.EventHandler(MenuExecuteSelectedWithout);
            executeSelectedWithoutMenu.RequiresProject = true;
            executeSelectedWithoutMenu.RequiresSelectedItem = true;
            executeSelectedWithoutMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.F6);
            executeSelectedWithoutMenu.Size = new System.Drawing.Size(291, 22);
            executeSelectedWithoutMenu.Text = "Execute Selected List &Items (Lite) ...";

            // executeAllWithoutMenu
            executeAllWithoutMenu.Name = "executeAllWithoutMenu";
            executeAllWithoutMenu.MenuClickEvent += new System.EventHandler(MenuExecuteAllWithout);
            executeAllWithoutMenu.RequiresProject = true;
            executeAllWithoutMenu.RequiresProjectItems = true;
            executeAllWithoutMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.Shift | Keys.F6);
            executeAllWithoutMenu.Size = new System.Drawing.Size(291, 22);
            executeAllWithoutMenu.Text = "Execute All List I&tems (Lite) ...";

            // executeGroupWithoutMenu
            executeGroupWithoutMenu.Name = "executeGroupWithoutMenu";
            executeGroupWithoutMenu.RequiresExecutionGroups = true;
            executeGroupWithoutMenu.RequiresProject = true;
            executeGroupWithoutMenu.Size = new System.Drawing.Size(291, 22);
            executeGroupWithoutMenu.Text = "Execute G&roup (Lite)";

            // toolStripSeparator29
            toolStripSeparator29.Name = "toolStripSeparator29";
            toolStripSeparator29.Size = new System.Drawing.Size(288, 6);

            // executeAsBasicMenu
            executeAsBasicMenu.Name = "executeAsBasicMenu";
            executeAsBasicMenu.MenuClickEvent += new System.EventHandler(MenuExecuteItemAsBasicRequest);
            executeAsBasicMenu.RequiresProject = true;
            executeAsBasicMenu.RequiresProjectItems = true;
            executeAsBasicMenu.RequiresSelectedItem = true;
            executeAsBasicMenu.RequiresSingleSelectedItem = true;
            executeAsBasicMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.F9);
            executeAsBasicMenu.Size = new System.Drawing.Size(291, 22);
            executeAsBasicMenu.Text = "&Execute Single List Item in Request Window ...";

            // toolStripSeparator46
            toolStripSeparator46.Name = "toolStripSeparator46";
            toolStripSeparator46.Size = new System.Drawing.Size(288, 6);

            // executionOptionsMenu
            executionOptionsMenu.Name = "executionOptionsMenu";
            executionOptionsMenu.MenuClickEvent += new System.EventHandler(MenuExecutionOptions);
            executionOptionsMenu.Size = new System.Drawing.Size(291, 22);
            executionOptionsMenu.Text = "&Manage Execution Options ...";

            // toolsMenuGroup
            toolsMenuGroup.DropDownItems.AddRange(new ToolStripItem[] { basicRequestMenu, openAsBasicMenu, openGroupAsBasicMenu, curlSeparator, createCurlSelectedMenu, createCurlAllMenu, createCurlGroupMenu, separatorAuthenticationMenu, authenticationMenu, defineProjectAuthenticationDataMenu, toolStripSeparator40, oauthMenu, oauthSetMenu, defineProjectOauthDataMenu, separatorProxyMenu, manageProxyMenu, useProxyMenu, toolStripSeparator38, cliMenu, separatorCliMenu, resetAllWindowsMenu, resetColumnsMenu, toolStripSeparator23, colorThemeMenu, toolStripSeparator48, optionsMenu });
            toolsMenuGroup.Name = "toolsMenuGroup";
            toolsMenuGroup.Size = new System.Drawing.Size(46, 20);
            toolsMenuGroup.Tag = "";
            toolsMenuGroup.Text = "&Tools";

            // basicRequestMenu
            basicRequestMenu.Name = "basicRequestMenu";
            basicRequestMenu.MenuClickEvent += new System.EventHandler(MenuBasicRequest);
            basicRequestMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.B);
            basicRequestMenu.Size = new System.Drawing.Size(313, 22);
            basicRequestMenu.Text = "Open &Request Window ...";

            // openAsBasicMenu
            openAsBasicMenu.Name = "openAsBasicMenu";
            openAsBasicMenu.MenuClickEvent += new System.EventHandler(MenuOpenItemAsBasicRequest);
            openAsBasicMenu.RequiresProject = true;
            openAsBasicMenu.RequiresSelectedItem = true;
            openAsBasicMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.F8);
            openAsBasicMenu.Size = new System.Drawing.Size(313, 22);
            openAsBasicMenu.Text = "Open Selected List &Items in Request Window ...";

            // openGroupAsBasicMenu
            openGroupAsBasicMenu.Name = "openGroupAsBasicMenu";
            openGroupAsBasicMenu.RequiresExecutionGroups = true;
            openGroupAsBasicMenu.RequiresProject = true;
            openGroupAsBasicMenu.Size = new System.Drawing.Size(313, 22);
            openGroupAsBasicMenu.Text = "Open &Group Items in Request Window";

            // curlSeparator
            curlSeparator.Name = "curlSeparator";
            curlSeparator.Size = new System.Drawing.Size(310, 6);

            // createCurlSelectedMenu
            createCurlSelectedMenu.Name = "createCurlSelectedMenu";
            createCurlSelectedMenu.MenuClickEvent += new System.EventHandler(MenuCreateCurlSelected);
            createCurlSelectedMenu.RequiresProject = true;
            createCurlSelectedMenu.RequiresSelectedItem = true;
            createCurlSelectedMenu.Size = new System.Drawing.Size(313, 22);
            createCurlSelectedMenu.Text = "Prepare Curl Commands for &Selected List Items ...";

            // createCurlAllMenu
            createCurlAllMenu.Name = "createCurlAllMenu";
            createCurlAllMenu.MenuClickEvent += new System.EventHandler(MenuCreateCurlAll);
            createCurlAllMenu.RequiresProject = true;
            createCurlAllMenu.RequiresProjectItems = true;
            createCurlAllMenu.Size = new System.Drawing.Size(313, 22);
            createCurlAllMenu.Text = "Prepare Curl Commands for All List I&tems ...";

            // createCurlGroupMenu
            createCurlGroupMenu.Name = "createCurlGroupMenu";
            createCurlGroupMenu.RequiresExecutionGroups = true;
            createCurlGroupMenu.RequiresProject = true;
            createCurlGroupMenu.Size = new System.Drawing.Size(313, 22);
            createCurlGroupMenu.Text = "Prepare Curl Commands &for Group Items";

            // separatorAuthenticationMenu
            separatorAuthenticationMenu.Name = "separatorAuthenticationMenu";
            separatorAuthenticationMenu.Size = new System.Drawing.Size(310, 6);

            // authenticationMenu
            authenticationMenu.Name = "authenticationMenu";
            authenticationMenu.MenuClickEvent += new System.EventHandler(MenuAuthenticationData);
            authenticationMenu.RequiresProject = true;
            authenticationMenu.Size = new System.Drawing.Size(313, 22);
            authenticationMenu.Text = "Manage &Authentication Data ...";

            // oauthMenu
            oauthMenu.Name = "oauthMenu";
            oauthMenu.MenuClickEvent += new System.EventHandler(MenuAuthorizationCode);
            oauthMenu.RequiresProject = true;
            oauthMenu.Size = new System.Drawing.Size(313, 22);
            oauthMenu.Text = "Obtai&n OAuth Access Data ...";

            // oauthSetMenu
            oauthSetMenu.Name = "oauthSetMenu";
            oauthSetMenu.MenuClickEvent += new System.EventHandler(MenuAuthorizationCodeSet);
            oauthSetMenu.RequiresProject = true;
            oauthSetMenu.Size = new System.Drawing.Size(313, 22);
            oauthSetMenu.Text = "&Manually Specify OAuth Access Data ...";

            // separatorProxyMenu
            separatorProxyMenu.Name = "separatorProxyMenu";
            separatorProxyMenu.Size = new System.Drawing.Size(310, 6);

            // manageProxyMenu
            manageProxyMenu.Name = "manageProxyMenu";
            manageProxyMenu.MenuClickEvent += new System.EventHandler(MenuManageProxy);
            manageProxyMenu.Size = new System.Drawing.Size(313, 22);
            manageProxyMenu.Text = "Manage &Proxy ...";

            // useProxyMenu
            useProxyMenu.Name = "useProxyMenu";
            useProxyMenu.MenuClickEvent += new System.EventHandler(MenuUseProxy);
            useProxyMenu.RequiresProxy = true;
            useProxyMenu.ShortcutKeys = Keys.Control | Keys.Shift | Keys.P;
            useProxyMenu.Size = new System.Drawing.Size(313, 22);
            useProxyMenu.Text = "&Use Proxy";

            // toolStripSeparator38
            toolStripSeparator38.Name = "toolStripSeparator38";
            toolStripSeparator38.Size = new System.Drawing.Size(310, 6);

            // cliMenu
            cliMenu.CanHaveOpenExecution = true;
            cliMenu.DropDownItems.AddRange(new ToolStripItem[] { cliOpenCommandMenu, cliOpenWizardMenu, cliHelpMenu });
            cliMenu.Name = "cliMenu";
            cliMenu.Size = new System.Drawing.Size(313, 22);
            cliMenu.Text = "Command &Line Interface";

            // cliOpenCommandMenu
            cliOpenCommandMenu.Name = "cliOpenCommandMenu";
            cliOpenCommandMenu.MenuClickEvent += new System.EventHandler(MenuCliOpenCommand);
            cliOpenCommandMenu.Size = new System.Drawing.Size(288, 22);
            cliOpenCommandMenu.Text = "Open Command Line &Interface";

            // cliOpenWizardMenu
            cliOpenWizardMenu.Name = "cliOpenWizardMenu";
            cliOpenWizardMenu.MenuClickEvent += new System.EventHandler(MenuCliOpenWizard);
            cliOpenWizardMenu.Size = new System.Drawing.Size(288, 22);
            cliOpenWizardMenu.Text = "Open Command Line Interface &Wizard ...";

            // cliHelpMenu
            cliHelpMenu.Name = "cliHelpMenu";
            cliHelpMenu.MenuClickEvent += new System.EventHandler(MenuCliHelp);
            cliHelpMenu.Size = new System.Drawing.Size(288, 22);
            cliHelpMenu.Text = "Command Line Interface &Help";

            // separatorCliMenu
            separatorCliMenu.Name = "separatorCliMenu";
            separatorCliMenu.Size = new System.Drawing.Size(310, 6);

            // resetAllWindowsMenu
            resetAllWindowsMenu.Name = "resetAllWindowsMenu";
            resetAllWindowsMenu.MenuClickEvent += new System.EventHandler(MenuResetAllWindows);
            resetAllWindowsMenu.Size = new System.Drawing.Size(313, 22);
            resetAllWindowsMenu.Text = "Reset &Windows";

            // resetColumnsMenu
            resetColumnsMenu.Name = "resetColumnsMenu";
            resetColumnsMenu.MenuClickEvent += new System.EventHandler(MenuResetColumns);
            resetColumnsMenu.Size = new System.Drawing.Size(313, 22);
            resetColumnsMenu.Text = "Reset &Columns";

            // toolStripSeparator23
            toolStripSeparator23.Name = "toolStripSeparator23";
            toolStripSeparator23.Size = new System.Drawing.Size(310, 6);

            // colorThemeMenu
            colorThemeMenu.Name = "colorThemeMenu";
            colorThemeMenu.MenuClickEvent += new System.EventHandler(MenuColorTheme);
            colorThemeMenu.Size = new System.Drawing.Size(313, 22);
            colorThemeMenu.Text = "Color Th&eme ...";

            // toolStripSeparator48
            toolStripSeparator48.Name = "toolStripSeparator48";
            toolStripSeparator48.Size = new System.Drawing.Size(310, 6);

            // toolStripSeparator49
            toolStripSeparator49.Name = "toolStripSeparator49";
            toolStripSeparator49.Size = new System.Drawing.Size(310, 6);

            // toolStripSeparator50
            toolStripSeparator50.Name = "toolStripSeparator50";
            toolStripSeparator50.Size = new System.Drawing.Size(310, 6);

            // toolStripSeparator51
            toolStripSeparator51.Name = "toolStripSeparator51";
            toolStripSeparator51.Size = new System.Drawing.Size(310, 6);

            // optionsMenu
            optionsMenu.CanHaveOpenExecution = true;
            optionsMenu.Name = "optionsMenu";
            optionsMenu.MenuClickEvent += new System.EventHandler(MenuShowOptionsForm);
            optionsMenu.Size = new System.Drawing.Size(313, 22);
            optionsMenu.Text = "&Options ...";

            // windowMenuGroup
            windowMenuGroup.Name = "windowMenuGroup";
            windowMenuGroup.Size = new System.Drawing.Size(63, 20);
            windowMenuGroup.SkipSubMenus = true;
            windowMenuGroup.Text = "&Window";

            // helpMenuGroup
            helpMenuGroup.DropDownItems.AddRange(new ToolStripItem[] { viewHelpMenu, toolStripSeparator18, openSampleProjectMenu, toolStripSeparator37, visitWebSiteMenu, feedbackMenu, releaseHistoryMenu, toolStripSeparator50, rateMenu, toolStripMenuItem19, checkUpdatesMenu, toolStripSeparator5, aboutMenu });
            helpMenuGroup.Name = "helpMenuGroup";
            helpMenuGroup.Size = new System.Drawing.Size(44, 20);
            helpMenuGroup.Tag = "";
            helpMenuGroup.Text = "&Help";

            // viewHelpMenu
            viewHelpMenu.CanHaveOpenExecution = true;
            viewHelpMenu.Name = "viewHelpMenu";
            viewHelpMenu.MenuClickEvent += new System.EventHandler(MenuViewHelp);
            viewHelpMenu.ShortcutKeys = Keys.F1;
            viewHelpMenu.Size = new System.Drawing.Size(217, 22);
            viewHelpMenu.Text = "&Browse Documentation";

            // toolStripSeparator18
            toolStripSeparator18.Name = "toolStripSeparator18";
            toolStripSeparator18.Size = new System.Drawing.Size(214, 6);

            // openSampleProjectMenu
            openSampleProjectMenu.Name = "openSampleProjectMenu";
            openSampleProjectMenu.MenuClickEvent += new System.EventHandler(MenuOpenSampleProject);
            openSampleProjectMenu.Size = new System.Drawing.Size(217, 22);
            openSampleProjectMenu.Text = "Open &Sample Project";

            // toolStripSeparator37
            toolStripSeparator37.Name = "toolStripSeparator37";
            toolStripSeparator37.Size = new System.Drawing.Size(214, 6);

            // visitWebSiteMenu
            visitWebSiteMenu.CanHaveOpenExecution = true;
            visitWebSiteMenu.Name = "visitWebSiteMenu";
            visitWebSiteMenu.MenuClickEvent += new System.EventHandler(MenuVisitWebSite);
            visitWebSiteMenu.Size = new System.Drawing.Size(217, 22);
            visitWebSiteMenu.Text = "{0} &Website";

            // feedbackMenu
            feedbackMenu.CanHaveOpenExecution = true;
            feedbackMenu.Name = "feedbackMenu";
            feedbackMenu.MenuClickEvent += new System.EventHandler(MenuFeedback);
            feedbackMenu.Size = new System.Drawing.Size(217, 22);
            feedbackMenu.Text = "&Contact Us";

            // releaseHistoryMenu
            releaseHistoryMenu.CanHaveOpenExecution = true;
            releaseHistoryMenu.Name = "releaseHistoryMenu";
            releaseHistoryMenu.MenuClickEvent += new System.EventHandler(MenuReleaseHistory);
            releaseHistoryMenu.Size = new System.Drawing.Size(217, 22);
            releaseHistoryMenu.Text = "&Release History";

            // rateMenu
            rateMenu.CanHaveOpenExecution = true;
            rateMenu.Name = "rateMenu";
            rateMenu.MenuClickEvent += new System.EventHandler(MenuRate);
            rateMenu.Size = new System.Drawing.Size(217, 22);
            rateMenu.Text = "Ra&te HttpMaster";

            // toolStripMenuItem19
            toolStripMenuItem19.Name = "toolStripMenuItem19";
            toolStripMenuItem19.Size = new System.Drawing.Size(214, 6);

            // checkUpdatesMenu
            checkUpdatesMenu.CanHaveOpenExecution = true;
            checkUpdatesMenu.Name = "checkUpdatesMenu";
            checkUpdatesMenu.MenuClickEvent += new System.EventHandler(MenuCheckUpdates);
            checkUpdatesMenu.Size = new System.Drawing.Size(217, 22);
            checkUpdatesMenu.Text = "Check for &Updates ...";

            // toolStripSeparator5
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(214, 6);

            // aboutMenu
            aboutMenu.CanHaveOpenExecution = true;
            aboutMenu.Name = "aboutMenu";
            aboutMenu.MenuClickEvent += new System.EventHandler(MenuAbout);
            aboutMenu.Size = new System.Drawing.Size(217, 22);
            aboutMenu.Text = "&About {0}";

            // mainToolStrip
            mainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            mainToolStrip.Items.AddRange(new ToolStripItem[] { newProjectButton, openProjectButton, toolStripSeparator2, saveProjectButton, toolStripSeparator3, closeProjectButton, separatorOpenExecutionFileButton, openExecutionFileButton, toolStripSeparator27, projectPropertiesButton, toolStripSeparator7, newItemButton, editItemButton, deleteItemButton, cloneItemButton, toolStripSeparator6, applyItemChangesButton, applyAllItemChangesButton, toolStripSeparator44, findItemButton, toolStripSeparator21, manageExecutionOrderButton, toolStripSeparator20, manageDisplayGroupsButton, moveBetweenDisplayGroupsButton, searchDisplayGroupsButton, separatorManageExecutionGroupsButton, manageExecutionGroupsButton, toolStripSeparator10, executeSelectedButton, executeAllButton, executeTabsButton, executeGroupButton, executeAsBasicButton, toolStripSeparator47, basicRequestButton, openAsBasicButton, openGroupAsBasicButton, curlButtonSeparator, createCurlSelectedButton, toolStripSeparator30, authenticationButton, oauthButton, separatorCliButton, cliButton, toolStripSeparator39, optionsButton, toolStripSeparator49, rateButton, updateAvailableLabel });
            mainToolStrip.Location = new System.Drawing.Point(0, 24);
            mainToolStrip.Name = "mainToolStrip";
            mainToolStrip.Size = new System.Drawing.Size(1008, 25);
            mainToolStrip.TabIndex = 1;
            mainToolStrip.Text = "toolStrip1";

            // newProjectButton
            newProjectButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            newProjectButton.DropDownItems.AddRange(new ToolStripItem[] { projectWizardSplitMenu, newProjectSwaggerSplitMenu });
            newProjectButton.Image = (System.Drawing.Image)resources.GetObject("newProjectButton.Image");
            newProjectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            newProjectButton.Name = "newProjectButton";
            newProjectButton.ButtonClickEvent += new System.EventHandler(MenuNewProject);
            newProjectButton.Size = new System.Drawing.Size(32, 22);
            newProjectButton.Tag = "";
            newProjectButton.ToolTipText = "Create new project";

            // projectWizardSplitMenu
            projectWizardSplitMenu.Name = "projectWizardSplitMenu";
            projectWizardSplitMenu.MenuClickEvent += new System.EventHandler(MenuProjectWizard);
            projectWizardSplitMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.Shift | Keys.N);
            projectWizardSplitMenu.Size = new System.Drawing.Size(264, 22);
            projectWizardSplitMenu.Text = "New Project Wizard ...";

            // newProjectSwaggerSplitMenu
            newProjectSwaggerSplitMenu.Name = "newProjectSwaggerSplitMenu";
            newProjectSwaggerSplitMenu.MenuClickEvent += new System.EventHandler(MenuNewProjectSwagger);
            newProjectSwaggerSplitMenu.Size = new System.Drawing.Size(264, 22);
            newProjectSwaggerSplitMenu.Text = "New Project from OpenAPI Data ...";

            // openProjectButton
            openProjectButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            openProjectButton.Image = (System.Drawing.Image)resources.GetObject("openProjectButton.Image");
            openProjectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            openProjectButton.Name = "openProjectButton";
            openProjectButton.ButtonClickEvent += new System.EventHandler(MenuOpenProject);
            openProjectButton.Size = new System.Drawing.Size(32, 22);
            openProjectButton.ToolTipText = "Open existing project";

            // toolStripSeparator2
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);

            // saveProjectButton
            saveProjectButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            saveProjectButton.DropDownItems.AddRange(new ToolStripItem[] { saveProjectAsSplitMenu, saveProjectAsAdvancedSplitMenu });
            saveProjectButton.Image = (System.Drawing.Image)resources.GetObject("saveProjectButton.Image");
            saveProjectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            saveProjectButton.Name = "saveProjectButton";
            saveProjectButton.ButtonClickEvent += new System.EventHandler(MenuSaveProject);
            saveProjectButton.Size = new System.Drawing.Size(32, 22);
            saveProjectButton.ToolTipText = "Save project to disk";

            // saveProjectAsSplitMenu
            saveProjectAsSplitMenu.Name = "saveProjectAsSplitMenu";
            saveProjectAsSplitMenu.MenuClickEvent += new System.EventHandler(MenuSaveProjectAs);
            saveProjectAsSplitMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Control | Keys.Shift | Keys.S);
            saveProjectAsSplitMenu.Size = new System.Drawing.Size(238, 22);
            saveProjectAsSplitMenu.Text = "Save Project As ...";

            // saveProjectAsAdvancedSplitMenu
            saveProjectAsAdvancedSplitMenu.Name = "saveProjectAsAdvancedSplitMenu";
            saveProjectAsAdvancedSplitMenu.MenuClickEvent += new System.EventHandler(MenuSaveProjectAsAdvanced);
            saveProjectAsAdvancedSplitMenu.Size = new System.Drawing.Size(238, 22);
            saveProjectAsAdvancedSplitMenu.Text = "Save Project As (Advanced) ...";

            // toolStripSeparator3
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 25);

            // closeProjectButton
            closeProjectButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            closeProjectButton.Image = (System.Drawing.Image)resources.GetObject("closeProjectButton.Image");
            closeProjectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            closeProjectButton.Name = "closeProjectButton";
            closeProjectButton.ButtonClickEvent += new System.EventHandler(MenuCloseProject);
            closeProjectButton.Size = new System.Drawing.Size(23, 22);
            closeProjectButton.ToolTipText = "Close open project";

            // separatorOpenExecutionFileButton
            separatorOpenExecutionFileButton.Name = "separatorOpenExecutionFileButton";
            separatorOpenExecutionFileButton.Size = new System.Drawing.Size(6, 25);

            // openExecutionFileButton
            openExecutionFileButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            openExecutionFileButton.Image = (System.Drawing.Image)resources.GetObject("openExecutionFileButton.Image");
            openExecutionFileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            openExecutionFileButton.Name = "openExecutionFileButton";
            openExecutionFileButton.ButtonClickEvent += new System.EventHandler(MenuOpenExecutionFile);
            openExecutionFileButton.Size = new System.Drawing.Size(32, 22);
            openExecutionFileButton.ToolTipText = "Open saved execution file";

            // toolStripSeparator27
            toolStripSeparator27.Name = "toolStripSeparator27";
            toolStripSeparator27.Size = new System.Drawing.Size(6, 25);

            // projectPropertiesButton
            projectPropertiesButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            projectPropertiesButton.DropDownItems.AddRange(new ToolStripItem[] { manageProjectGlobalUrlSplitMenu, manageProjectHeadersSplitMenu, manageProjectParametersSplitMenu, manageProjectValidationsSplitMenu, manageProjectChainingSplitMenu, manageProjectAuthenticationSplitMenu, manageProjectCertificatesSplitMenu });
            projectPropertiesButton.Image = (System.Drawing.Image)resources.GetObject("projectPropertiesButton.Image");
            projectPropertiesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            projectPropertiesButton.Name = "projectPropertiesButton";
            projectPropertiesButton.ButtonClickEvent += new System.EventHandler(MenuProjectProperties);
            projectPropertiesButton.Size = new System.Drawing.Size(23, 22);
            projectPropertiesButton.ToolTipText = "Edit project properties";

            // toolStripSeparator7
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(6, 25);

            // newItemButton
            newItemButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            newItemButton.Image = (System.Drawing.Image)resources.GetObject("newItemButton.Image");
            newItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            newItemButton.Name = "newItemButton";
            newItemButton.ButtonClickEvent += new System.EventHandler(MenuNewItem);
            newItemButton.Size = new System.Drawing.Size(32, 22);
            newItemButton.ToolTipText = "Add new request item to the project or display group";

            // editItemButton
            editItemButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            editItemButton.Image = (System.Drawing.Image)resources.GetObject("editItemButton.Image");
            editItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            editItemButton.Name = "editItemButton";
            editItemButton.ButtonClickEvent += new System.EventHandler(MenuEditItem);
            editItemButton.Size = new System.Drawing.Size(23, 22);
            editItemButton.ToolTipText = "Edit selected request items";

            // deleteItemButton
            deleteItemButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            deleteItemButton.Image = (System.Drawing.Image)resources.GetObject("deleteItemButton.Image");
            deleteItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            deleteItemButton.Name = "deleteItemButton";
            deleteItemButton.ButtonClickEvent += new System.EventHandler(MenuDeleteItem);
            deleteItemButton.Size = new System.Drawing.Size(23, 22);
            deleteItemButton.ToolTipText = "Delete selected request items";

            // toolStripSeparator6
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(6, 25);

            // applyItemChangesButton
            applyItemChangesButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            applyItemChangesButton.Image = (System.Drawing.Image)resources.GetObject("applyItemChangesButton.Image");
            applyItemChangesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            applyItemChangesButton.Name = "applyItemChangesButton";
            applyItemChangesButton.ButtonClickEvent += new System.EventHandler(MenuApplyItem);
            applyItemChangesButton.Size = new System.Drawing.Size(23, 22);
            applyItemChangesButton.Text = "toolStripButton1";
            applyItemChangesButton.ToolTipText = "Apply changes for the selected request item";

            // applyAllItemChangesButton
            applyAllItemChangesButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            applyAllItemChangesButton.Image = (System.Drawing.Image)resources.GetObject("applyAllItemChangesButton.Image");
            applyAllItemChangesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            applyAllItemChangesButton.Name = "applyAllItemChangesButton";
            applyAllItemChangesButton.ButtonClickEvent += new System.EventHandler(MenuApplyAllItems);
            applyAllItemChangesButton.Size = new System.Drawing.Size(23, 22);
            applyAllItemChangesButton.ToolTipText = "Apply changes for all open request items";

            // cloneItemButton
            cloneItemButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            cloneItemButton.Image = (System.Drawing.Image)resources.GetObject("cloneItemButton.Image");
            cloneItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            cloneItemButton.Name = "cloneItemButton";
            cloneItemButton.ButtonClickEvent += new System.EventHandler(MenuCloneItem);
            cloneItemButton.Size = new System.Drawing.Size(23, 22);
            cloneItemButton.ToolTipText = "Duplicate selected request item";

            // toolStripSeparator43
            toolStripSeparator43.Name = "toolStripSeparator43";
            toolStripSeparator43.Size = new System.Drawing.Size(311, 6);

            // toolStripSeparator44
            toolStripSeparator44.Name = "toolStripSeparator44";
            toolStripSeparator44.Size = new System.Drawing.Size(6, 25);

            // findItemButton
            findItemButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            findItemButton.Image = (System.Drawing.Image)resources.GetObject("findItemButton.Image");
            findItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            findItemButton.Name = "findItemButton";
            findItemButton.ButtonClickEvent += new System.EventHandler(MenuFindItems);
            findItemButton.Size = new System.Drawing.Size(23, 22);

            // toolStripSeparator21
            toolStripSeparator21.Name = "toolStripSeparator21";
            toolStripSeparator21.Size = new System.Drawing.Size(6, 25);

            // manageExecutionOrderButton
            manageExecutionOrderButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            manageExecutionOrderButton.Image = (System.Drawing.Image)resources.GetObject("manageExecutionOrderButton.Image");
            manageExecutionOrderButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            manageExecutionOrderButton.Name = "manageExecutionOrderButton";
            manageExecutionOrderButton.ButtonClickEvent += new System.EventHandler(MenuManageExecutionOrder);
            manageExecutionOrderButton.Size = new System.Drawing.Size(32, 22);
            manageExecutionOrderButton.Text = "Manage execution order of request items";

            // toolStripSeparator20
            toolStripSeparator20.Name = "toolStripSeparator20";
            toolStripSeparator20.Size = new System.Drawing.Size(6, 25);

            // manageDisplayGroupsButton
            manageDisplayGroupsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            manageDisplayGroupsButton.DropDownItems.AddRange(new ToolStripItem[] { addItemsToDisplayGroupSplitMenu, removeItemsFromDisplayGroupSplitMenu, renameDisplayGroupSplitMenu });
            manageDisplayGroupsButton.Image = (System.Drawing.Image)resources.GetObject("manageDisplayGroupsButton.Image");
            manageDisplayGroupsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            manageDisplayGroupsButton.Name = "manageDisplayGroupsButton";
            manageDisplayGroupsButton.ButtonClickEvent += new System.EventHandler(MenuManageDisplayGroups);
            manageDisplayGroupsButton.Size = new System.Drawing.Size(32, 22);
            manageDisplayGroupsButton.Text = "Manage display groups";

            // addItemsToDisplayGroupSplitMenu
            addItemsToDisplayGroupSplitMenu.Name = "addItemsToDisplayGroupSplitMenu";
            addItemsToDisplayGroupSplitMenu.MenuClickEvent += new System.EventHandler(MenuAddItemsToDisplayGroup);
            addItemsToDisplayGroupSplitMenu.RequiresProject = true;
            addItemsToDisplayGroupSplitMenu.RequiresProjectItems = true;
            addItemsToDisplayGroupSplitMenu.RequiresSelectedItem = true;
            addItemsToDisplayGroupSplitMenu.RequiresSelectedMainTab = true;
            addItemsToDisplayGroupSplitMenu.Size = new System.Drawing.Size(302, 22);
            addItemsToDisplayGroupSplitMenu.Text = "Add Selected Items to Display Group ...";

            // removeItemsFromDisplayGroupSplitMenu
            removeItemsFromDisplayGroupSplitMenu.Name = "removeItemsFromDisplayGroupSplitMenu";
            removeItemsFromDisplayGroupSplitMenu.MenuClickEvent += new System.EventHandler(MenuRemoveItemsFromDisplayGroup);
            removeItemsFromDisplayGroupSplitMenu.RequiresProject = true;
            removeItemsFromDisplayGroupSplitMenu.RequiresProjectItems = true;
            removeItemsFromDisplayGroupSplitMenu.RequiresSelectedItem = true;
            removeItemsFromDisplayGroupSplitMenu.RequiresSelectedMainTab = true;
            removeItemsFromDisplayGroupSplitMenu.Size = new System.Drawing.Size(302, 22);
            removeItemsFromDisplayGroupSplitMenu.Text = "Remove Selected Items from Display Group";

            // searchDisplayGroupsButton
            searchDisplayGroupsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            searchDisplayGroupsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            searchDisplayGroupsButton.Name = "searchDisplayGroupsButton";
            searchDisplayGroupsButton.Size = new System.Drawing.Size(20, 22);

            // separatorManageExecutionGroupsButton
            separatorManageExecutionGroupsButton.Name = "separatorManageExecutionGroupsButton";
            separatorManageExecutionGroupsButton.Size = new System.Drawing.Size(6, 25);

            // manageExecutionGroupsButton
            manageExecutionGroupsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            manageExecutionGroupsButton.DropDownItems.AddRange(new ToolStripItem[] { createNewExecutionGroupSplitMenu });
            manageExecutionGroupsButton.Image = (System.Drawing.Image)resources.GetObject("manageExecutionGroupsButton.Image");
            manageExecutionGroupsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            manageExecutionGroupsButton.Name = "manageExecutionGroupsButton";
            manageExecutionGroupsButton.ButtonClickEvent += new System.EventHandler(MenuOpenExecutionGroups);
            manageExecutionGroupsButton.Size = new System.Drawing.Size(32, 22);
            manageExecutionGroupsButton.Text = "Manage execution groups and conditional execution";

            // createNewExecutionGroupSplitMenu
            createNewExecutionGroupSplitMenu.Name = "createNewExecutionGroupSplitMenu";
            createNewExecutionGroupSplitMenu.MenuClickEvent += new System.EventHandler(MenuAddItemsToExecutionGroup);
            createNewExecutionGroupSplitMenu.RequiresProject = true;
            createNewExecutionGroupSplitMenu.RequiresProjectItems = true;
            createNewExecutionGroupSplitMenu.RequiresSelectedItem = true;
            createNewExecutionGroupSplitMenu.RequiresSelectedMainTab = true;
            createNewExecutionGroupSplitMenu.Size = new System.Drawing.Size(292, 22);
            createNewExecutionGroupSplitMenu.Text = "Add Selected Items to Execution Group ...";

            // toolStripSeparator10
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new System.Drawing.Size(6, 25);

            // executeSelectedButton
            executeSelectedButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            executeSelectedButton.Image = (System.Drawing.Image)resources.GetObject("executeSelectedButton.Image");
            executeSelectedButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            executeSelectedButton.Name = "executeSelectedButton";
            executeSelectedButton.ButtonClickEvent += new System.EventHandler(MenuExecuteSelected);
            executeSelectedButton.Size = new System.Drawing.Size(23, 22);
            executeSelectedButton.ToolTipText = "Execute selected list items";

            // executeAllButton
            executeAllButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            executeAllButton.Image = (System.Drawing.Image)resources.GetObject("executeAllButton.Image");
            executeAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            executeAllButton.Name = "executeAllButton";
            executeAllButton.ButtonClickEvent += new System.EventHandler(MenuExecuteAll);
            executeAllButton.Size = new System.Drawing.Size(23, 22);
            executeAllButton.ToolTipText = "Execute all list items";

            // executeGroupButton
            executeGroupButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            executeGroupButton.Image = (System.Drawing.Image)resources.GetObject("executeGroupButton.Image");
            executeGroupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            executeGroupButton.Name = "executeGroupButton";
            executeGroupButton.ShowDropDownArrow = false;
            executeGroupButton.Size = new System.Drawing.Size(20, 22);
            executeGroupButton.Text = "toolStripDropDownButton1";
            executeGroupButton.ToolTipText = "Execute items from the execution group";

            // executeAsBasicButton
            executeAsBasicButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            executeAsBasicButton.Image = (System.Drawing.Image)resources.GetObject("executeAsBasicButton.Image");
            executeAsBasicButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            executeAsBasicButton.Name = "executeAsBasicButton";
            executeAsBasicButton.ButtonClickEvent += new System.EventHandler(MenuExecuteItemAsBasicRequest);
            executeAsBasicButton.Size = new System.Drawing.Size(23, 22);
            executeAsBasicButton.ToolTipText = "Execute single list item in request window";

            // toolStripSeparator47
            toolStripSeparator47.Name = "toolStripSeparator47";
            toolStripSeparator47.Size = new System.Drawing.Size(6, 25);

            // basicRequestButton
            basicRequestButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            basicRequestButton.Image = (System.Drawing.Image)resources.GetObject("basicRequestButton.Image");
            basicRequestButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            basicRequestButton.Name = "basicRequestButton";
            basicRequestButton.ButtonClickEvent += new System.EventHandler(MenuBasicRequest);
            basicRequestButton.Size = new System.Drawing.Size(23, 22);
            basicRequestButton.ToolTipText = "Open request window";

            // openAsBasicButton
            openAsBasicButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            openAsBasicButton.Image = (System.Drawing.Image)resources.GetObject("openAsBasicButton.Image");
            openAsBasicButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            openAsBasicButton.Name = "openAsBasicButton";
            openAsBasicButton.ButtonClickEvent += new System.EventHandler(MenuOpenItemAsBasicRequest);
            openAsBasicButton.Size = new System.Drawing.Size(23, 22);
            openAsBasicButton.ToolTipText = "Open selected list items in request window";

            // openGroupAsBasicButton
            openGroupAsBasicButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            openGroupAsBasicButton.Image = (System.Drawing.Image)resources.GetObject("openGroupAsBasicButton.Image");
            openGroupAsBasicButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            openGroupAsBasicButton.Name = "openGroupAsBasicButton";
            openGroupAsBasicButton.ShowDropDownArrow = false;
            openGroupAsBasicButton.Size = new System.Drawing.Size(20, 22);
            openGroupAsBasicButton.Text = "toolStripDropDownButton1";
            openGroupAsBasicButton.ToolTipText = "Open items from the execution group in request window";

            // curlButtonSeparator
            curlButtonSeparator.Name = "curlButtonSeparator";
            curlButtonSeparator.Size = new System.Drawing.Size(6, 25);

            // createCurlSelectedButton
            createCurlSelectedButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            createCurlSelectedButton.Image = (System.Drawing.Image)resources.GetObject("createCurlSelectedButton.Image");
            createCurlSelectedButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            createCurlSelectedButton.Name = "createCurlSelectedButton";
            createCurlSelectedButton.ButtonClickEvent += new System.EventHandler(MenuCreateCurlSelected);
            createCurlSelectedButton.Size = new System.Drawing.Size(23, 22);
            createCurlSelectedButton.ToolTipText = "Prepare curl commands for selected list items";

            // moveBetweenDisplayGroupsButton
            moveBetweenDisplayGroupsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            moveBetweenDisplayGroupsButton.Image = (System.Drawing.Image)resources.GetObject("moveBetweenDisplayGroupsButton.Image");
            moveBetweenDisplayGroupsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            moveBetweenDisplayGroupsButton.Name = "moveBetweenDisplayGroupsButton";
            moveBetweenDisplayGroupsButton.ButtonClickEvent += new System.EventHandler(MenuManageDisplayGroupItems);
            moveBetweenDisplayGroupsButton.Size = new System.Drawing.Size(23, 22);
            moveBetweenDisplayGroupsButton.ToolTipText = "Move items between display groups";

            // toolStripSeparator30
            toolStripSeparator30.Name = "toolStripSeparator30";
            toolStripSeparator30.Size = new System.Drawing.Size(6, 25);

            // authenticationButton
            authenticationButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            authenticationButton.Image = (System.Drawing.Image)resources.GetObject("authenticationButton.Image");
            authenticationButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            authenticationButton.Name = "authenticationButton";
            authenticationButton.ShowDefineInProjectMenu = true;
            authenticationButton.AuthenticationDataManageAction = MenuAuthenticationData;
            authenticationButton.AuthenticationDataManageProjectAction = MenuProjectAuthentication;
            authenticationButton.Size = new System.Drawing.Size(23, 22);

            // oauthButton
            oauthButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            oauthButton.Image = (System.Drawing.Image)resources.GetObject("oauthButton.Image");
            oauthButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            oauthButton.Name = "oauthButton";
            oauthButton.ShowDefineInProjectMenu = true;
            oauthButton.AuthorizationDataObtainAction = MenuAuthorizationCode;
            oauthButton.AuthorizationDataSetAction = MenuAuthorizationCodeSet;
            oauthButton.AuthorizationDataManageProjectAction = MenuProjectAuthentication;
            oauthButton.Size = new System.Drawing.Size(32, 22);
            oauthButton.ToolTipText = "Obtain OAuth access data";

            // separatorCliButton
            separatorCliButton.Name = "separatorCliButton";
            separatorCliButton.Size = new System.Drawing.Size(6, 25);

            // cliButton
            cliButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            cliButton.DropDownItems.AddRange(new ToolStripItem[] { cliOpenCommandMenuButton, cliOpenWizardMenuButton, cliHelpMenuButton });
            cliButton.Image = (System.Drawing.Image)resources.GetObject("cliButton.Image");
            cliButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            cliButton.Name = "cliButton";
            cliButton.ShowDropDownArrow = false;
            cliButton.Size = new System.Drawing.Size(20, 22);
            cliButton.ToolTipText = "Command line interface";

            // cliOpenCommandMenuButton
            cliOpenCommandMenuButton.Name = "cliOpenCommandMenuButton";
            cliOpenCommandMenuButton.MenuClickEvent += new System.EventHandler(MenuCliOpenCommand);
            cliOpenCommandMenuButton.Size = new System.Drawing.Size(288, 22);
            cliOpenCommandMenuButton.Text = "Open Command Line Interface";

            // cliOpenWizardMenuButton
            cliOpenWizardMenuButton.Name = "cliOpenWizardMenuButton";
            cliOpenWizardMenuButton.MenuClickEvent += new System.EventHandler(MenuCliOpenWizard);
            cliOpenWizardMenuButton.Size = new System.Drawing.Size(288, 22);
            cliOpenWizardMenuButton.Text = "Open Command Line Interface Wizard ...";

            // cliHelpMenuButton
            cliHelpMenuButton.Name = "cliHelpMenuButton";
            cliHelpMenuButton.MenuClickEvent += new System.EventHandler(MenuCliHelp);
            cliHelpMenuButton.Size = new System.Drawing.Size(288, 22);
            cliHelpMenuButton.Text = "Command Line Interface Help";

            // toolStripSeparator39
            toolStripSeparator39.Name = "toolStripSeparator39";
            toolStripSeparator39.Size = new System.Drawing.Size(6, 25);

            // optionsButton
            optionsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            optionsButton.Image = (System.Drawing.Image)resources.GetObject("optionsButton.Image");
            optionsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            optionsButton.Name = "optionsButton";
            optionsButton.ButtonClickEvent += new System.EventHandler(MenuShowOptionsForm);
            optionsButton.Size = new System.Drawing.Size(23, 22);
            optionsButton.ToolTipText = "Manage options";

            // rateButton
            rateButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            rateButton.Image = (System.Drawing.Image)resources.GetObject("rateButton.Image");
            rateButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            rateButton.Name = "rateButton";
            rateButton.ButtonClickEvent += new System.EventHandler(MenuRate);
            rateButton.Size = new System.Drawing.Size(23, 22);
            rateButton.ToolTipText = "Rate HttpMaster";

            // executeTabsButton
            executeTabsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            executeTabsButton.DropDownItems.AddRange(new ToolStripItem[] { executeTabItemsMenu, executeTabItemsPureMenu, toolStripSeparator52, openTabItemsAsBasicRequestMenu, curlTabsSeparator, createCurlCommandTabsMenu });
            executeTabsButton.Image = (System.Drawing.Image)resources.GetObject("executeTabsButton.Image");
            executeTabsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            executeTabsButton.Name = "executeTabsButton";
            executeTabsButton.ShowDropDownArrow = false;
            executeTabsButton.Size = new System.Drawing.Size(20, 22);
            executeTabsButton.ToolTipText = "Execute all request items in open tabs";

            // executeTabItemsMenu
            executeTabItemsMenu.Name = "executeTabsItemMenu";
            executeTabItemsMenu.ShortcutKeys = Keys.Alt | Keys.F5;
            executeTabItemsMenu.Size = new System.Drawing.Size(308, 22);
            executeTabItemsMenu.Text = "Execute Items in Open Tabs ...";
            executeTabItemsMenu.MenuClickEvent += new System.EventHandler(executeTabItemsMenu_MenuClickEvent);

            // executeTabItemsPureMenu
            executeTabItemsPureMenu.Name = "executeTabItemsPureMenu";
            executeTabItemsPureMenu.ShortcutKeys = Keys.Alt | Keys.F6;
            executeTabItemsPureMenu.Size = new System.Drawing.Size(308, 22);
            executeTabItemsPureMenu.Text = "Execute Items in Open Tabs (Lite) ...";
            executeTabItemsPureMenu.MenuClickEvent += new System.EventHandler(executeTabItemsPureMenu_MenuClickEvent);

            // toolStripSeparator52
            toolStripSeparator52.Name = "toolStripSeparator52";
            toolStripSeparator52.Size = new System.Drawing.Size(305, 6);

            // openTabItemsAsBasicRequestMenu
            openTabItemsAsBasicRequestMenu.Name = "openTabItemsAsBasicRequestMenu";
            openTabItemsAsBasicRequestMenu.ShortcutKeys = (System.Windows.Forms.Keys)(Keys.Alt | Keys.F8);
            openTabItemsAsBasicRequestMenu.Size = new System.Drawing.Size(308, 22);
            openTabItemsAsBasicRequestMenu.Text = "Open Items of Open Tabs in Request Window ...";
            openTabItemsAsBasicRequestMenu.MenuClickEvent += new System.EventHandler(openTabItemsAsBasicRequestMenu_MenuClickEvent);

            // curlTabsSeparator
            curlTabsSeparator.Name = "curlTabsSeparator";
            curlTabsSeparator.Size = new System.Drawing.Size(305, 6);

            // createCurlCommandTabsMenu
            createCurlCommandTabsMenu.Name = "createCurlCommandTabsMenu";
            createCurlCommandTabsMenu.MenuClickEvent += new System.EventHandler(MenuCreateCurlTabs);
            createCurlCommandTabsMenu.Size = new System.Drawing.Size(308, 22);
            createCurlCommandTabsMenu.Text = "Prepare Curl Commands for Items in Open Tabs ...";

            // updateAvailableLabel
            updateAvailableLabel.Alignment = ToolStripItemAlignment.Right;
            updateAvailableLabel.IsLink = true;
            updateAvailableLabel.LinkBehavior = LinkBehavior.AlwaysUnderline;
            updateAvailableLabel.Name = "updateAvailableLabel";
            updateAvailableLabel.Overflow = ToolStripItemOverflow.Never;
            updateAvailableLabel.Size = new System.Drawing.Size(45, 22);
            updateAvailableLabel.Text = "Update";
            updateAvailableLabel.Visible = false;
            updateAvailableLabel.Click += new System.EventHandler(updateAvailableLabel_Click);

            // mainStatusBar
            mainStatusBar.Items.AddRange(new ToolStripItem[] { statusBarItemData, statusBarProjectData, statusBarProjectFile, statusBarProjectEncoding });
            mainStatusBar.Location = new System.Drawing.Point(0, 707);
            mainStatusBar.Name = "mainStatusBar";
            mainStatusBar.ShowItemToolTips = true;
            mainStatusBar.Size = new System.Drawing.Size(1008, 22);
            mainStatusBar.SizingGrip = false;
            mainStatusBar.TabIndex = 3;
            mainStatusBar.Text = "statusStrip1";

            // statusBarItemData
            statusBarItemData.Name = "statusBarItemData";
            statusBarItemData.Size = new System.Drawing.Size(0, 17);
            statusBarItemData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // statusBarProjectData
            statusBarProjectData.BorderSides = ToolStripStatusLabelBorderSides.Left;
            statusBarProjectData.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            statusBarProjectData.Name = "statusBarProjectData";
            statusBarProjectData.Size = new System.Drawing.Size(4, 17);

            // statusBarProjectFile
            statusBarProjectFile.IsLink = true;
            statusBarProjectFile.Name = "statusBarProjectFile";
            statusBarProjectFile.Size = new System.Drawing.Size(985, 17);
            statusBarProjectFile.Spring = true;
            statusBarProjectFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            statusBarProjectFile.Click += new System.EventHandler(statusBarProjectFile_Click);

            // statusBarProjectEncoding
            statusBarProjectEncoding.BorderSides = ToolStripStatusLabelBorderSides.Left;
            statusBarProjectEncoding.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            statusBarProjectEncoding.Name = "statusBarProjectEncoding";
            statusBarProjectEncoding.Size = new System.Drawing.Size(4, 17);
            statusBarProjectEncoding.ToolTipText = "Project file encoding";

            // manageProjectGlobalUrlSplitMenu
            manageProjectGlobalUrlSplitMenu.Name = "manageProjectGlobalUrlSplitMenu";
            manageProjectGlobalUrlSplitMenu.MenuClickEvent += new System.EventHandler(MenuProjectGlobalUrl);
            manageProjectGlobalUrlSplitMenu.RequiresProject = true;
            manageProjectGlobalUrlSplitMenu.Size = new System.Drawing.Size(302, 22);
            manageProjectGlobalUrlSplitMenu.Text = "URL Data ...";

            // manageProjectHeadersSplitMenu
            manageProjectHeadersSplitMenu.Name = "manageProjectHeadersSplitMenu";
            manageProjectHeadersSplitMenu.MenuClickEvent += new System.EventHandler(MenuProjectHeaders);
            manageProjectHeadersSplitMenu.RequiresProject = true;
            manageProjectHeadersSplitMenu.Size = new System.Drawing.Size(302, 22);
            manageProjectHeadersSplitMenu.Text = "Headers ...";

            // manageProjectParametersSplitMenu
            manageProjectParametersSplitMenu.Name = "manageProjectParametersSplitMenu";
            manageProjectParametersSplitMenu.MenuClickEvent += new System.EventHandler(MenuProjectParameters);
            manageProjectParametersSplitMenu.RequiresProject = true;
            manageProjectParametersSplitMenu.Size = new System.Drawing.Size(302, 22);
            manageProjectParametersSplitMenu.Text = "Parameters ...";

            // manageProjectValidationsSplitMenu
            manageProjectValidationsSplitMenu.Name = "manageProjectValidationsSplitMenu";
            manageProjectValidationsSplitMenu.MenuClickEvent += new System.EventHandler(MenuProjectValidations);
            manageProjectValidationsSplitMenu.RequiresProject = true;
            manageProjectValidationsSplitMenu.Size = new System.Drawing.Size(302, 22);
            manageProjectValidationsSplitMenu.Text = "Validations ...";

            // manageProjectChainingSplitMenu
            manageProjectChainingSplitMenu.Name = "manageProjectChainingSplitMenu";
            manageProjectChainingSplitMenu.MenuClickEvent += new System.EventHandler(MenuProjectChaining);
            manageProjectChainingSplitMenu.RequiresProject = true;
            manageProjectChainingSplitMenu.Size = new System.Drawing.Size(302, 22);
            manageProjectChainingSplitMenu.Text = "Chaining ...";

            // manageProjectAuthenticationSplitMenu
            manageProjectAuthenticationSplitMenu.Name = "manageProjectAuthenticationSplitMenu";
            manageProjectAuthenticationSplitMenu.MenuClickEvent += new System.EventHandler(MenuProjectAuthentication);
            manageProjectAuthenticationSplitMenu.RequiresProject = true;
            manageProjectAuthenticationSplitMenu.Size = new System.Drawing.Size(302, 22);
            manageProjectAuthenticationSplitMenu.Text = "Authentication ...";

            // manageProjectCertificatesSplitMenu
            manageProjectCertificatesSplitMenu.Name = "manageProjectCertificatesSplitMenu";
            manageProjectCertificatesSplitMenu.MenuClickEvent += new System.EventHandler(MenuProjectCertificates);
            manageProjectCertificatesSplitMenu.RequiresProject = true;
            manageProjectCertificatesSplitMenu.Size = new System.Drawing.Size(302, 22);
            manageProjectCertificatesSplitMenu.Text = "Certificates ...";

            // mainContextMenu
            mainContextMenu.Items.AddRange(new ToolStripItem[] { executeSelectedContext, executeSelectedWithoutContext, toolStripSeparator14, executeAsBasicContext, executeAsBasicWithGlobalDataContext, toolStripSeparator42, openAsBasicContext, openAsBasicWithGlobalDataContext, toolStripSeparator8, executeSelectedAlternativeContext, executeSelectedWithoutAlternativeContext, curlContextSeparator, createCurlSelectedContext, toolStripSeparator31, findItemContext, toolStripSeparator51, newItemContext, editItemContext, deleteItemContext, cloneItemContext, renameItemContext, toolStripMenuItem4, toggleActiveStatusContext, toolStripMenuItem10, changeExecutionCountContext, toolStripSeparator22, changeExecutionOrderContext, decreaseItemExecutionOrderContext, increaseItemExecutionOrderContext, alignExecutionOrderContext, compactExecutionOrderContext, toolStripSeparator28, manageDisplayGroupsContext, addItemsToDisplayGroupContext, removeItemsFromDisplayGroupContext, moveBetweenDisplayGroupsContext, renameDisplayGroupContext, groupMembershipSeparator, manageExecutionGroupsContext, createNewExecutionGroupContext, groupMembershipContext, toolStripSeparator12, convertToRelativeUrlContext, convertToAbsoluteUrlContext, manageGlobalUrlContext, copyUrlContext, toolStripMenuItem2, visibleColumnsContext, toolStripSeparator35, selectAllContext, selectAllByMethodContext });
            mainContextMenu.Name = "mainContextMenu";
            mainContextMenu.Size = new System.Drawing.Size(323, 720);
            mainContextMenu.Opening += new System.ComponentModel.CancelEventHandler(mainContextMenu_Opening);

            // executeSelectedContext
            executeSelectedContext.Name = "executeSelectedContext";
            executeSelectedContext.MenuClickEvent += new System.EventHandler(MenuExecuteSelected);
            executeSelectedContext.Size = new System.Drawing.Size(322, 22);
            executeSelectedContext.Text = "Execute Selected Items in Execution Window ...";

            // executeSelectedWithoutContext
            executeSelectedWithoutContext.Name = "executeSelectedWithoutContext";
            executeSelectedWithoutContext.MenuClickEvent += new System.EventHandler(MenuExecuteSelectedWithout);
            executeSelectedWithoutContext.Size = new System.Drawing.Size(322, 22);
            executeSelectedWithoutContext.Text = "Execute Selected Items in Execution Window (Lite) ...";

            // toolStripSeparator14
            toolStripSeparator14.Name = "toolStripSeparator14";
            toolStripSeparator14.Size = new System.Drawing.Size(319, 6);

            // executeSelectedAlternativeContext
            executeSelectedAlternativeContext.Name = "executeSelectedAlternativeContext";
            executeSelectedAlternativeContext.MenuClickEvent += new System.EventHandler(MenuExecuteSelectedAlternative);
            executeSelectedAlternativeContext.RequiresMultipleSelectedItems = true;
            executeSelectedAlternativeContext.RequiresProject = true;
            executeSelectedAlternativeContext.Size = new System.Drawing.Size(322, 22);
            executeSelectedAlternativeContext.Text = "ExecuteAlternative";

            // executeSelectedWithoutAlternativeContext
            executeSelectedWithoutAlternativeContext.Name = "executeSelectedWithoutAlternativeContext";
            executeSelectedWithoutAlternativeContext.MenuClickEvent += new System.EventHandler(MenuExecuteSelectedWithoutAlternative);
            executeSelectedWithoutAlternativeContext.RequiresMultipleSelectedItems = true;
            executeSelectedWithoutAlternativeContext.RequiresProject = true;
            executeSelectedWithoutAlternativeContext.Size = new System.Drawing.Size(322, 22);
            executeSelectedWithoutAlternativeContext.Text = "ExecuteAlternativePlain";

            // toolStripSeparator8
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(319, 6);

            // executeAsBasicContext
            executeAsBasicContext.Name = "executeAsBasicContext";
            executeAsBasicContext.MenuClickEvent += new System.EventHandler(MenuExecuteItemAsBasicRequest);
            executeAsBasicContext.Size = new System.Drawing.Size(322, 22);
            executeAsBasicContext.Text = "Execute Single Item in Request Window ...";

            // executeAsBasicWithGlobalDataContext
            executeAsBasicWithGlobalDataContext.Name = "executeAsBasicWithGlobalDataContext";
            executeAsBasicWithGlobalDataContext.RequiresProject = true;
            executeAsBasicWithGlobalDataContext.RequiresProjectItems = true;
            executeAsBasicWithGlobalDataContext.RequiresSelectedItem = true;
            executeAsBasicWithGlobalDataContext.RequiresSingleSelectedItem = true;
            executeAsBasicWithGlobalDataContext.Size = new System.Drawing.Size(322, 22);
            executeAsBasicWithGlobalDataContext.Text = "Execute Single Item in Request Window With Global URL";

            // toolStripSeparator42
            toolStripSeparator42.Name = "toolStripSeparator42";
            toolStripSeparator42.Size = new System.Drawing.Size(319, 6);

            // openAsBasicContext
            openAsBasicContext.Name = "openAsBasicContext";
            openAsBasicContext.MenuClickEvent += new System.EventHandler(MenuOpenItemAsBasicRequest);
            openAsBasicContext.Size = new System.Drawing.Size(322, 22);
            openAsBasicContext.Text = "Open Selected Items in Request Window ...";

            // openAsBasicWithGlobalDataContext
            openAsBasicWithGlobalDataContext.Name = "openAsBasicWithGlobalDataContext";
            openAsBasicWithGlobalDataContext.RequiresProject = true;
            openAsBasicWithGlobalDataContext.RequiresSelectedItem = true;
            openAsBasicWithGlobalDataContext.Size = new System.Drawing.Size(322, 22);
            openAsBasicWithGlobalDataContext.Text = "Open Selected Items in Request Window With Global URL";

            // curlContextSeparator
            curlContextSeparator.Name = "curlContextSeparator";
            curlContextSeparator.Size = new System.Drawing.Size(319, 6);

            // createCurlSelectedContext
            createCurlSelectedContext.Name = "createCurlSelectedContext";
            createCurlSelectedContext.MenuClickEvent += new System.EventHandler(MenuCreateCurlSelected);
            createCurlSelectedContext.Size = new System.Drawing.Size(322, 22);
            createCurlSelectedContext.Text = "Prepare Curl Commands for Selected Items ...";

            // toolStripSeparator31
            toolStripSeparator31.Name = "toolStripSeparator31";
            toolStripSeparator31.Size = new System.Drawing.Size(319, 6);

            // newItemContext
            newItemContext.Name = "newItemContext";
            newItemContext.MenuClickEvent += new System.EventHandler(MenuNewItem);
            newItemContext.Size = new System.Drawing.Size(322, 22);
            newItemContext.Text = "New Item ...";

            // editItemContext
            editItemContext.DefaultItem = true;
            editItemContext.Name = "editItemContext";
            editItemContext.MenuClickEvent += new System.EventHandler(MenuEditItem);
            editItemContext.Size = new System.Drawing.Size(322, 22);
            editItemContext.Text = "Edit Items ...";

            // deleteItemContext
            deleteItemContext.Name = "deleteItemContext";
            deleteItemContext.MenuClickEvent += new System.EventHandler(MenuDeleteItem);
            deleteItemContext.Size = new System.Drawing.Size(322, 22);
            deleteItemContext.Text = "Delete Items";

            // toolStripMenuItem4
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(319, 6);

            // cloneItemContext
            cloneItemContext.Name = "cloneItemContext";
            cloneItemContext.MenuClickEvent += new System.EventHandler(MenuCloneItem);
            cloneItemContext.Size = new System.Drawing.Size(322, 22);
            cloneItemContext.Text = "Duplicate Item";

            // renameItemContext
            renameItemContext.Name = "renameItemContext";
            renameItemContext.MenuClickEvent += new System.EventHandler(MenuRename);
            renameItemContext.RequiresProject = true;
            renameItemContext.RequiresProjectItems = true;
            renameItemContext.RequiresSelectedItem = true;
            renameItemContext.RequiresSelectedMainTab = true;
            renameItemContext.RequiresSingleSelectedItem = true;
            renameItemContext.ShortcutKeys = Keys.Control | Keys.R;
            renameItemContext.Size = new System.Drawing.Size(322, 22);
            renameItemContext.Text = "Rename Item";

            // renameDisplayGroupSplitMenu
            renameDisplayGroupSplitMenu.Name = "renameDisplayGroupSplitMenu";
            renameDisplayGroupSplitMenu.MenuClickEvent += new System.EventHandler(MenuRenameDisplayGroup);
            renameDisplayGroupSplitMenu.RequiresProject = true;
            renameDisplayGroupSplitMenu.RequiresProjectItems = true;
            renameDisplayGroupSplitMenu.RequiresSelectedItem = true;
            renameDisplayGroupSplitMenu.RequiresSelectedMainTab = true;
            renameDisplayGroupSplitMenu.Size = new System.Drawing.Size(322, 22);
            renameDisplayGroupSplitMenu.Text = "Rename Display Group ...";

            // renameDisplayGroupContext
            renameDisplayGroupContext.Name = "renameDisplayGroupContext";
            renameDisplayGroupContext.MenuClickEvent += new System.EventHandler(MenuRenameDisplayGroup);
            renameDisplayGroupContext.RequiresProject = true;
            renameDisplayGroupContext.RequiresProjectItems = true;
            renameDisplayGroupContext.RequiresSelectedItem = true;
            renameDisplayGroupContext.RequiresSelectedMainTab = true;
            renameDisplayGroupContext.Size = new System.Drawing.Size(322, 22);
            renameDisplayGroupContext.Text = "Rename Display Group ...";

            // toggleActiveStatusContext
            toggleActiveStatusContext.Name = "toggleActiveStatusContext";
            toggleActiveStatusContext.MenuClickEvent += new System.EventHandler(MenuToggleActiveStatus);
            toggleActiveStatusContext.RequiresProject = true;
            toggleActiveStatusContext.RequiresProjectItems = true;
            toggleActiveStatusContext.RequiresSelectedItem = true;
            toggleActiveStatusContext.RequiresSelectedMainTab = true;
            toggleActiveStatusContext.ShortcutKeys = Keys.Control | Keys.T;
            toggleActiveStatusContext.Size = new System.Drawing.Size(322, 22);
            toggleActiveStatusContext.Text = "Toggle Active Status for Selected Items";

            // toolStripMenuItem10
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            toolStripMenuItem10.Size = new System.Drawing.Size(319, 6);

            // changeExecutionCountContext
            changeExecutionCountContext.Name = "changeExecutionCountContext";
            changeExecutionCountContext.MenuClickEvent += new System.EventHandler(MenuChangeExecutionCount);
            changeExecutionCountContext.Size = new System.Drawing.Size(322, 22);
            changeExecutionCountContext.Text = "Change Item Execution Count ...";

            // toolStripSeparator22
            toolStripSeparator22.Name = "toolStripSeparator22";
            toolStripSeparator22.Size = new System.Drawing.Size(319, 6);

            // changeExecutionOrderContext
            changeExecutionOrderContext.Name = "changeExecutionOrderContext";
            changeExecutionOrderContext.MenuClickEvent += new System.EventHandler(MenuChangeExecutionOrder);
            changeExecutionOrderContext.Size = new System.Drawing.Size(322, 22);
            changeExecutionOrderContext.Text = "Change Item Execution Order ...";

            // decreaseItemExecutionOrderContext
            decreaseItemExecutionOrderContext.Name = "decreaseItemExecutionOrderContext";
            decreaseItemExecutionOrderContext.RequiresProject = true;
            decreaseItemExecutionOrderContext.RequiresProjectItems = true;
            decreaseItemExecutionOrderContext.RequiresSelectedItem = true;
            decreaseItemExecutionOrderContext.RequiresSelectedMainTab = true;
            decreaseItemExecutionOrderContext.RequiresSingleSelectedItem = true;
            decreaseItemExecutionOrderContext.ShortcutKeys = Keys.Control | Keys.Shift | Keys.D;
            decreaseItemExecutionOrderContext.Size = new System.Drawing.Size(322, 22);
            decreaseItemExecutionOrderContext.Text = "Decrease Item Execution Order";
            decreaseItemExecutionOrderContext.MenuClickEvent += new System.EventHandler(decreaseItemExecutionOrderContext_MenuClickEvent);

            // increaseItemExecutionOrderContext
            increaseItemExecutionOrderContext.Name = "increaseItemExecutionOrderContext";
            increaseItemExecutionOrderContext.RequiresProject = true;
            increaseItemExecutionOrderContext.RequiresProjectItems = true;
            increaseItemExecutionOrderContext.RequiresSelectedItem = true;
            increaseItemExecutionOrderContext.RequiresSelectedMainTab = true;
            increaseItemExecutionOrderContext.RequiresSingleSelectedItem = true;
            increaseItemExecutionOrderContext.ShortcutKeys = Keys.Control | Keys.Shift | Keys.I;
            increaseItemExecutionOrderContext.Size = new System.Drawing.Size(322, 22);
            increaseItemExecutionOrderContext.Text = "Increase Item Execution Order";
            increaseItemExecutionOrderContext.MenuClickEvent += new System.EventHandler(increaseItemExecutionOrderContext_MenuClickEvent);

            // toolStripSeparator28
            toolStripSeparator28.Name = "toolStripSeparator28";
            toolStripSeparator28.Size = new System.Drawing.Size(319, 6);

            // manageDisplayGroupsContext
            manageDisplayGroupsContext.Name = "manageDisplayGroupsContext";
            manageDisplayGroupsContext.MenuClickEvent += new System.EventHandler(MenuManageDisplayGroups);
            manageDisplayGroupsContext.Size = new System.Drawing.Size(322, 22);
            manageDisplayGroupsContext.Text = "Manage Display Groups ...";

            // addItemsToDisplayGroupContext
            addItemsToDisplayGroupContext.Name = "addItemsToDisplayGroupContext";
            addItemsToDisplayGroupContext.MenuClickEvent += new System.EventHandler(MenuAddItemsToDisplayGroup);
            addItemsToDisplayGroupContext.RequiresProject = true;
            addItemsToDisplayGroupContext.RequiresProjectItems = true;
            addItemsToDisplayGroupContext.RequiresSelectedItem = true;
            addItemsToDisplayGroupContext.RequiresSelectedMainTab = true;
            addItemsToDisplayGroupContext.Size = new System.Drawing.Size(322, 22);
            addItemsToDisplayGroupContext.Text = "Add Selected Items to Display Group ...";

            // removeItemsFromDisplayGroupContext
            removeItemsFromDisplayGroupContext.Name = "removeItemsFromDisplayGroupContext";
            removeItemsFromDisplayGroupContext.MenuClickEvent += new System.EventHandler(MenuRemoveItemsFromDisplayGroup);
            removeItemsFromDisplayGroupContext.RequiresProject = true;
            removeItemsFromDisplayGroupContext.RequiresProjectItems = true;
            removeItemsFromDisplayGroupContext.RequiresSelectedItem = true;
            removeItemsFromDisplayGroupContext.RequiresSelectedMainTab = true;
            removeItemsFromDisplayGroupContext.Size = new System.Drawing.Size(322, 22);
            removeItemsFromDisplayGroupContext.Text = "Remove Selected Items from Display Group";

            // moveBetweenDisplayGroupsContext
            moveBetweenDisplayGroupsContext.Name = "moveBetweenDisplayGroupsContext";
            moveBetweenDisplayGroupsContext.MenuClickEvent += new System.EventHandler(MenuManageDisplayGroupItems);
            moveBetweenDisplayGroupsContext.RequiresProject = true;
            moveBetweenDisplayGroupsContext.RequiresProjectItems = true;
            moveBetweenDisplayGroupsContext.Size = new System.Drawing.Size(322, 22);
            moveBetweenDisplayGroupsContext.Text = "Move Items Between Display Groups ...";

            // findItemContext
            findItemContext.Name = "findItemContext";
            findItemContext.MenuClickEvent += new System.EventHandler(MenuFindItems);
            findItemContext.Size = new System.Drawing.Size(322, 22);
            findItemContext.Text = "Find Items ...";

            // groupMembershipSeparator
            groupMembershipSeparator.Name = "groupMembershipSeparator";
            groupMembershipSeparator.Size = new System.Drawing.Size(319, 6);

            // manageExecutionGroupsContext
            manageExecutionGroupsContext.Name = "manageExecutionGroupsContext";
            manageExecutionGroupsContext.MenuClickEvent += new System.EventHandler(MenuOpenExecutionGroups);
            manageExecutionGroupsContext.Size = new System.Drawing.Size(322, 22);
            manageExecutionGroupsContext.Text = "Manage Execution Groups ...";

            // createNewExecutionGroupContext
            createNewExecutionGroupContext.Name = "createNewExecutionGroupContext";
            createNewExecutionGroupContext.MenuClickEvent += new System.EventHandler(MenuAddItemsToExecutionGroup);
            createNewExecutionGroupContext.RequiresProject = true;
            createNewExecutionGroupContext.RequiresProjectItems = true;
            createNewExecutionGroupContext.RequiresSelectedItem = true;
            createNewExecutionGroupContext.RequiresSelectedMainTab = true;
            createNewExecutionGroupContext.Size = new System.Drawing.Size(322, 22);
            createNewExecutionGroupContext.Text = "Add Selected Items to Execution Group ...";

            // groupMembershipContext
            groupMembershipContext.Name = "groupMembershipContext";
            groupMembershipContext.MenuClickEvent += new System.EventHandler(MenuGroupMembership);
            groupMembershipContext.RequiresProject = true;
            groupMembershipContext.RequiresProjectItems = true;
            groupMembershipContext.RequiresSelectedItem = true;
            groupMembershipContext.RequiresSelectedMainTab = true;
            groupMembershipContext.RequiresSingleSelectedItem = true;
            groupMembershipContext.Size = new System.Drawing.Size(322, 22);
            groupMembershipContext.Text = "Execution Group Membership ...";

            // toolStripSeparator12
            toolStripSeparator12.Name = "toolStripSeparator12";
            toolStripSeparator12.Size = new System.Drawing.Size(319, 6);

            // copyUrlContext
            copyUrlContext.CanHaveOpenExecution = true;
            copyUrlContext.Name = "copyUrlContext";
            copyUrlContext.MenuClickEvent += new System.EventHandler(MenuCopyUrl);
            copyUrlContext.RequiresProject = true;
            copyUrlContext.RequiresProjectItems = true;
            copyUrlContext.RequiresSelectedItem = true;
            copyUrlContext.RequiresSelectedMainTab = true;
            copyUrlContext.RequiresSingleSelectedItem = true;
            copyUrlContext.Size = new System.Drawing.Size(322, 22);
            copyUrlContext.Text = "Copy URL to Clipboard";

            // convertToRelativeUrlMenu
            convertToRelativeUrlMenu.Name = "convertToRelativeUrlMenu";
            convertToRelativeUrlMenu.MenuClickEvent += new System.EventHandler(MenuConvertToRelativeUrl);
            convertToRelativeUrlMenu.RequiresProject = true;
            convertToRelativeUrlMenu.RequiresProjectItems = true;
            convertToRelativeUrlMenu.RequiresSelectedItem = true;
            convertToRelativeUrlMenu.RequiresSelectedMainTab = true;
            convertToRelativeUrlMenu.Text = "Convert Selected Items to Relati&ve URL";

            // convertToAbsoluteUrlMenu
            convertToAbsoluteUrlMenu.Name = "convertToAbsoluteUrlMenu";
            convertToAbsoluteUrlMenu.MenuClickEvent += new System.EventHandler(MenuConvertToAbsoluteUrl);
            convertToAbsoluteUrlMenu.RequiresProject = true;
            convertToAbsoluteUrlMenu.RequiresProjectItems = true;
            convertToAbsoluteUrlMenu.RequiresSelectedItem = true;
            convertToAbsoluteUrlMenu.RequiresSelectedMainTab = true;
            convertToAbsoluteUrlMenu.Text = "Convert Selected Items to A&bsolute URL";

            // convertToRelativeUrlContext
            convertToRelativeUrlContext.Name = "convertToRelativeUrlContext";
            convertToRelativeUrlContext.MenuClickEvent += new System.EventHandler(MenuConvertToRelativeUrl);
            convertToRelativeUrlContext.Size = new System.Drawing.Size(322, 22);
            convertToRelativeUrlContext.Text = "Convert Selected Items to Relative URL";

            // convertToAbsoluteUrlContext
            convertToAbsoluteUrlContext.Name = "convertToAbsoluteUrlContext";
            convertToAbsoluteUrlContext.MenuClickEvent += new System.EventHandler(MenuConvertToAbsoluteUrl);
            convertToAbsoluteUrlContext.Size = new System.Drawing.Size(322, 22);
            convertToAbsoluteUrlContext.Text = "Convert Selected Items to Absolute URL";

            // manageGlobalUrlContext
            manageGlobalUrlContext.Name = "manageGlobalUrlContext";
            manageGlobalUrlContext.MenuClickEvent += new System.EventHandler(MenuManageGlobalUrl);
            manageGlobalUrlContext.RequiresProject = true;
            manageGlobalUrlContext.RequiresSelectedMainTab = true;
            manageGlobalUrlContext.Size = new System.Drawing.Size(322, 22);
            manageGlobalUrlContext.Text = "Manage Global URL Data ...";

            // toolStripMenuItem2
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(319, 6);

            // visibleColumnsContext
            visibleColumnsContext.CanHaveOpenExecution = true;
            visibleColumnsContext.Name = "visibleColumnsContext";
            visibleColumnsContext.Size = new System.Drawing.Size(322, 22);
            visibleColumnsContext.Text = "Visible Columns";
            visibleColumnsContext.DropDownOpening += new System.EventHandler(visibleColumnsContext_DropDownOpening);

            // toolStripSeparator35
            toolStripSeparator35.Name = "toolStripSeparator35";
            toolStripSeparator35.Size = new System.Drawing.Size(319, 6);

            // selectAllContext
            selectAllContext.CanHaveOpenExecution = true;
            selectAllContext.Name = "selectAllContext";
            selectAllContext.MenuClickEvent += new System.EventHandler(MenuSelectAll);
            selectAllContext.RequiresProject = true;
            selectAllContext.RequiresProjectItems = true;
            selectAllContext.RequiresSelectedMainTab = true;
            selectAllContext.ShortcutKeys = Keys.Control | Keys.A;
            selectAllContext.Size = new System.Drawing.Size(322, 22);
            selectAllContext.Text = "Select All";

            // selectAllByMethodContext
            selectAllByMethodContext.CanHaveOpenExecution = true;
            selectAllByMethodContext.Name = "selectAllByMethodContext";
            selectAllByMethodContext.RequiresProject = true;
            selectAllByMethodContext.RequiresProjectItems = true;
            selectAllByMethodContext.RequiresSelectedMainTab = true;
            selectAllByMethodContext.Size = new System.Drawing.Size(322, 22);
            selectAllByMethodContext.Text = "Select by Method";

            // toolStripSeparator19
            toolStripSeparator19.Name = "toolStripSeparator19";
            toolStripSeparator19.Size = new System.Drawing.Size(194, 6);

            // updatesBackgroundWorker
            updatesBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(updatesBackgroundWorker_DoWork);
            updatesBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(updatesBackgroundWorker_RunWorkerCompleted);

            // toolStripMenuItem1
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(426, 6);

            // mainTabControl
            mainTabControl.Controls.Add(listTabPage);
            mainTabControl.Dock = DockStyle.Fill;
            mainTabControl.EnableItemReorder = true;
            mainTabControl.HideCloseAllMenu = false;
            mainTabControl.IsBasicRequest = false;
            mainTabControl.IsMainWindow = true;
            mainTabControl.ItemSize = new System.Drawing.Size(150, 25);
            mainTabControl.Location = new System.Drawing.Point(0, 49);
            mainTabControl.Name = "mainTabControl";
            mainTabControl.SelectedIndex = 0;
            mainTabControl.ShowToolTips = true;
            mainTabControl.Size = new System.Drawing.Size(1008, 658);
            mainTabControl.SizeMode = TabSizeMode.Fixed;
            mainTabControl.TabIndex = 2;
            mainTabControl.SelectedIndexChanged += new System.EventHandler(mainTabControl_SelectedIndexChanged);
            mainTabControl.ControlAdded += new ControlEventHandler(AddTabEventHandler);
            mainTabControl.ControlRemoved += new ControlEventHandler(RemoveTabEventHandler);
            mainTabControl.ClosingTab += new System.EventHandler<Other.TabCloseEventArgs>(mainTabControl_ClosingTab);
            mainTabControl.ClosingAllTabs += new System.EventHandler<Other.TabCloseEventArgs>(OnClosingAllTabs);
            mainTabControl.AllTabsRemoved += new System.EventHandler(mainTabControl_AllTabsRemoved);
            mainTabControl.Execute += new System.EventHandler(mainTabControl_Execute);
            mainTabControl.ExecuteLite += new System.EventHandler(mainTabControl_ExecuteLite);
            mainTabControl.ExecuteAsBasic += new System.EventHandler(mainTabControl_ExecuteAsBasic);
            mainTabControl.OpenAsBasic += new System.EventHandler(mainTabControl_OpenAsBasic);
            mainTabControl.ExecuteOpenTabs += new System.EventHandler(executeTabItemsMenu_MenuClickEvent);
            mainTabControl.OpenOpenTabs += new System.EventHandler(openTabItemsAsBasicRequestMenu_MenuClickEvent);
            mainTabControl.ManageTabOptions += new System.EventHandler(mainTabControl_ManageTabOptions);
            
            // listTabPage
            listTabPage.AlreadyBeenSelected = false;
            listTabPage.Controls.Add(projectItemsListView);
            listTabPage.ExecutionsType = GlobalValues.ExecutionsTypeEnum.ProjectItems;
            listTabPage.FullTabText = "Request items";
            listTabPage.IsDirty = false;
            listTabPage.ItemId = null;
            listTabPage.Location = new System.Drawing.Point(4, 29);
            listTabPage.Name = "listTabPage";
            listTabPage.Padding = new Padding(3);
            listTabPage.ShowPartialTabContextMenu = true;
            listTabPage.ShowTabContextMenu = true;
            listTabPage.Size = new System.Drawing.Size(1000, 625);
            listTabPage.TabGroupId = null;
            listTabPage.TabId = "";
            listTabPage.TabIndex = 1;
            listTabPage.TabText = "Request items";
            listTabPage.TabType = TabTypeEnum.MainTab;
            listTabPage.Tag = "";
            listTabPage.Text = "Request items";
            listTabPage.UseVisualStyleBackColor = true;
            
            // projectItemsListView
            projectItemsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            projectItemsListView.ContextMenuStrip = mainContextMenu;
            projectItemsListView.DisableAutoDoubleClick = false;
            projectItemsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            projectItemsListView.EnableItemReorder = false;
            projectItemsListView.FullRowSelect = true;
            projectItemsListView.HideSelection = false;
            projectItemsListView.LabelEdit = true;
            projectItemsListView.LabelInEdit = false;
            projectItemsListView.Location = new System.Drawing.Point(3, 3);
            projectItemsListView.Name = "projectItemsListView";
            projectItemsListView.ShowItemToolTips = true;
            projectItemsListView.Size = new System.Drawing.Size(994, 619);
            projectItemsListView.TabIndex = 3;
            projectItemsListView.Tag = "";
            projectItemsListView.UseCompatibleStateImageBehavior = false;
            projectItemsListView.View = System.Windows.Forms.View.Details;
            projectItemsListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(projectItemsListView_AfterLabelEdit);
            projectItemsListView.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(projectItemsListView_BeforeLabelEdit);
            projectItemsListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(projectItemsListView_ColumnClick);
            projectItemsListView.KeyDown += new KeyEventHandler(projectItemsListView_KeyDown);
            projectItemsListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(projectItemsListView_MouseDoubleClick);
            
            // defineProjectOauthDataMenu
            defineProjectOauthDataMenu.Name = "defineProjectOauthDataMenu";
            defineProjectOauthDataMenu.MenuClickEvent += new System.EventHandler(MenuProjectAuthentication);
            defineProjectOauthDataMenu.Size = new System.Drawing.Size(313, 22);
            defineProjectOauthDataMenu.Text = "&Define OAuth Data in Project ...";
            defineProjectOauthDataMenu.RequiresProject = true;

            // defineProjectAuthenticationDataMenu
            defineProjectAuthenticationDataMenu.Name = "defineProjectAuthenticationDataMenu";
            defineProjectAuthenticationDataMenu.MenuClickEvent += new System.EventHandler(MenuProjectAuthentication);
            defineProjectAuthenticationDataMenu.Size = new System.Drawing.Size(313, 22);
            defineProjectAuthenticationDataMenu.Text = "Define Authentication Data in Pro&ject ...";
            defineProjectAuthenticationDataMenu.RequiresProject = true;
            
            // MainForm
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1008, 729);
            Controls.Add(mainTabControl);
            Controls.Add(mainStatusBar);
            Controls.Add(mainToolStrip);
            Controls.Add(mainMenuStrip);
            MainMenuStrip = mainMenuStrip;
            Name = "MainForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Activated += new System.EventHandler(MainForm_Activated);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(MainForm_FormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(MainForm_FormClosed);
            Load += new System.EventHandler(MainForm_Load);
            Shown += new System.EventHandler(MainForm_Shown);
            mainMenuStrip.ResumeLayout(false);
            mainMenuStrip.PerformLayout();
            mainToolStrip.ResumeLayout(false);
            mainToolStrip.PerformLayout();
            mainStatusBar.ResumeLayout(false);
            mainStatusBar.PerformLayout();
            mainContextMenu.ResumeLayout(false);
            mainTabControl.ResumeLayout(false);
            listTabPage.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components;
        private ThemedMenuStrip mainMenuStrip;
        private AppToolStripMenuItem fileMenuGroup;
        private AppToolStripMenuItem newProjectMenu;
        private AppToolStripMenuItem openProjectMenu;
        private AppToolStripMenuItem recentProjectMenu;
        private ToolStripSeparator toolStripSeparator4;
        private AppToolStripMenuItem projectWizardMenu;
        private ToolStripSeparator toolStripSeparator9;
        private AppToolStripMenuItem newProjectSwaggerMenu;
        private AppToolStripMenuItem updateProjectSwaggerMenu;
        private ToolStripSeparator toolStripSeparator1;
        private AppToolStripMenuItem reloadProjectMenu;
        private ToolStripSeparator toolStripSeparator33;
        private AppToolStripMenuItem saveProjectMenu;
        private AppToolStripMenuItem saveProjectAsMenu;
        private AppToolStripMenuItem saveProjectAsAdvancedMenu;
        private ToolStripSeparator toolStripSeparator17;
        private AppToolStripMenuItem closeProjectMenu;
        private ToolStripSeparator separatorOpenExecutionFileMenu;
        private ToolStripSeparator separatorConvertUrl;
        private AppToolStripMenuItem openExecutionFileMenu;
        private AppToolStripMenuItem recentExecutionFileMenu;
        private ToolStripSeparator toolStripSeparator26;
        private AppToolStripMenuItem exitMenu;
        private AppToolStripMenuItem projectMenuGroup;
        private AppToolStripMenuItem projectPropertiesMenu;
        private ToolStripSeparator toolStripSeparator11;
        private AppToolStripMenuItem newItemMenu;
        private AppToolStripMenuItem editItemMenu;
        private AppToolStripMenuItem deleteItemMenu;
        private ToolStripSeparator toolStripMenuItem8;
        private AppToolStripMenuItem applyItemChangesMenu;
        private AppToolStripMenuItem applyAllItemChangesMenu;
        private AppToolStripMenuItem cloneItemMenu;
        private ToolStripSeparator toolStripSeparator45;
        private AppToolStripMenuItem findItemMenu;
        private ToolStripSeparator toolStripSeparator25;
        private AppToolStripMenuItem changeExecutionCountMenu;
        private ToolStripSeparator toolStripSeparator36;
        private AppToolStripMenuItem changeExecutionOrderMenu;
        private AppToolStripMenuItem alignExecutionOrderContext;
        private AppToolStripMenuItem compactExecutionOrderContext;
        private AppToolStripMenuItem manageExecutionOrderMenu;
        private AppToolStripMenuItem alignExecutionOrderMenu;
        private AppToolStripMenuItem compactExecutionOrderMenu;
        private ToolStripSeparator toolStripSeparator41;
        private ToolStripSeparator toolStripSeparator40;
        private AppToolStripMenuItem manageDisplayGroupsMenu;
        private AppToolStripMenuItem moveBetweenDisplayGroupsMenu;
        private AppToolStripMenuItem manageExecutionGroupsMenu;
        private AppToolStripMenuItem closeItemMenu;
        private AppToolStripMenuItem runMenuGroup;
        private AppToolStripMenuItem executeSelectedMenu;
        private AppToolStripMenuItem executeAllMenu;
        private AppToolStripMenuItem executeGroupMenu;
        private ToolStripSeparator toolStripSeparator13;
        private AppToolStripMenuItem executeSelectedWithoutMenu;
        private AppToolStripMenuItem executeAllWithoutMenu;
        private AppToolStripMenuItem executeGroupWithoutMenu;
        private ToolStripSeparator toolStripSeparator29;
        private AppToolStripMenuItem executeAsBasicMenu;
        private ToolStripSeparator toolStripSeparator46;
        private AppToolStripMenuItem executionOptionsMenu;
        private AppToolStripMenuItem toolsMenuGroup;
        private AppToolStripMenuItem basicRequestMenu;
        private AppToolStripMenuItem openAsBasicMenu;
        private AppToolStripMenuItem openGroupAsBasicMenu;
        private ToolStripSeparator curlSeparator;
        private AppToolStripMenuItem createCurlSelectedMenu;
        private AppToolStripMenuItem createCurlAllMenu;
        private AppToolStripMenuItem createCurlGroupMenu;
        private ToolStripSeparator separatorAuthenticationMenu;
        private AppToolStripMenuItem authenticationMenu;
        private AppToolStripMenuItem oauthMenu;
        private AppToolStripMenuItem oauthSetMenu;
        private ToolStripSeparator separatorProxyMenu;
        private AppToolStripMenuItem manageProxyMenu;
        private AppToolStripMenuItem useProxyMenu;
        private ToolStripSeparator toolStripSeparator38;
        private AppToolStripMenuItem cliMenu;
        private AppToolStripMenuItem cliOpenCommandMenu;
        private AppToolStripMenuItem cliOpenWizardMenu;
        private AppToolStripMenuItem cliHelpMenu;
        private ToolStripSeparator separatorCliMenu;
        private AppToolStripMenuItem resetAllWindowsMenu;
        private AppToolStripMenuItem resetColumnsMenu;
        private ToolStripSeparator toolStripSeparator23;
        private AppToolStripMenuItem colorThemeMenu;
        private ToolStripSeparator toolStripSeparator48;
        private ToolStripSeparator toolStripSeparator49;
        private ToolStripSeparator toolStripSeparator50;
        private ToolStripSeparator toolStripSeparator51;
        private AppToolStripMenuItem optionsMenu;
        private AppToolStripMenuItem helpMenuGroup;
        private AppToolStripMenuItem viewHelpMenu;
        private ToolStripSeparator toolStripSeparator18;
        private AppToolStripMenuItem openSampleProjectMenu;
        private ToolStripSeparator toolStripSeparator37;
        private AppToolStripMenuItem visitWebSiteMenu;
        private AppToolStripMenuItem feedbackMenu;
        private AppToolStripMenuItem releaseHistoryMenu;
        private AppToolStripMenuItem rateMenu;
        private ToolStripSeparator toolStripMenuItem19;
        private AppToolStripMenuItem checkUpdatesMenu;
        private ToolStripSeparator toolStripSeparator5;
        private AppToolStripMenuItem aboutMenu;
        private ThemedToolStrip mainToolStrip;
        private AppToolStripSplitButton newProjectButton;
        private AppToolStripMenuItem projectWizardSplitMenu;
        private AppToolStripMenuItem newProjectSwaggerSplitMenu;
        private AppToolStripSplitButton openProjectButton;
        private ToolStripSeparator toolStripSeparator2;
        private AppToolStripSplitButton saveProjectButton;
        private AppToolStripMenuItem saveProjectAsSplitMenu;
        private AppToolStripMenuItem saveProjectAsAdvancedSplitMenu;
        private ToolStripSeparator toolStripSeparator3;
        private AppToolStripButton closeProjectButton;
        private ToolStripSeparator separatorOpenExecutionFileButton;
        private AppToolStripSplitButton openExecutionFileButton;
        private ToolStripSeparator toolStripSeparator27;
        private AppToolStripSplitButton projectPropertiesButton;
        private ToolStripSeparator toolStripSeparator7;
        private AppToolStripSplitButton newItemButton;
        private AppToolStripButton editItemButton;
        private AppToolStripButton deleteItemButton;
        private ToolStripSeparator toolStripSeparator6;
        private AppToolStripButton applyItemChangesButton;
        private AppToolStripButton applyAllItemChangesButton;
        private AppToolStripButton cloneItemButton;
        private ToolStripSeparator toolStripSeparator43;
        private ToolStripSeparator toolStripSeparator44;
        private Components.FindRequestItemButton findItemButton;
        private ToolStripSeparator toolStripSeparator21;
        private AppToolStripSplitButton manageExecutionOrderButton;
        private ToolStripSeparator toolStripSeparator20;
        private AppToolStripSplitButton manageDisplayGroupsButton;
        private AppToolStripMenuItem addItemsToDisplayGroupSplitMenu;
        private AppToolStripMenuItem removeItemsFromDisplayGroupSplitMenu;
        private FindDisplayGroupDropDownButton searchDisplayGroupsButton;
        private ToolStripSeparator separatorManageExecutionGroupsButton;
        private AppToolStripSplitButton manageExecutionGroupsButton;
        private AppToolStripMenuItem createNewExecutionGroupSplitMenu;
        private ToolStripSeparator toolStripSeparator10;
        private AppToolStripButton executeSelectedButton;
        private AppToolStripButton executeAllButton;
        private ToolStripDropDownButton executeGroupButton;
        private AppToolStripButton executeAsBasicButton;
        private ToolStripSeparator toolStripSeparator47;
        private AppToolStripButton basicRequestButton;
        private AppToolStripButton openAsBasicButton;
        private ToolStripDropDownButton openGroupAsBasicButton;
        private ToolStripSeparator curlButtonSeparator;
        private AppToolStripButton createCurlSelectedButton;
        private AppToolStripButton moveBetweenDisplayGroupsButton;
        private ToolStripSeparator toolStripSeparator30;
        private ManageAuthenticationButton authenticationButton;
        private ManageOauthButton oauthButton;
        private ToolStripSeparator separatorCliButton;
        private ToolStripDropDownButton cliButton;
        private AppToolStripMenuItem cliOpenCommandMenuButton;
        private AppToolStripMenuItem cliOpenWizardMenuButton;
        private AppToolStripMenuItem cliHelpMenuButton;
        private ToolStripSeparator toolStripSeparator39;
        private AppToolStripButton optionsButton;
        private AppToolStripButton rateButton;
        private ToolStripDropDownButton executeTabsButton;
        private AppToolStripMenuItem executeTabItemsMenu;
        private AppToolStripMenuItem executeTabItemsPureMenu;
        private ToolStripSeparator toolStripSeparator52;
        private AppToolStripMenuItem openTabItemsAsBasicRequestMenu;
        private ToolStripSeparator curlTabsSeparator;
        private AppToolStripMenuItem createCurlCommandTabsMenu;
        private AppToolStripLinkLabel updateAvailableLabel;
        private ThemedStatusStrip mainStatusBar;
        private ToolStripStatusLabel statusBarItemData;
        private ToolStripStatusLabel statusBarProjectData;
        private ToolStripStatusLabel statusBarProjectFile;
        private ToolStripStatusLabel statusBarProjectEncoding;
        private ThemedContextMenuStrip mainContextMenu;
        private AppToolStripMenuItem executeSelectedContext;
        private AppToolStripMenuItem executeSelectedWithoutContext;
        private ToolStripSeparator toolStripSeparator14;
        private AppToolStripMenuItem executeSelectedAlternativeContext;
        private AppToolStripMenuItem executeSelectedWithoutAlternativeContext;
        private ToolStripSeparator toolStripSeparator8;
        private AppToolStripMenuItem executeAsBasicContext;
        private AppToolStripMenuItem executeAsBasicWithGlobalDataContext;
        private ToolStripSeparator toolStripSeparator42;
        private AppToolStripMenuItem openAsBasicContext;
        private AppToolStripMenuItem openAsBasicWithGlobalDataContext;
        private ToolStripSeparator curlContextSeparator;
        private AppToolStripMenuItem createCurlSelectedContext;
        private ToolStripSeparator toolStripSeparator31;
        private AppToolStripMenuItem newItemContext;
        private AppToolStripMenuItem editItemContext;
        private AppToolStripMenuItem deleteItemContext;
        private ToolStripSeparator toolStripMenuItem4;
        private AppToolStripMenuItem cloneItemContext;
        private AppToolStripMenuItem renameItemContext;
        private AppToolStripMenuItem renameDisplayGroupSplitMenu;
        private AppToolStripMenuItem renameDisplayGroupContext;
        private AppToolStripMenuItem toggleActiveStatusContext;
        private ToolStripSeparator toolStripMenuItem10;
        private AppToolStripMenuItem changeExecutionCountContext;
        private ToolStripSeparator toolStripSeparator22;
        private AppToolStripMenuItem changeExecutionOrderContext;
        private AppToolStripMenuItem decreaseItemExecutionOrderContext;
        private AppToolStripMenuItem increaseItemExecutionOrderContext;
        private ToolStripSeparator toolStripSeparator28;
        private AppToolStripMenuItem manageDisplayGroupsContext;
        private AppToolStripMenuItem addItemsToDisplayGroupContext;
        private AppToolStripMenuItem removeItemsFromDisplayGroupContext;
        private AppToolStripMenuItem moveBetweenDisplayGroupsContext;
        private AppToolStripMenuItem findItemContext;
        private ToolStripSeparator groupMembershipSeparator;
        private AppToolStripMenuItem manageExecutionGroupsContext;
        private AppToolStripMenuItem createNewExecutionGroupContext;
        private AppToolStripMenuItem groupMembershipContext;
        private ToolStripSeparator toolStripSeparator12;
        private AppToolStripMenuItem copyUrlContext;
        private AppToolStripMenuItem convertToRelativeUrlMenu;
        private AppToolStripMenuItem convertToAbsoluteUrlMenu;
        private AppToolStripMenuItem convertToRelativeUrlContext;
        private AppToolStripMenuItem convertToAbsoluteUrlContext;
        private AppToolStripMenuItem manageGlobalUrlContext;
        private ToolStripSeparator toolStripMenuItem2;
        private AppToolStripMenuItem visibleColumnsContext;
        private ToolStripSeparator toolStripSeparator35;
        private AppToolStripMenuItem selectAllContext;
        private AppToolStripMenuItem selectAllByMethodContext;
        private ToolStripSeparator toolStripSeparator19;
        private System.ComponentModel.BackgroundWorker updatesBackgroundWorker;
        private ToolStripSeparator toolStripMenuItem1;
        private AppTabPage listTabPage;
        private AppToolStripMenuItem manageProjectGlobalUrlSplitMenu;
        private AppToolStripMenuItem manageProjectHeadersSplitMenu;
        private AppToolStripMenuItem manageProjectParametersSplitMenu;
        private AppToolStripMenuItem manageProjectValidationsSplitMenu;
        private AppToolStripMenuItem manageProjectChainingSplitMenu;
        private AppToolStripMenuItem manageProjectAuthenticationSplitMenu;
        private AppToolStripMenuItem manageProjectCertificatesSplitMenu;
        private AppToolStripMenuItem defineProjectOauthDataMenu;
        private AppToolStripMenuItem defineProjectAuthenticationDataMenu;
    }
}
