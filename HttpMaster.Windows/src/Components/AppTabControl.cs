/*
 * A tab control that lets the user reorder tabs by dragging and close them through a context menu,
 * a hover close button, a double-click or a middle-click, while raising events so the owner can
 * veto closes and run tab actions. Single closes, from the menu, the button, double-click,
 * middle-click or CloseTab(), all go through _closeTabContextMenu, whose click runs inside
 * BeginUpdate/EndUpdate and asks ClosingTab before the page is removed. The close-all items ask
 * ClosingAllTabs before removing pages. The context menu is built in OnCreateControl from the
 * IsBasicRequest, IsExecutionWindow, IsMainWindow and HideCloseAllMenu flags, so those must be set
 * before the control is created. Item enablement is refreshed on each selection change and each
 * time the menu opens, which first selects the tab under the pointer. Pages are cast to AppTabPage
 * throughout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Windows;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

/// <inheritdoc />
internal sealed class AppTabControl : ThemedTabControl
{
    #region Public classes

    /// <summary>
    /// MainTab pages survive both close-all commands. Double-click, middle-click and the close
    /// button act only on SecondaryTab pages, and CreateNewTab always makes SecondaryTab.
    /// </summary>
    public enum TabTypeEnum
    {
        MainTab,
        SecondaryTab
    }

    #endregion

    #region Public events

    /// <summary>
    /// Raised before close-all or close-all-but-this removes pages; setting Cancel stops the
    /// removal, and with no subscriber the pages are removed without asking.
    /// </summary>
    public event EventHandler<TabCloseEventArgs>? ClosingAllTabs;
    /// <summary>
    /// Raised before a tab is removed; for a single close in CloseTab(int), setting Cancel keeps
    /// the tab.
    /// </summary>
    public event EventHandler<TabCloseEventArgs>? ClosingTab;
    /// <summary>
    /// Raised after either close-all command has removed its pages.
    /// </summary>
    public event EventHandler? AllTabsRemoved;

    /// <summary>
    /// Each of these is raised by a context-menu item built in SetTabContextMenu: AddTab, CloneTab
    /// and RenameTab exist only when IsBasicRequest is set, the execute and open events only when
    /// IsMainWindow is set, and ManageTabOptions always.
    /// </summary>
    public event EventHandler? ManageTabOptions;
    public event EventHandler? RenameTab;
    public event EventHandler? CloneTab;
    public event EventHandler? AddTab;
    public event EventHandler? Execute;
    public event EventHandler? ExecuteLite;
    public event EventHandler? ExecuteAsBasic;
    public event EventHandler? OpenAsBasic;
    public event EventHandler? ExecuteOpenTabs;
    public event EventHandler? OpenOpenTabs;
    /// <summary>
    /// Raised while the menu opens, for the tab under the pointer; handlers fill Menus with the
    /// compare-with submenu items. It is invoked without a null check, so a handler must be
    /// attached when IsBasicRequest or IsExecutionWindow is set.
    /// </summary>
    public event EventHandler<TabCompareEventArgs>? CompareTab;

    #endregion

    #region Public properties

    /// <summary>
    ///     Enables or disables item reordering by drag and drop
    /// </summary>
    [Browsable(true)]
    public bool EnableItemReorder
    {
        get => _enableItemReorder;
        // AllowDrop must be on for OnDragOver to be raised, so both change together.
        set
        {
            AllowDrop = value;
            _enableItemReorder = value;
        }
    }

    /// <summary>
    /// Read only while the menu is built, so it must be set before the control is created.
    /// </summary>
    [Browsable(true)] public bool HideCloseAllMenu { get; set; }

    /// <summary>
    /// IsBasicRequest, IsMainWindow and IsExecutionWindow choose which menu items SetTabContextMenu
    /// builds; IsBasicRequest and IsExecutionWindow are also read each time the menu opens.
    /// </summary>
    public bool IsBasicRequest { get; set; }

    public bool IsMainWindow { get; set; }
    public bool IsExecutionWindow { get; set; }

    private bool _isExecutionOpen;
    public new bool IsExecutionOpen
    {
        get => _isExecutionOpen;
        set
        {
            // Re-running the selection handler refreshes the main-window execute and open items,
            // which are enabled only while no execution is open.
            _isExecutionOpen = value;
            OnSelectedIndexChanged(EventArgs.Empty);
        }
    }

    #endregion

    #region Private data members

    /// <summary>
    /// Scaled minimum pointer travel, on either axis, before a press can start a tab drag.
    /// </summary>
    [NonSerialized] private readonly int _requiredMoveForDrag;
    /// <summary>
    /// Negative, so inflating a tab rectangle by it shrinks that rectangle on every side;
    /// OnDragOver uses it to require the pointer well inside the target tab.
    /// </summary>
    [NonSerialized] private readonly int _tabInflate;

    [NonSerialized] private AppToolStripMenuItem? _closeTabContextMenu;
    [NonSerialized] private AppToolStripMenuItem? _closeAllButThisContextMenu;
    [NonSerialized] private AppToolStripMenuItem? _closeAllTabsContextMenu;
    [NonSerialized] private AppToolStripMenuItem? _executeItemContextMenu;
    [NonSerialized] private AppToolStripMenuItem? _executeItemLiteContextMenu;
    [NonSerialized] private AppToolStripMenuItem? _executeItemAsBasicContextMenu;
    [NonSerialized] private AppToolStripMenuItem? _openItemAsBasicContextMenu;
    [NonSerialized] private AppToolStripMenuItem? _executeItemsInOpenTabsContextMenu;
    [NonSerialized] private AppToolStripMenuItem? _openItemsInOpenTabsContextMenu;
    [NonSerialized] private AppToolStripMenuItem? _compareTabContextMenu;

    [NonSerialized] private ThemedContextMenuStrip? _contextMenu;
    [NonSerialized] private bool _enableItemReorder;

    /// <summary>
    /// True between BeginUpdate and EndUpdate; RefreshItemSize checks it so it does not release a
    /// lock it did not take.
    /// </summary>
    [NonSerialized] private bool _isUpdateOn;
    /// <summary>
    /// Where the last mouse press happened; reset to Point.Empty after each drag attempt.
    /// </summary>
    [NonSerialized] private Point _dragStartPosition = Point.Empty;

    /// <summary>
    /// Created by CreateCloseButton and placed on the parent form rather than on this control, so
    /// it can sit over a tab header.
    /// </summary>
    [NonSerialized] private Button? _closeButton;

    #endregion

    #region Constructor

    public AppTabControl()
    {
        ShowToolTips = true;
        SizeMode = TabSizeMode.FillToRight;

        _requiredMoveForDrag = AppProcedures.CalculateScaledSize(10);
        _tabInflate = AppProcedures.CalculateScaledSize(-3);
    }

    #endregion

    #region Public methods

    public void RefreshItemSize()
    {
        // The lock is taken only when no outer BeginUpdate is active; otherwise this EndUpdate
        // would clear the outer lock too early.
        var partOfUpdate = _isUpdateOn == false;

        try
        {
            if (partOfUpdate)
                BeginUpdate();

            // Assigning the current size back makes the control reapply it and lay out its tabs
            // again.
            ItemSize = ItemSize;
        }
        finally
        {
            if (partOfUpdate)
                EndUpdate();
        }
    }

    /// <summary>
    /// Pair with EndUpdate in try/finally. Calls do not nest, since EndUpdate always clears
    /// _isUpdateOn.
    /// </summary>
    public void BeginUpdate()
    {
        GlobalValues.LockWindowUpdate(Handle);
        _isUpdateOn = true;
    }

    public void EndUpdate()
    {
        GlobalValues.LockWindowUpdate(0);
        _isUpdateOn = false;
    }

    /// <summary>
    /// Goes through the close menu item so the click runs under the update lock and the ClosingTab
    /// check. The menu must already exist, so this needs OnCreateControl to have run, and
    /// PerformClick does nothing while that item is disabled.
    /// </summary>
    public void CloseTab()
    {
        _closeTabContextMenu!.PerformClick();
    }

    #endregion

    #region Protected methods

    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        
        // Built here rather than in the constructor because, during construction, the mode flags
        // still hold their defaults.
        SetTabContextMenu();

        // The close button is added to the form, so without a form it is never created and stays
        // null.
        if (FindForm() != null)
            CreateCloseButton();
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);

        // Kept as the origin for the drag threshold in OnMouseMove.
        _dragStartPosition = new Point(e.X, e.Y);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);

        // Solve an obscure bug that thrown an exception when the Settings file is still being created
        if (AppData.ApplicationSettings == null)
            return;

        // When close buttons are on and the selected tab has ShowTabContextMenu, the button is
        // placed on that tab if it is a SecondaryTab, more than one tab exists and the pointer is
        // on its header; otherwise it is hidden.
        if (AppData.ApplicationSettings.ShowTabCloseButton && IsOnTabThatSupportsMenu(SelectedIndex))
        {
            if (IsClosableTab() && TabPages.Count > 1 && IsOnTab(SelectedIndex))
                PositionCloseButton(SelectedIndex);
            else if (_closeButton!.Visible)
                _closeButton.Visible = false;
        }

        // Dragging needs the left button, reordering enabled both on the control and in settings,
        // and at least two tabs.
        if (e.Button != MouseButtons.Left || !_enableItemReorder || TabCount <= 1 || !AppData.ApplicationSettings.ReorderTabs)
            return;

        // Example at scale 1: a press at (100,10) and the pointer at (105,12) give offsets of 5
        // and 2, both under 10, so nothing happens yet.
        if (Math.Abs(e.X - _dragStartPosition.X) < _requiredMoveForDrag && Math.Abs(e.Y - _dragStartPosition.Y) < _requiredMoveForDrag)
            return;

        // A second threshold uses the system drag rectangle around the press point: inflating by
        // DragSize (w,h) spans w to each side horizontally and h vertically.
        var dragSize = new Rectangle(_dragStartPosition, Size.Empty);
        dragSize.Inflate(SystemInformation.DragSize);

        // The dragged tab is whichever header is under the pointer now, not necessarily the
        // selected one.
        var tabToDrag = GetCurrentTab();

        if (tabToDrag != null && !dragSize.Contains(e.X, e.Y))
            DoDragDrop(tabToDrag, DragDropEffects.All);

        // DoDragDrop returns only after the drop ends, and the reset makes the next move measure
        // from Point.Empty.
        _dragStartPosition = Point.Empty;
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        base.OnMouseLeave(e);

        // Moving onto the close button, which is a separate control, fires MouseLeave here; the
        // button stays visible in that case so it can be clicked.
        if (_closeButton is { Visible: true } && !IsOnTabCloseButton(SelectedIndex))
            _closeButton.Visible = false;
    }

    protected override void OnDragOver(DragEventArgs dragEvent)
    {
        base.OnDragOver(dragEvent);

        if (!_enableItemReorder)
            return;

        // The tab under the pointer is the drop target; outside every header the drop is refused.
        var currentTab = GetCurrentTab();
        if (currentTab == null)
        {
            dragEvent.Effect = DragDropEffects.None;
            return;
        }

        // Data that is not an AppTabPage leaves the effect untouched.
        if (!dragEvent.Data!.GetDataPresent(typeof(AppTabPage)))
            return;

        dragEvent.Effect = DragDropEffects.Move;

        var draggedTab = (AppTabPage)dragEvent.Data.GetData(typeof(AppTabPage))!;
        if (currentTab == draggedTab)
            return;

        // DragEventArgs X and Y are screen coordinates, hence PointToClient. Example at scale 1: a
        // target header at X=100, Width=80 shrinks to X=103, Width=74, so the swap waits until the
        // pointer is 3 pixels inside.
        var rectangle = GetTabRect(TabPages.IndexOf(currentTab));
        rectangle.Inflate(_tabInflate, _tabInflate);
        if (!rectangle.Contains(PointToClient(new Point(dragEvent.X, dragEvent.Y))))
            return;

        try
        {
            BeginUpdate();

            // The index is taken before removal: dragging A onto C in A,B,C gives B,C,A, and
            // dragging C onto A gives C,A,B.
            var insertingIndex = TabPages.IndexOf(currentTab);

            TabPages.Remove(draggedTab);

            TabPages.Insert(insertingIndex, draggedTab);

            SelectedTab = draggedTab;
        }
        finally
        {
            EndUpdate();    
        }
    }
    
    protected override void OnDoubleClick(EventArgs e)
    {
        base.OnDoubleClick(e);

        // Closes only when the setting is on and the pointer is over the selected SecondaryTab,
        // using the same menu-item path as CloseTab().
        if (!AppData.ApplicationSettings!.CloseTabOnDoubleClick) return;
        if (CanTabBeClosed())
            _closeTabContextMenu!.PerformClick();
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
        base.OnMouseClick(e);

        if (e.Button != MouseButtons.Middle) return;
        // Same rule as double-click, but for middle-clicks under their own setting.
        if (!AppData.ApplicationSettings!.CloseTabOnMiddleClick) return;
        if (CanTabBeClosed())
            _closeTabContextMenu!.PerformClick();
    }

    protected override void OnSelectedIndexChanged(EventArgs e)
    {
        // Tabs added before the control is created (Mono raises the event then) find no menu yet;
        // OnCreateControl builds it.
        if (_contextMenu == null)
        {
            base.OnSelectedIndexChanged(e);
            return;
        }

        // Partial-menu tabs disable close and close-all, and in the main window every execute and
        // open item. Other tabs enable the close items, and enable execute and open items only
        // while IsExecutionOpen is false. The close-all-but-this item is left as it is.
        if (IsOnTabWithPartialMenu(SelectedIndex))
        {
            _closeTabContextMenu!.Enabled = false;
            _closeAllTabsContextMenu!.Enabled = false;
            if (IsMainWindow)
            {
                _executeItemContextMenu!.Enabled = false;
                _executeItemLiteContextMenu!.Enabled = false;
                _executeItemAsBasicContextMenu!.Enabled = false;
                _openItemAsBasicContextMenu!.Enabled = false;
                _executeItemsInOpenTabsContextMenu!.Enabled = false;
                _openItemsInOpenTabsContextMenu!.Enabled = false;
            }
        }
        else
        {
            _closeTabContextMenu!.Enabled = true;
            _closeAllTabsContextMenu!.Enabled = true;
            if (IsMainWindow)
            {
                _executeItemContextMenu!.Enabled = !IsExecutionOpen;
                _executeItemLiteContextMenu!.Enabled = !IsExecutionOpen;
                _executeItemAsBasicContextMenu!.Enabled = !IsExecutionOpen;
                _openItemAsBasicContextMenu!.Enabled = !IsExecutionOpen;
                _executeItemsInOpenTabsContextMenu!.Enabled = !IsExecutionOpen;
                _openItemsInOpenTabsContextMenu!.Enabled = !IsExecutionOpen;
            }
        }

        base.OnSelectedIndexChanged(e);
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Builds the menu in a fixed order: close items, then add/duplicate/rename for basic requests,
    /// compare for basic or execution windows, execute and open items for the main window, and
    /// manage-tab-options last, each group after a separator.
    /// </summary>
    private void SetTabContextMenu()
    {
        _contextMenu = new ThemedContextMenuStrip();

        // The three close items are AppTabToolStripMenuItem, so their click handlers run under
        // this control's update lock.
        _closeTabContextMenu = new AppTabToolStripMenuItem(this)
        {
            Name = "closeTabContext",
            Text = FormStrings.closeTabMenu,
            ShortcutKeyDisplayString = FormStrings.closeTabShortcut,
            Image = Icons.GetImageFromResourceIcon("closeItem")
        };

        _closeAllButThisContextMenu = new AppTabToolStripMenuItem(this)
        {
            Name = "closeAllButThisContext",
            Text = FormStrings.closeAllButThisMenu
        };

        _closeAllTabsContextMenu = new AppTabToolStripMenuItem(this)
        {
            Name = "closeAllTabsContext",
            Text = FormStrings.closeAllMenu
        };

        _contextMenu.Items.Add(_closeTabContextMenu);
        _contextMenu.Items.Add(_closeAllButThisContextMenu);
        // The close-all item is still created when hidden, because OnSelectedIndexChanged sets its
        // Enabled unconditionally.
        if (!HideCloseAllMenu)
            _contextMenu.Items.Add(_closeAllTabsContextMenu);

        _closeTabContextMenu.MenuClickEvent += MenuCloseTab;
        _closeAllButThisContextMenu.MenuClickEvent += MenuCloseAllButThis;
        _closeAllTabsContextMenu.MenuClickEvent += MenuCloseAllTabs;

        if (IsBasicRequest)
        {
            var addTabContextMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.addNew,
                ShortcutKeyDisplayString = FormStrings.addNewShortcut,
                Image = Icons.GetImageFromResourceIcon("addTab")
            };
            addTabContextMenu.MenuClickEvent += (_, _) => { AddTab?.Invoke(this, EventArgs.Empty); };

            var duplicateTabContextMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.duplicate,
                ShortcutKeyDisplayString = FormStrings.duplicateShortcut,
                Image = Icons.GetImageFromResourceIcon("clone")
            };
            duplicateTabContextMenu.MenuClickEvent += (_, _) => { CloneTab?.Invoke(this, EventArgs.Empty); };

            var renameTabContextMenuItem = new AppToolStripMenuItem
            {
                Text = FormStrings.rename + " ...",
                ShortcutKeyDisplayString = FormStrings.renameShortcut,
                Image = Icons.GetImageFromResourceIcon("renameTab")
            };
            renameTabContextMenuItem.MenuClickEvent += (_, _) => { RenameTab?.Invoke(this, EventArgs.Empty); };

            _contextMenu.Items.Add(new ToolStripSeparator());
            _contextMenu.Items.Add(addTabContextMenu);
            _contextMenu.Items.Add(duplicateTabContextMenu);
            _contextMenu.Items.Add(renameTabContextMenuItem);
        }

        if (IsBasicRequest || IsExecutionWindow)
        {
            // It has no click handler; its submenu is rebuilt from CompareTab each time the menu
            // opens.
            _compareTabContextMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.compareWith,
                Image = Icons.GetImageFromResourceIcon("compare")
            };
            _contextMenu.Items.Add(new ToolStripSeparator());
            _contextMenu.Items.Add(_compareTabContextMenu);
        }

        if (IsMainWindow)
        {
            // These items exist only in the main window, which is why OnSelectedIndexChanged
            // touches them only when IsMainWindow is true.
            _executeItemContextMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.executeItem + " ...",
                ShortcutKeyDisplayString = "F5",
                Image = Icons.GetImageFromResourceIcon("executeCurrent")
            };
            _executeItemContextMenu.MenuClickEvent += (_, _) => { Execute?.Invoke(this, EventArgs.Empty); };

            _executeItemLiteContextMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.executeItemPlain + " ...",
                ShortcutKeyDisplayString = "F6"
            };
            _executeItemLiteContextMenu.MenuClickEvent += (_, _) => { ExecuteLite?.Invoke(this, EventArgs.Empty); };

            _executeItemAsBasicContextMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.executeItemAsBasic + " ...",
                ShortcutKeyDisplayString = "F9",
                Image = Icons.GetImageFromResourceIcon("executeAsBasic")
            };
            _executeItemAsBasicContextMenu.MenuClickEvent += (_, _) => { ExecuteAsBasic?.Invoke(this, EventArgs.Empty); };

            _openItemAsBasicContextMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.openItemAsBasic + " ...",
                ShortcutKeyDisplayString = "F8"
            };
            _openItemAsBasicContextMenu.MenuClickEvent += (_, _) => { OpenAsBasic?.Invoke(this, EventArgs.Empty); };

            _executeItemsInOpenTabsContextMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.executeItemsInOpenTabs + " ...",
                ShortcutKeyDisplayString = "Alt+F5"
            };
            _executeItemsInOpenTabsContextMenu.MenuClickEvent += (_, _) => { ExecuteOpenTabs?.Invoke(this, EventArgs.Empty); };

            _openItemsInOpenTabsContextMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.openItemsInOpenTabs + " ...",
                ShortcutKeyDisplayString = "Alt+F8"
            };
            _openItemsInOpenTabsContextMenu.MenuClickEvent += (_, _) => { OpenOpenTabs?.Invoke(this, EventArgs.Empty); };

            _contextMenu.Items.Add(new ToolStripSeparator());
            _contextMenu.Items.Add(_executeItemAsBasicContextMenu);
            _contextMenu.Items.Add(_executeItemContextMenu);
            _contextMenu.Items.Add(_executeItemLiteContextMenu);
            _contextMenu.Items.Add(_openItemAsBasicContextMenu);
            _contextMenu.Items.Add( new ToolStripSeparator());
            _contextMenu.Items.Add(_executeItemsInOpenTabsContextMenu);
            _contextMenu.Items.Add(_openItemsInOpenTabsContextMenu);
        }

        var manageTabOptionsContextMenuItem = new AppToolStripMenuItem { Text = FormStrings.manageTabOptions + " ..." };
        manageTabOptionsContextMenuItem.MenuClickEvent += (_, _) => ManageTabOptions?.Invoke(this, EventArgs.Empty);

        _contextMenu.Items.Add(new ToolStripSeparator());
        _contextMenu.Items.Add(manageTabOptionsContextMenuItem);

        _contextMenu.Opening += ContextMenuOnOpening;

        ContextMenuStrip = _contextMenu;
    }

    private void ContextMenuOnOpening(object? sender, CancelEventArgs e)
    {
        // With a single tab the menu is cancelled, except for basic requests, where it opens with
        // both close items disabled.
        var canBeClosed = TabPages.Count > 1;
        if (!canBeClosed && !IsBasicRequest)
        {
            e.Cancel = true;
            return;
        }

        // Only a tab whose header is under the pointer counts. A click elsewhere, or on a tab
        // without ShowTabContextMenu, ends with the menu cancelled.
        for (var index = 0; index < TabCount; index++)
        {
            if (!IsOnTab(index)) continue;

            // For an unknown reason, to show the pertinent context menu
            // we need to change tab every time we call it
            SelectedIndex = index;

            if (!IsOnTabThatSupportsMenu(index))
                break;

            if (IsBasicRequest)
            {
                _closeTabContextMenu!.Enabled = canBeClosed;
                _closeAllButThisContextMenu!.Enabled = canBeClosed;
            }

            if (IsBasicRequest || IsExecutionWindow)
            {
                var tabCompareEventArgs = new TabCompareEventArgs { TabId = ((AppTabPage)TabPages[index]).TabId };
                CompareTab!(this, tabCompareEventArgs);

                // Cleared on every opening so items from an earlier tab never remain; it stays
                // disabled unless the handler supplies at least one item.
                _compareTabContextMenu!.DropDownItems.Clear();
                _compareTabContextMenu.Enabled = false;
                if (tabCompareEventArgs.Menus != null && tabCompareEventArgs.Menus.Any())
                {
                    _compareTabContextMenu.DropDownItems.AddRange(tabCompareEventArgs.Menus.ToArray());
                    _compareTabContextMenu.Enabled = true;
                }
            }

            // Returning without Cancel lets the menu open.
            return;
        }

        e.Cancel = true;
    }

    private void MenuCloseAllTabs(object? sender, EventArgs eventArgs)
    {
        if (ClosingAllTabs != null)
        {
            var tabCloseEventArgs = new TabCloseEventArgs { CloseTabsType = GlobalValues.CloseTabsTypeEnum.AllTabs };

            ClosingAllTabs.Invoke(this, tabCloseEventArgs);

            if (tabCloseEventArgs.Cancel)
                return;
        }

        // Only SecondaryTab pages are chosen, so MainTab pages stay. The query is lazy, and
        // CloseTabs materialises it before any removal so TabPages is not changed while it is
        // being enumerated.
        var pagesToRemove = TabPages
            .Cast<AppTabPage>()
            .Where(x => x.TabType == TabTypeEnum.SecondaryTab);
        CloseTabs(pagesToRemove);

        AllTabsRemoved?.Invoke(this, new EventArgs());
    }

    private void MenuCloseAllButThis(object? sender, EventArgs eventArgs)
    {
        var selectedTab = (AppTabPage)SelectedTab!;
        if (ClosingAllTabs != null)
        {
            var tabCloseEventArgs = new TabCloseEventArgs { TabId = selectedTab.TabId, CloseTabsType = GlobalValues.CloseTabsTypeEnum.AllTabsButOne};

            ClosingAllTabs.Invoke(this, tabCloseEventArgs);

            if (tabCloseEventArgs.Cancel)
                return;
        }

        // Keeps every tab whose TabId equals the selected one under ordinal comparison that
        // ignores case, such as Req1 and REQ1, plus all MainTab pages.
        var pagesToRemove = TabPages
            .Cast<AppTabPage>()
            .Where(x => x.TabType == TabTypeEnum.SecondaryTab && string.Compare(x.TabId, selectedTab.TabId, StringComparison.OrdinalIgnoreCase) != 0);

        CloseTabs(pagesToRemove);

        AllTabsRemoved?.Invoke(this, new EventArgs());
    }

    private void MenuCloseTab(object? sender, EventArgs eventArgs)
    {
        CloseTab(SelectedIndex);

        // The button sat over the removed header, so it is hidden until the pointer moves again.
        if (_closeButton!.Visible)
            _closeButton.Visible = false;
    }

    private void CloseTab(int index)
    {
        var tab = (AppTabPage)TabPages[index]!;

        if (ClosingTab != null)
        {
            var tabCloseEventArgs = new TabCloseEventArgs { TabId = tab.TabId };

            ClosingTab(this, tabCloseEventArgs);

            if (tabCloseEventArgs.Cancel)
                return;
        }

        // The control (under Mono) still reports the removed page's index while its removal is
        // handled, so the tab to the left is selected before the page goes.
        if (index > 0)
            SelectedIndex = index - 1;

        TabPages.Remove(tab);

        // Example: closing index 3 selects 2; closing index 0 with tabs left selects the new first
        // tab; closing the only tab leaves SelectedIndex as the control reports it.
        SelectedIndex = (index > 0) ? (index - 1) : (TabCount > 0) ? 0 : SelectedIndex;
    }

    private void CloseTabs(IEnumerable<AppTabPage> tabPages)
    {
        // The tabs are listed before any is removed. A tab that stays is selected first, since the
        // control (under Mono) still reports the removed page's index while its removal is handled.
        var closingTabs = tabPages.ToList();
        // This is the first tab, in control order, that is not being closed.
        var stayingTab = TabPages.Cast<AppTabPage>().FirstOrDefault(x => !closingTabs.Contains(x));
        if (stayingTab != null && closingTabs.Contains(SelectedTab))
            SelectedTab = stayingTab;

        // Each tab is announced to ClosingTab and then removed.
        foreach (var tab in closingTabs)
        {
            if (ClosingTab != null)
            {
                var tabCloseEventArgs = new TabCloseEventArgs { TabId = tab.TabId };
                ClosingTab(this, tabCloseEventArgs);
            }

            TabPages.Remove(tab);
        }
    }

    /// <summary>
    /// Builds the page without adding it, so the caller inserts it into TabPages. ItemId and
    /// TabGroupId both take tabGroupId, and the type is always SecondaryTab, which makes the page
    /// closable.
    /// </summary>
    public AppTabPage CreateNewTab(string tabId, string tabText, bool showContextMenu, string tabGroupId = "")
    {
        return new AppTabPage
        {
            Size = Size,
            TabText = tabText,
            UseVisualStyleBackColor = ThemeProcedures.IsDefaultTheme(),
            TabType = TabTypeEnum.SecondaryTab,
            TabId = tabId,
            TabGroupId = tabGroupId,
            ShowTabContextMenu = showContextMenu,
            ItemId = tabGroupId
        };
    }

    #region Close tab button

    private void CreateCloseButton()
    {
        // A second call returns here, so the form never receives two buttons.
        if (_closeButton != null)
            return;

        _closeButton = new ThemedButton
        {
            Text = string.Empty,
            Size = new Size(AppProcedures.CalculateScaledSize(16), AppProcedures.CalculateScaledSize(16)),
            Image = Icons.GetImageFromResourceIcon("closeItem"),
            Visible = false,
            TabStop = false,
        };

        // Non-default themes get one scaled pixel of right and bottom padding around the image.
        if (!ThemeProcedures.IsDefaultTheme())
        {
            var scaledValue = AppProcedures.CalculateScaledSize(1);
            _closeButton.Padding = new Padding(0, 0, scaledValue, scaledValue);
        }

        // Closing goes through the menu item, which shares its update lock and ClosingTab check.
        _closeButton.Click += (o, args) =>
        {
            _closeTabContextMenu!.PerformClick();
        };

        FindForm()?.Controls.Add(_closeButton);
    }

    private void PositionCloseButton(int tabIndex)
    {
        var buttonRect = GetCloseTabButtonRect(tabIndex);

        // GetTabRect gives coordinates in this control; they pass through screen space to reach
        // the form, which owns the button.
        _closeButton!.Location = FindForm()!.PointToClient(PointToScreen(new Point(buttonRect.X, buttonRect.Y)));
        _closeButton.BringToFront();
        _closeButton.Visible = true;
    }

    /// <summary>
    /// Example at scale 1: a header at X=200, Width=120 gives a 16x16 box at X=302, Y=6. Y is fixed
    /// from the control's top, not taken from the tab rectangle.
    /// </summary>
    private Rectangle GetCloseTabButtonRect(int tabIndex)
    {
        var size = AppProcedures.CalculateScaledSize(16);
        var rightGap = AppProcedures.CalculateScaledSize(2);
        var topPosition = AppProcedures.CalculateScaledSize(6);

        var tabRect = GetTabRect(tabIndex);
        return new Rectangle(
            tabRect.X + tabRect.Width - size - rightGap,
            topPosition,
            size,
            size);
    }

    private bool CanTabBeClosed()
    {
        // The selected tab must be a SecondaryTab and the pointer must be on its header.
        return IsClosableTab() && IsOnTab(SelectedIndex);
    }

    private bool IsClosableTab()
    {
        return TabPages[SelectedIndex] is AppTabPage && ((AppTabPage)TabPages[SelectedIndex]).TabType == TabTypeEnum.SecondaryTab;
    }

    private bool IsOnTabThatSupportsMenu(int tabIndex)
    {
        var tp = TabPages[tabIndex] as AppTabPage;
        return tp is { ShowTabContextMenu: true };
    }

    private bool IsOnTabWithPartialMenu(int tabIndex)
    {
        var tp = TabPages[tabIndex] as AppTabPage;
        return tp is { ShowPartialTabContextMenu: true };
    }

    private bool IsOnTab(int tabIndex)
    {
        // Cursor.Position is in screen coordinates, so it is converted to this control's client
        // space before testing the header rectangle.
        var cursor = PointToClient(Cursor.Position);
        return GetTabRect(tabIndex).Contains(cursor);
    }

    private bool IsOnTabCloseButton(int tabIndex)
    {
        var cursor = PointToClient(Cursor.Position);
        return GetCloseTabButtonRect(tabIndex).Contains(cursor);
    }

    #endregion

    /// <summary>
    /// Returns the first page whose header contains the pointer, or null. The cast assumes every
    /// page is an AppTabPage.
    /// </summary>
    private AppTabPage? GetCurrentTab()
    {
        for (var i = 0; i < TabCount; i++)
            if (GetTabRect(i).Contains(PointToClient(Cursor.Position)))
                return (AppTabPage)TabPages[i];

        return null;
    }
    
    #endregion
}
