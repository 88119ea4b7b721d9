/*
 * A modal start dialog where the user picks one starting action or reopens a recent project, and
 * the caller reads the choice afterwards. The constructor builds the controls, sets their fonts,
 * fills the version and edition labels, and loads the recent-project list from
 * AppData.ApplicationSettings. A button click or a list activation sets WelcomeAction, and
 * SelectedRecentProject for a recent project, then stores the action in WelcomeFormAction and sets
 * DialogResult to OK. On the next showing, WelcomeForm_Shown focuses the control for that stored
 * action. The list's context menu can remove entries from the settings, and
 * RecentProjectListChanged reports that to the caller.
 */
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Other;
using HttpMaster.Windows.Components;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
	/// <summary>
	/// okButton, cancelButton, the panels and headerLabel come from BasePassiveModalForm;
	/// InitializeComponent moves and resizes them for this layout.
	/// </summary>
	public class WelcomeForm : BasePassiveModalForm
	{
        private System.ComponentModel.IContainer components;
		private HttpMaster.Windows.Components.ThemedCheckBox showAtStartupCheckBox;
		private HttpMaster.Windows.Components.ThemedButton openBasicRequestButton;
		private HttpMaster.Windows.Components.ThemedButton openProjectFromDiskButton;
		private HttpMaster.Windows.Components.ThemedButton openProjectWindowButton;
		private HttpMaster.Windows.Components.ThemedButton openSampleBasicRequestButton;
		private HttpMaster.Windows.Components.AppLinkLabel helpLinkLabel;
		private HttpMaster.Windows.Components.AppLinkLabel sendFeedbackLinkLabel;
		private HttpMaster.Windows.Components.AppLinkLabel releaseHistoryLinkLabel;
		private HttpMaster.Windows.Components.ThemedPanel buttonPanel3;
		private HttpMaster.Windows.Components.ThemedButton openSwagerWindowButton;
		private HttpMaster.Windows.Components.ThemedLabel dividerLabel;
		private HttpMaster.Windows.Components.ThemedLabel versionLabel;
		private HttpMaster.Windows.Components.ThemedButton openSampleProjectButton;
		private HttpMaster.Windows.Components.ThemedLabel architectureLabel;
		private HttpMaster.Windows.Components.AppLinkLabel rateLinkLabel;
		private HttpMaster.Windows.Components.ThemedLabel actionLabel;

		private HttpMaster.Windows.Components.ThemedListView recentProjectListView;
		private ColumnHeader columnHeader1;
        private HttpMaster.Windows.Components.ThemedLabel recentProjectLabel;
        private ColumnHeader columnHeader2;
        private HttpMaster.Windows.Components.ThemedContextMenuStrip recentProjectContextMenu;
        private HttpMaster.Windows.Components.AppToolStripMenuItem openMenuItem;
        private HttpMaster.Windows.Components.AppToolStripMenuItem removeFromListMenuItem;
        private HttpMaster.Windows.Components.AppToolStripMenuItem openFileLocationMenuItem;
        private HttpMaster.Windows.Components.AppToolStripMenuItem copyPathMenuItem;
        /// <summary>
        /// Full project path copied from the activated item's Tag; stays null unless a recent
        /// project is opened.
        /// </summary>
        private string selectedRecentProject;
        /// <summary>
        /// Only set to true, by a removal, and never reset while the form lives.
        /// </summary>
        private bool recentProjectListChanged;

        /// <summary>
        /// Only holds a value after an activation that set WelcomeAction to OpenRecentProject.
        /// </summary>
        public string SelectedRecentProject
        {
            get { return selectedRecentProject; }
            set { selectedRecentProject = value; }
        }

        public bool RecentProjectListChanged
        {
            get { return recentProjectListChanged; }
        }

        /// <summary>
        /// InitializeComponent must run first, since it creates every control that the following
        /// lines restyle and fill.
        /// </summary>
        public WelcomeForm()
        {
            this.InitializeComponent();

            actionLabel.Font = new System.Drawing.Font("Segoe UI", 10f);
            recentProjectLabel.Font = new System.Drawing.Font("Segoe UI", 10f);
            openBasicRequestButton.Font = new System.Drawing.Font("Segoe UI", 10f);
            openSampleBasicRequestButton.Font = new System.Drawing.Font("Segoe UI", 10f);
            openProjectWindowButton.Font = new System.Drawing.Font("Segoe UI", 10f);
            openProjectFromDiskButton.Font = new System.Drawing.Font("Segoe UI", 10f);
            openSwagerWindowButton.Font = new System.Drawing.Font("Segoe UI", 10f);
            openSampleProjectButton.Font = new System.Drawing.Font("Segoe UI", 10f);
            recentProjectListView.Font = new System.Drawing.Font("Segoe UI", 10f);
            actionLabel.Font = new System.Drawing.Font("Segoe UI", 10f);
            recentProjectLabel.Font = new System.Drawing.Font("Segoe UI", 10f);

            // Both inputs are assigned before ParseData, and the parsed Version then feeds the
            // version label.
            ProductDataManager productDataManager = new ProductDataManager();
            productDataManager.ProductVersion = Application.ProductVersion;
            productDataManager.ExecutingAssembly = Assembly.GetExecutingAssembly();
            productDataManager.ParseData();

            versionLabel.Text = String.Format(FormStrings.version, productDataManager.Version);
            // The edition text depends on OtherUtils.IsPortable and is formatted together with the
            // processor type, e.g. portable edition plus the architecture string.
            string edition = OtherUtils.IsPortable() ? FormStrings.portableEdition : FormStrings.installerEdition;
            architectureLabel.Text = String.Format(FormStrings.architecture, edition, AppProcedures.GetProcessorType());
            // Runs after InitializeComponent so the list view already exists to receive items.
            FillRecentProjects();
        }

        /// <summary>
        /// Keeps its previous value when the dialog is cancelled; it is set only by an action
        /// button or a recent-project activation.
        /// </summary>
        public GlobalValues.WelcomeActionEnum WelcomeAction
        {
            get;
            set;
        }

        /// <summary>
        /// Writes the setting on every toggle, so it holds even if the form is cancelled. The
        /// designer sets Checked before attaching this handler, so construction itself does not
        /// write the setting.
        /// </summary>
        private void showAtStartupCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            AppData.ApplicationSettings.ShowWelcomeForm = this.showAtStartupCheckBox.Checked;
        }

        /// <summary>
        /// Shared Click handler for the six action buttons; sender is compared by reference, and at
        /// most one branch matches. If none matched, the previous WelcomeAction would still be
        /// saved and the dialog accepted.
        /// </summary>
        private void startAction_Click(object sender, System.EventArgs e)
        {
            if (sender == openBasicRequestButton)
            {
                WelcomeAction = GlobalValues.WelcomeActionEnum.CreateHttpRequest;
            }

            if (sender == openSampleBasicRequestButton)
            {
                WelcomeAction = GlobalValues.WelcomeActionEnum.OpenSampleHttpRequest;
            }

            if (sender == openProjectWindowButton)
            {
                WelcomeAction = GlobalValues.WelcomeActionEnum.CreateNewProject;
            }

            if (sender == openSwagerWindowButton)
            {
                WelcomeAction = GlobalValues.WelcomeActionEnum.CreateProjectFromSwagger;
            }

            if (sender == openProjectFromDiskButton)
            {
                WelcomeAction = GlobalValues.WelcomeActionEnum.OpenProject;
            }

            if (sender == openSampleProjectButton)
            {
                WelcomeAction = GlobalValues.WelcomeActionEnum.OpenSampleProject;
            }

            // Saving the action lets WelcomeForm_Shown preselect the same control next time.
            AppData.ApplicationSettings.WelcomeFormAction = WelcomeAction;
            // Setting DialogResult on a modally shown form closes it, returning OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Moves the focus to the control for the last saved action; any value not listed,
        /// including an unset default, focuses cancelButton.
        /// </summary>
        private void WelcomeForm_Shown(object sender, System.EventArgs e)
        {
            switch (AppData.ApplicationSettings.WelcomeFormAction)
            {
                case GlobalValues.WelcomeActionEnum.CreateHttpRequest:
                    openBasicRequestButton.Focus();
                    break;
                case GlobalValues.WelcomeActionEnum.OpenSampleHttpRequest:
                    openSampleBasicRequestButton.Focus();
                    break;
                case GlobalValues.WelcomeActionEnum.CreateNewProject:
                    openProjectWindowButton.Focus();
                    break;
                case GlobalValues.WelcomeActionEnum.CreateProjectFromSwagger:
                    openSwagerWindowButton.Focus();
                    break;
                case GlobalValues.WelcomeActionEnum.OpenRecentProject:
                    recentProjectListView.Focus();
                    // Guards Items[0], which would throw on an empty list.
                    if (recentProjectListView.Items.Count > 0)
                    {
                        recentProjectListView.Items[0].Selected = true;
                        recentProjectListView.Items[0].Focused = true;
                    }
                    break;
                case GlobalValues.WelcomeActionEnum.OpenProject:
                    openProjectFromDiskButton.Focus();
                    break;
                case GlobalValues.WelcomeActionEnum.OpenSampleProject:
                    openSampleProjectButton.Focus();
                    break;
                default:
                    cancelButton.Focus();
                    break;
            }
        }

        /// <summary>
        /// The link handlers each open one fixed address through AppProcedures.OpenLink and do not
        /// close the dialog.
        /// </summary>
        private void helpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppProcedures.OpenLink("https://www.requesttool.example/help");
        }

        /// <summary>
        /// Handles the link whose text is Beginner's Guide.
        /// </summary>
        private void sendFeedbackLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppProcedures.OpenLink("https://www.requesttool.example/docs/getting_started");
        }

        private void releaseHistoryLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppProcedures.OpenLink("https://www.requesttool.example/history");
        }

        /// <summary>
        /// Builds one item per stored project. The display name comes from
        /// AppProcedures.GetProjectFilename by index and the path from the same index in
        /// RecentProjects, so the two must line up. Blank names are skipped, so view indices can
        /// differ from settings indices, and the handlers below use Tag rather than the index. A
        /// null list leaves the view empty.
        /// </summary>
        private void FillRecentProjects()
        {
            var recentProjects = AppData.ApplicationSettings.RecentProjects;
            if (recentProjects == null)
                return;

            int projectCount = recentProjects.Count;
            for (int i = 0; i < projectCount; i++)
            {
                string fileName = AppProcedures.GetProjectFilename(i);
                if (String.IsNullOrWhiteSpace(fileName))
                    continue;

                ThemedListViewItem item = new ThemedListViewItem();
                item.Text = fileName;
                // The path goes into Tag and into the second column; every handler later reads it
                // back from Tag.
                item.Tag = recentProjects[i];
                item.SubItems.Add(recentProjects[i]);
                this.recentProjectListView.Items.Add(item);
            }
        }

        private void rateLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppProcedures.OpenLink("https://www.requesttool.example");
        }

        /// <summary>
        /// MultiSelect is false, so SelectedItems[0] is the only selection; the guard covers an
        /// activation with nothing selected.
        /// </summary>
        private void recentProjectListView_ItemActivate(object sender, EventArgs e)
        {
            if(this.recentProjectListView.SelectedItems.Count == 0)
            {
                return;
            }

            // The Tag holds the path string put there by FillRecentProjects.
            this.SelectedRecentProject = this.recentProjectListView.SelectedItems[0].Tag.ToString();
            WelcomeAction = GlobalValues.WelcomeActionEnum.OpenRecentProject;
            AppData.ApplicationSettings.WelcomeFormAction = WelcomeAction;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reuses the activation path, so Open from the menu behaves exactly like activating the
        /// item.
        /// </summary>
        private void openMenuItem_MenuClickEvent(object sender, EventArgs e)
        {
            recentProjectListView_ItemActivate(sender, e);
        }

        /// <summary>
        /// Enables all four items only when a row is selected. The open-location and copy-path
        /// handlers index SelectedItems[0] without checking and rely on this.
        /// </summary>
        private void recentProjectContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool b = this.recentProjectListView.SelectedItems.Count > 0;
            this.openMenuItem.Enabled = b;
            this.removeFromListMenuItem.Enabled = b;
            this.openFileLocationMenuItem.Enabled = b;
            this.copyPathMenuItem.Enabled = b;
        }

        private void openFileLocationMenuItem_MenuClickEvent(object sender, EventArgs e)
        {
            OtherUtils.OpenFileInWindowsExplorer(this.recentProjectListView.SelectedItems[0].Tag.ToString());
        }

        /// <summary>
        /// Removes the path from the settings list first, then the visible row, then raises the
        /// flag the caller reads. The handler checks the selection itself instead of relying on the
        /// menu state.
        /// </summary>
        private void removeFromListMenuItem_MenuClickEvent(object sender, EventArgs e)
        {
            if (this.recentProjectListView.SelectedItems.Count == 0)
            {
                return;
            }

            string fileName = this.recentProjectListView.SelectedItems[0].Tag.ToString();
            SettingsManager settingsManager = new SettingsManager();
            settingsManager.RemoveRecentFile(fileName, AppData.ApplicationSettings.RecentProjects);
            this.recentProjectListView.SelectedItems[0].Remove();
            recentProjectListChanged = true;
        }

        private void copyPathMenuItem_MenuClickEvent(object sender, EventArgs e)
        {
            Clipboard.SetText(this.recentProjectListView.SelectedItems[0].Tag.ToString());
        }

        /// <summary>
        /// Recomputes the width of column 1, the path column, whenever the list view is resized.
        /// </summary>
        private void recentProjectListView_Resize(object sender, EventArgs e)
        {
            AppProcedures.SetListViewColumnWidth(recentProjectListView, 1, true);
        }

        

        /// <summary>
        /// components owns the context menu, which was created with it, so disposing the container
        /// releases the menu too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form and attaches every event handler used above; the handlers are wired
        /// only here. AcceptButton is cleared, so Enter is not sent to a default button, and the
        /// Shown event drives the focus logic.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
            this.showAtStartupCheckBox = new HttpMaster.Windows.Components.ThemedCheckBox();
			this.openBasicRequestButton = new HttpMaster.Windows.Components.ThemedButton();
			this.openSampleBasicRequestButton = new HttpMaster.Windows.Components.ThemedButton();
			this.openProjectWindowButton = new HttpMaster.Windows.Components.ThemedButton();
			this.openProjectFromDiskButton = new HttpMaster.Windows.Components.ThemedButton();
			this.helpLinkLabel = new HttpMaster.Windows.Components.AppLinkLabel();
			this.sendFeedbackLinkLabel = new HttpMaster.Windows.Components.AppLinkLabel();
			this.releaseHistoryLinkLabel = new HttpMaster.Windows.Components.AppLinkLabel();
			this.buttonPanel3 = new HttpMaster.Windows.Components.ThemedPanel();
			this.openSwagerWindowButton = new HttpMaster.Windows.Components.ThemedButton();
			this.dividerLabel = new HttpMaster.Windows.Components.ThemedLabel();
			this.versionLabel = new HttpMaster.Windows.Components.ThemedLabel();
			this.openSampleProjectButton = new HttpMaster.Windows.Components.ThemedButton();
			this.architectureLabel = new HttpMaster.Windows.Components.ThemedLabel();
			this.rateLinkLabel = new HttpMaster.Windows.Components.AppLinkLabel();
			this.actionLabel = new HttpMaster.Windows.Components.ThemedLabel();
            this.recentProjectListView = new HttpMaster.Windows.Components.ThemedListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.recentProjectContextMenu = new HttpMaster.Windows.Components.ThemedContextMenuStrip(this.components);
            this.openMenuItem = new HttpMaster.Windows.Components.AppToolStripMenuItem();
            this.removeFromListMenuItem = new HttpMaster.Windows.Components.AppToolStripMenuItem();
            this.openFileLocationMenuItem = new HttpMaster.Windows.Components.AppToolStripMenuItem();
            this.copyPathMenuItem = new HttpMaster.Windows.Components.AppToolStripMenuItem();
            this.recentProjectLabel = new HttpMaster.Windows.Components.ThemedLabel();
            this.topPanel.SuspendLayout();
            this.bottomPanel2.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.controlGroupBox.SuspendLayout();
            this.recentProjectContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(850, 0);
            this.okButton.Text = "";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(885, 0);
            this.cancelButton.Size = new System.Drawing.Size(87, 29);
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(984, 40);
            // 
            // bottomPanel2
            // 
            this.bottomPanel2.Controls.Add(this.showAtStartupCheckBox);
            this.bottomPanel2.Controls.Add(this.buttonPanel3);
            this.bottomPanel2.Location = new System.Drawing.Point(0, 500);
            this.bottomPanel2.Size = new System.Drawing.Size(984, 29);
            this.bottomPanel2.Controls.SetChildIndex(this.helpButton, 0);
            this.bottomPanel2.Controls.SetChildIndex(this.buttonPanel1, 0);
            this.bottomPanel2.Controls.SetChildIndex(this.cancelButton, 0);
            this.bottomPanel2.Controls.SetChildIndex(this.buttonPanel2, 0);
            this.bottomPanel2.Controls.SetChildIndex(this.okButton, 0);
            this.bottomPanel2.Controls.SetChildIndex(this.buttonPanel3, 0);
            this.bottomPanel2.Controls.SetChildIndex(this.showAtStartupCheckBox, 0);
            // 
            // middlePanel
            // 
            this.middlePanel.Size = new System.Drawing.Size(984, 448);
            // 
            // controlGroupBox
            // 
            this.controlGroupBox.Controls.Add(this.recentProjectListView);
            this.controlGroupBox.Controls.Add(this.recentProjectLabel);
            this.controlGroupBox.Controls.Add(this.actionLabel);
            this.controlGroupBox.Controls.Add(this.rateLinkLabel);
            this.controlGroupBox.Controls.Add(this.architectureLabel);
            this.controlGroupBox.Controls.Add(this.openSampleProjectButton);
            this.controlGroupBox.Controls.Add(this.versionLabel);
            this.controlGroupBox.Controls.Add(this.dividerLabel);
            this.controlGroupBox.Controls.Add(this.openSwagerWindowButton);
            this.controlGroupBox.Controls.Add(this.helpLinkLabel);
            this.controlGroupBox.Controls.Add(this.openProjectFromDiskButton);
            this.controlGroupBox.Controls.Add(this.openProjectWindowButton);
            this.controlGroupBox.Controls.Add(this.openSampleBasicRequestButton);
            this.controlGroupBox.Controls.Add(this.openBasicRequestButton);
            this.controlGroupBox.Controls.Add(this.releaseHistoryLinkLabel);
            this.controlGroupBox.Controls.Add(this.sendFeedbackLinkLabel);
            this.controlGroupBox.Size = new System.Drawing.Size(984, 448);
            // 
            // bottomPanel1
            // 
            this.bottomPanel1.Location = new System.Drawing.Point(0, 488);
            this.bottomPanel1.Size = new System.Drawing.Size(984, 12);
            // 
            // bottomPanel3
            // 
            this.bottomPanel3.Location = new System.Drawing.Point(0, 529);
            this.bottomPanel3.Size = new System.Drawing.Size(984, 12);
            // 
            // buttonPanel2
            // 
            this.buttonPanel2.Location = new System.Drawing.Point(879, 0);
            // 
            // buttonPanel1
            // 
            this.buttonPanel1.Location = new System.Drawing.Point(972, 0);
            // 
            // headerLabel
            // 
            this.headerLabel.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.headerLabel.Size = new System.Drawing.Size(984, 40);
            // 
            // showAtStartupCheckBox
            // 
            this.showAtStartupCheckBox.AutoSize = true;
            this.showAtStartupCheckBox.Checked = true;
            this.showAtStartupCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showAtStartupCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.showAtStartupCheckBox.Location = new System.Drawing.Point(12, 0);
            this.showAtStartupCheckBox.Name = "showAtStartupCheckBox";
            this.showAtStartupCheckBox.Size = new System.Drawing.Size(179, 29);
            this.showAtStartupCheckBox.TabIndex = 2;
            this.showAtStartupCheckBox.Text = "Show this window on startup";
            this.showAtStartupCheckBox.UseVisualStyleBackColor = true;
            this.showAtStartupCheckBox.CheckedChanged += new System.EventHandler(this.showAtStartupCheckBox_CheckedChanged);
            // 
            // openBasicRequestButton
            // 
            this.openBasicRequestButton.Location = new System.Drawing.Point(12, 50);
            this.openBasicRequestButton.Name = "openBasicRequestButton";
            this.openBasicRequestButton.Size = new System.Drawing.Size(350, 40);
            this.openBasicRequestButton.TabIndex = 0;
            this.openBasicRequestButton.Text = "Create and Execute HTTP Request";
            this.openBasicRequestButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.openBasicRequestButton.UseVisualStyleBackColor = true;
            this.openBasicRequestButton.Click += new System.EventHandler(this.startAction_Click);
            // 
            // openSampleBasicRequestButton
            // 
            this.openSampleBasicRequestButton.Location = new System.Drawing.Point(12, 100);
            this.openSampleBasicRequestButton.Name = "openSampleBasicRequestButton";
            this.openSampleBasicRequestButton.Size = new System.Drawing.Size(350, 40);
            this.openSampleBasicRequestButton.TabIndex = 1;
            this.openSampleBasicRequestButton.Text = "Prepare Sample HTTP Requests";
            this.openSampleBasicRequestButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.openSampleBasicRequestButton.UseVisualStyleBackColor = true;
            this.openSampleBasicRequestButton.Click += new System.EventHandler(this.startAction_Click);
            // 
            // openProjectWindowButton
            // 
            this.openProjectWindowButton.Location = new System.Drawing.Point(12, 150);
            this.openProjectWindowButton.Name = "openProjectWindowButton";
            this.openProjectWindowButton.Size = new System.Drawing.Size(350, 40);
            this.openProjectWindowButton.TabIndex = 2;
            this.openProjectWindowButton.Text = "Create New Project";
            this.openProjectWindowButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.openProjectWindowButton.UseVisualStyleBackColor = true;
            this.openProjectWindowButton.Click += new System.EventHandler(this.startAction_Click);
            // 
            // openProjectFromDiskButton
            // 
            this.openProjectFromDiskButton.Location = new System.Drawing.Point(12, 250);
            this.openProjectFromDiskButton.Name = "openProjectFromDiskButton";
            this.openProjectFromDiskButton.Size = new System.Drawing.Size(350, 40);
            this.openProjectFromDiskButton.TabIndex = 4;
            this.openProjectFromDiskButton.Text = "Open Existing Project from Disk";
            this.openProjectFromDiskButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.openProjectFromDiskButton.UseVisualStyleBackColor = true;
            this.openProjectFromDiskButton.Click += new System.EventHandler(this.startAction_Click);
            // 
            // helpLinkLabel
            // 
            this.helpLinkLabel.Location = new System.Drawing.Point(11, 396);
            this.helpLinkLabel.Name = "helpLinkLabel";
            this.helpLinkLabel.Size = new System.Drawing.Size(233, 18);
            this.helpLinkLabel.TabIndex = 8;
            this.helpLinkLabel.TabStop = true;
            this.helpLinkLabel.Text = "Documentation";
            this.helpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpLinkLabel_LinkClicked);
            // 
            // sendFeedbackLinkLabel
            // 
            this.sendFeedbackLinkLabel.Location = new System.Drawing.Point(11, 422);
            this.sendFeedbackLinkLabel.Name = "sendFeedbackLinkLabel";
            this.sendFeedbackLinkLabel.Size = new System.Drawing.Size(233, 18);
            this.sendFeedbackLinkLabel.TabIndex = 9;
            this.sendFeedbackLinkLabel.TabStop = true;
            this.sendFeedbackLinkLabel.Text = "Beginner\'s Guide";
            this.sendFeedbackLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.sendFeedbackLinkLabel_LinkClicked);
            // 
            // releaseHistoryLinkLabel
            // 
            this.releaseHistoryLinkLabel.Location = new System.Drawing.Point(11, 370);
            this.releaseHistoryLinkLabel.Name = "releaseHistoryLinkLabel";
            this.releaseHistoryLinkLabel.Size = new System.Drawing.Size(233, 18);
            this.releaseHistoryLinkLabel.TabIndex = 7;
            this.releaseHistoryLinkLabel.TabStop = true;
            this.releaseHistoryLinkLabel.Text = "What\'s New";
            this.releaseHistoryLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.releaseHistoryLinkLabel_LinkClicked);
            // 
            // buttonPanel3
            // 
            this.buttonPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonPanel3.Location = new System.Drawing.Point(0, 0);
            this.buttonPanel3.Name = "buttonPanel3";
            this.buttonPanel3.Size = new System.Drawing.Size(12, 29);
            this.buttonPanel3.TabIndex = 5;
            // 
            // openSwagerWindowButton
            // 
            this.openSwagerWindowButton.Location = new System.Drawing.Point(12, 200);
            this.openSwagerWindowButton.Name = "openSwagerWindowButton";
            this.openSwagerWindowButton.Size = new System.Drawing.Size(350, 40);
            this.openSwagerWindowButton.TabIndex = 3;
            this.openSwagerWindowButton.Text = "Create New Project from OpenAPI Data";
            this.openSwagerWindowButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.openSwagerWindowButton.UseVisualStyleBackColor = true;
            this.openSwagerWindowButton.Click += new System.EventHandler(this.startAction_Click);
            // 
            // dividerLabel
            // 
            this.dividerLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dividerLabel.Location = new System.Drawing.Point(14, 355);
            this.dividerLabel.Name = "dividerLabel";
            this.dividerLabel.Size = new System.Drawing.Size(957, 1);
            this.dividerLabel.TabIndex = 10;
            // 
            // versionLabel
            // 
            this.versionLabel.Location = new System.Drawing.Point(610, 370);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(360, 18);
            this.versionLabel.TabIndex = 12;
            this.versionLabel.Text = "version";
            this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // openSampleProjectButton
            // 
            this.openSampleProjectButton.Location = new System.Drawing.Point(12, 300);
            this.openSampleProjectButton.Name = "openSampleProjectButton";
            this.openSampleProjectButton.Size = new System.Drawing.Size(350, 40);
            this.openSampleProjectButton.TabIndex = 5;
            this.openSampleProjectButton.Text = "Open Sample Project";
            this.openSampleProjectButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.openSampleProjectButton.UseVisualStyleBackColor = true;
            this.openSampleProjectButton.Click += new System.EventHandler(this.startAction_Click);
            // 
            // architectureLabel
            // 
            this.architectureLabel.Location = new System.Drawing.Point(610, 396);
            this.architectureLabel.Name = "architectureLabel";
            this.architectureLabel.Size = new System.Drawing.Size(360, 18);
            this.architectureLabel.TabIndex = 14;
            this.architectureLabel.Text = "architecture";
            this.architectureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rateLinkLabel
            // 
            this.rateLinkLabel.Location = new System.Drawing.Point(829, 422);
            this.rateLinkLabel.Name = "rateLinkLabel";
            this.rateLinkLabel.Size = new System.Drawing.Size(141, 18);
            this.rateLinkLabel.TabIndex = 10;
            this.rateLinkLabel.TabStop = true;
            this.rateLinkLabel.Text = "Website";
            this.rateLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rateLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.rateLinkLabel_LinkClicked);
            // 
            // actionLabel
            // 
            this.actionLabel.Location = new System.Drawing.Point(11, 10);
            this.actionLabel.Name = "actionLabel";
            this.actionLabel.Size = new System.Drawing.Size(351, 25);
            this.actionLabel.TabIndex = 0;
            this.actionLabel.Text = "Select an Action to Get Started";
            this.actionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // recentProjectListView
            // 
            this.recentProjectListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.recentProjectListView.ContextMenuStrip = this.recentProjectContextMenu;
            this.recentProjectListView.FullRowSelect = true;
            this.recentProjectListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.recentProjectListView.HideSelection = false;
            this.recentProjectListView.Location = new System.Drawing.Point(375, 50);
            this.recentProjectListView.MultiSelect = false;
            this.recentProjectListView.Name = "recentProjectListView";
            this.recentProjectListView.ShowItemToolTips = true;
            this.recentProjectListView.Size = new System.Drawing.Size(595, 290);
            this.recentProjectListView.TabIndex = 6;
            this.recentProjectListView.UseCompatibleStateImageBehavior = false;
            this.recentProjectListView.View = System.Windows.Forms.View.Details;
            this.recentProjectListView.ItemActivate += new System.EventHandler(this.recentProjectListView_ItemActivate);
            this.recentProjectListView.Resize += new System.EventHandler(this.recentProjectListView_Resize);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 370;
            // 
            // recentProjectContextMenu
            // 
            this.recentProjectContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMenuItem,
            this.removeFromListMenuItem,
            this.openFileLocationMenuItem,
            this.copyPathMenuItem});
            this.recentProjectContextMenu.Name = "mainContextMenu";
            this.recentProjectContextMenu.Size = new System.Drawing.Size(194, 92);
            this.recentProjectContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.recentProjectContextMenu_Opening);
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.Size = new System.Drawing.Size(193, 22);
            this.openMenuItem.Text = "Open";
            this.openMenuItem.MenuClickEvent += new System.EventHandler(this.openMenuItem_MenuClickEvent);
            // 
            // removeFromListMenuItem
            // 
            this.removeFromListMenuItem.Name = "removeFromListMenuItem";
            this.removeFromListMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.removeFromListMenuItem.Size = new System.Drawing.Size(193, 22);
            this.removeFromListMenuItem.Text = "Remove From List";
            this.removeFromListMenuItem.MenuClickEvent += new System.EventHandler(this.removeFromListMenuItem_MenuClickEvent);
            // 
            // openFileLocationMenuItem
            // 
            this.openFileLocationMenuItem.Name = "openFileLocationMenuItem";
            this.openFileLocationMenuItem.Size = new System.Drawing.Size(193, 22);
            this.openFileLocationMenuItem.Text = "Open File Location";
            this.openFileLocationMenuItem.MenuClickEvent += new System.EventHandler(this.openFileLocationMenuItem_MenuClickEvent);
            // 
            // copyPathMenuItem
            // 
            this.copyPathMenuItem.Name = "copyPathMenuItem";
            this.copyPathMenuItem.Size = new System.Drawing.Size(193, 22);
            this.copyPathMenuItem.Text = "Copy Path";
            this.copyPathMenuItem.MenuClickEvent += new System.EventHandler(this.copyPathMenuItem_MenuClickEvent);
            // 
            // recentProjectLabel
            // 
            this.recentProjectLabel.Location = new System.Drawing.Point(376, 10);
            this.recentProjectLabel.Name = "recentProjectLabel";
            this.recentProjectLabel.Size = new System.Drawing.Size(594, 25);
            this.recentProjectLabel.TabIndex = 15;
            this.recentProjectLabel.Text = "Double-Click to Open Recent Project";
            this.recentProjectLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // WelcomeForm
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(984, 541);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WelcomeForm";
            this.Text = "Welcome to HttpMaster";
            this.Shown += new System.EventHandler(this.WelcomeForm_Shown);
            this.Controls.SetChildIndex(this.bottomPanel3, 0);
            this.Controls.SetChildIndex(this.bottomPanel2, 0);
            this.Controls.SetChildIndex(this.bottomPanel1, 0);
            this.Controls.SetChildIndex(this.topPanel, 0);
            this.Controls.SetChildIndex(this.middlePanel, 0);
            this.topPanel.ResumeLayout(false);
            this.bottomPanel2.ResumeLayout(false);
            this.bottomPanel2.PerformLayout();
            this.middlePanel.ResumeLayout(false);
            this.controlGroupBox.ResumeLayout(false);
            this.recentProjectContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
