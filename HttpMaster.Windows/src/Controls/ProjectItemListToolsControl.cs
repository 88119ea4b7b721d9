/*
 * Wraps one tool strip above a project item list and turns its clicks into this control's events,
 * each raised with this control as the sender, so the owner does the opening, searching, sorting
 * and expanding. The global URL and query string menus keep their lists and selections in the two
 * GlobalDataDropDownButton instances. The owner sets those lists and selections through the
 * properties and then calls FillData, which builds the menus and enables the buttons. The
 * open-with-URL menu is rebuilt from GlobalUrlList each time it opens. A URL added through the
 * dialog is put into that same list, and then FillData runs again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Controls
{
    /// <summary>
    /// Toolbar above a project item tree: open the selected item (also with a chosen global URL),
    /// find an item, go to a display group, sort, expand or collapse all, show the description, and
    /// choose or add the global URL and query string. The owner does the work in the events.
    /// </summary>
    public class ProjectItemListToolsControl : ThemedUserControl
    {
        private ThemedToolStrip toolStrip;
        private AppToolStripButton openItemButton;
        private ToolStripDropDownButton openItemWithButton;
        private FindRequestItemButton findItemButton;
        private FindDisplayGroupDropDownButton findGroupButton;
        private ToolStripDropDownButton sortButton;
        private AppToolStripButton expandButton;
        private AppToolStripButton collapseButton;
        private DescriptionButton descriptionButton;
        private GlobalDataDropDownButton globalUrlButton;
        private AppToolStripButton addGlobalUrlButton;
        private GlobalDataDropDownButton globalQueryStringButton;

        /// <summary>Carries the global URL to open the item with, or null for the item's own.</summary>
        public event EventHandler<string> OpenItem;
        /// <summary>
        /// Raised by the find button, passing on that button's event args.
        /// </summary>
        public event EventHandler SearchItem;
        /// <summary>
        /// Carries the id of the group picked in the group finder.
        /// </summary>
        public event EventHandler<string> GroupSelected;
        /// <summary>Carries the property to sort by, as the main item list's column tags name it.</summary>
        public event EventHandler<string> SortChange;
        /// <summary>Carries true to expand all groups, false to collapse them.</summary>
        public event EventHandler<bool> ExpandCollapseAll;
        public event EventHandler<ItemDescriptionEventArgs> ShowDescription;
        public event EventHandler GlobalUrlChange;
        public event EventHandler GlobalQueryStringChange;
        public event EventHandler<string> UrlAdded;

        public ProjectItemListToolsControl()
        {
            // Creates every button, so it must run before the image assignments below, which would
            // otherwise hit null fields.
            InitializeComponent();

            openItemButton.Image = Icons.GetImageFromResourceIcon("openAsBasic");
            openItemWithButton.Image = Icons.GetImageFromResourceIcon("openAsBasicUrl");
            sortButton.Image = Icons.GetImageFromResourceIcon("sortItems");
            expandButton.Image = Icons.GetImageFromResourceIcon("expandGroups");
            collapseButton.Image = Icons.GetImageFromResourceIcon("collapseGroups");
            globalUrlButton.Image = Icons.GetImageFromResourceIcon("manageUrl");
            addGlobalUrlButton.Image = Icons.GetImageFromResourceIcon("add");
            globalQueryStringButton.Image = Icons.GetImageFromResourceIcon("manageQuery");

            // Keys are the values that SortChange carries; values are the menu captions, so there
            // is one sort menu for each key.
            var sortTexts = new Dictionary<string, string>
            {
                ["name"] = FormStrings.nameHeader,
                ["url"] = FormStrings.itemUrlHeader,
                ["method"] = FormStrings.itemHttpMethodHeader,
                ["executioncount"] = FormStrings.itemExecutionCountHeader,
                ["executionorder"] = FormStrings.itemExecutionOrderHeader,
                ["createdate"] = FormStrings.itemDateCreatedHeader,
                ["changedate"] = FormStrings.itemDateChangedHeader
            };
            foreach (var sortText in sortTexts)
            {
                var sortMenu = new AppToolStripMenuItem { Text = sortText.Value };
                // foreach gives each pass a fresh sortText, so each menu raises its own key; for
                // example the menu captioned with the URL header raises "url".
                sortMenu.MenuClickEvent += (sender, e) => SortChange?.Invoke(this, sortText.Key);
                sortButton.DropDownItems.Add(sortMenu);
            }
        }

        public List<string> GlobalUrlList
        {
            get => globalUrlButton.GlobalDataList;
            set => globalUrlButton.GlobalDataList = value;
        }

        public List<string> GlobalQueryStringList
        {
            get => globalQueryStringButton.GlobalDataList;
            set => globalQueryStringButton.GlobalDataList = value;
        }

        public string SelectedGlobalUrl
        {
            get => globalUrlButton.SelectedGlobalData;
            set => globalUrlButton.SelectedGlobalData = value;
        }

        public string SelectedGlobalQueryString
        {
            get => globalQueryStringButton.SelectedGlobalData;
            set => globalQueryStringButton.SelectedGlobalData = value;
        }

        /// <summary>
        /// Write-only. Both open buttons start disabled in InitializeComponent, so they stay off
        /// until the owner sets these.
        /// </summary>
        public bool OpenItemEnabled
        {
            set => openItemButton.Enabled = value;
        }

        public bool OpenItemWithEnabled
        {
            set => openItemWithButton.Enabled = value;
        }

        /// <summary>
        /// Fills the global URL and query string menus from the lists and selections set before,
        /// and the display groups from the current project.
        /// </summary>
        public void FillData()
        {
            globalUrlButton.FillData();
            // A menu whose button reports no items is disabled rather than opened empty.
            globalUrlButton.Enabled = globalUrlButton.HasItems;
            // Adding needs a list to insert into, so the add button stays off while GlobalUrlList
            // is null.
            addGlobalUrlButton.Enabled = GlobalUrlList != null;
            globalQueryStringButton.FillData();
            globalQueryStringButton.Enabled = globalQueryStringButton.HasItems;
            // The group finder takes the project that is current at this call, so the groups
            // follow a new project only after FillData runs again.
            findGroupButton.CurrentProject = AppData.CurrentProject;
            findGroupButton.FillData();
        }

        private void openItemWithButton_DropDownOpening(object sender, EventArgs e)
        {
            // Cleared first so that items built on earlier openings don't pile up; the list is
            // read fresh each time, so URLs added since the last opening appear.
            openItemWithButton.DropDownItems.Clear();
            if (GlobalUrlList == null)
            {
                return;
            }
            foreach (var globalUrl in GlobalUrlList)
            {
                var urlMenu = new AppToolStripMenuItem { Text = globalUrl };
                // Each menu raises OpenItem with its own URL; the plain open button raises it with
                // null instead.
                urlMenu.MenuClickEvent += (menu, args) => OpenItem?.Invoke(this, globalUrl);
                openItemWithButton.DropDownItems.Add(urlMenu);
            }
        }

        private void descriptionButton_ButtonClickEvent(object sender, EventArgs e)
        {
            // Handlers fill Description on this shared args object; if none sets it, nothing is
            // shown.
            var descriptionEventArgs = new ItemDescriptionEventArgs();
            ShowDescription?.Invoke(this, descriptionEventArgs);
            if (descriptionEventArgs.Description != null)
            {
                descriptionButton.ShowDescription(descriptionEventArgs.Description);
            }
        }

        /// <summary>
        /// A new global URL goes to the top of the list.
        /// </summary>
        private void addGlobalUrlButton_ButtonClickEvent(object sender, EventArgs e)
        {
            // The dialog is disposed however it closes.
            using var addForm = new AddGlobalUrlDataForm();
            addForm.HeaderTitle = TextManager.GetFormHeaderTitle(addForm.Name);
            if (addForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The add button is enabled only when GlobalUrlList is not null. The new URL goes in
            // at index 0, and FillData rebuilds the menus before the owner is told through
            // UrlAdded.
            GlobalUrlList.Insert(0, addForm.GlobalUrlValue);
            FillData();
            UrlAdded?.Invoke(this, addForm.GlobalUrlValue);
        }

        /// <summary>
        /// Creates the buttons and places them in the strip, with separators between the open, tool
        /// and global-data groups. Each button's event is wired to the matching public event.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip = new ThemedToolStrip();
            openItemButton = new AppToolStripButton();
            openItemWithButton = new ToolStripDropDownButton();
            findItemButton = new FindRequestItemButton();
            findGroupButton = new FindDisplayGroupDropDownButton();
            sortButton = new ToolStripDropDownButton();
            expandButton = new AppToolStripButton();
            collapseButton = new AppToolStripButton();
            descriptionButton = new DescriptionButton();
            globalUrlButton = new GlobalDataDropDownButton();
            addGlobalUrlButton = new AppToolStripButton();
            globalQueryStringButton = new GlobalDataDropDownButton();
            toolStrip.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip
            // 
            toolStrip.Dock = DockStyle.Fill;
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Items.AddRange(new ToolStripItem[] { openItemButton, openItemWithButton, new ToolStripSeparator(), findItemButton, findGroupButton, sortButton, expandButton, collapseButton, descriptionButton, new ToolStripSeparator(), globalUrlButton, addGlobalUrlButton, globalQueryStringButton });
            toolStrip.Name = "toolStrip";
            toolStrip.TabIndex = 0;
            // 
            // openItemButton
            // 
            openItemButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            openItemButton.Enabled = false;
            openItemButton.Name = "openItemButton";
            openItemButton.ToolTipText = FormStrings.openItemAsBasicRequest;
            openItemButton.ButtonClickEvent += (sender, e) => OpenItem?.Invoke(this, null);
            // 
            // openItemWithButton
            // 
            openItemWithButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            openItemWithButton.Enabled = false;
            openItemWithButton.Name = "openItemWithButton";
            openItemWithButton.ToolTipText = "Open in Request Window with global URL";
            openItemWithButton.DropDownOpening += openItemWithButton_DropDownOpening;
            // 
            // findItemButton
            // 
            findItemButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            findItemButton.Name = "findItemButton";
            findItemButton.ButtonClickEvent += (sender, e) => SearchItem?.Invoke(this, e);
            // 
            // findGroupButton
            // 
            findGroupButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            findGroupButton.Name = "findGroupButton";
            findGroupButton.GroupSelected += (sender, groupId) => GroupSelected?.Invoke(this, groupId);
            // 
            // sortButton
            // 
            sortButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            sortButton.Name = "sortButton";
            sortButton.ShowDropDownArrow = false;
            sortButton.ToolTipText = "Sort by";
            // 
            // expandButton
            // 
            expandButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            expandButton.Name = "expandButton";
            expandButton.ToolTipText = "Expand all";
            expandButton.ButtonClickEvent += (sender, e) => ExpandCollapseAll?.Invoke(this, true);
            // 
            // collapseButton
            // 
            collapseButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            collapseButton.Name = "collapseButton";
            collapseButton.ToolTipText = "Collapse all";
            collapseButton.ButtonClickEvent += (sender, e) => ExpandCollapseAll?.Invoke(this, false);
            // 
            // descriptionButton
            // 
            descriptionButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            descriptionButton.Name = "descriptionButton";
            descriptionButton.ButtonClickEvent += descriptionButton_ButtonClickEvent;
            // 
            // globalUrlButton
            // 
            globalUrlButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            globalUrlButton.DropDownType = HttpMaster.Global.GlobalValues.GlobalDataDropDownType.Url;
            globalUrlButton.Name = "globalUrlButton";
            globalUrlButton.ToolTipText = "Set active global URL to different environment";
            globalUrlButton.GlobalDataChange += (sender, e) => GlobalUrlChange?.Invoke(this, e);
            // 
            // addGlobalUrlButton
            // 
            addGlobalUrlButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            addGlobalUrlButton.Name = "addGlobalUrlButton";
            addGlobalUrlButton.ToolTipText = "Add global URL";
            addGlobalUrlButton.ButtonClickEvent += addGlobalUrlButton_ButtonClickEvent;
            // 
            // globalQueryStringButton
            // 
            globalQueryStringButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            globalQueryStringButton.DropDownType = HttpMaster.Global.GlobalValues.GlobalDataDropDownType.QueryString;
            globalQueryStringButton.Name = "globalQueryStringButton";
            globalQueryStringButton.ToolTipText = "Set active global query string to different environment";
            globalQueryStringButton.GlobalDataChange += (sender, e) => GlobalQueryStringChange?.Invoke(this, e);
            // 
            // ProjectItemListToolsControl
            // 
            Controls.Add(toolStrip);
            Name = "ProjectItemListToolsControl";
            Size = new System.Drawing.Size(292, 29);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ResumeLayout(false);
        }
    }
}
