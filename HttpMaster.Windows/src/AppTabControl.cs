/*
 * A tab control whose tabs can be reordered by dragging and closed from a right-click menu, by
 * double-click or through public calls. Mouse-down records a start point. Mouse-move starts
 * dragging the tab under the cursor once the pointer has moved far enough. Drag-over then moves
 * the dragged page to the hovered tab's index. Before pages are removed, the close actions raise
 * ClosingAllTabs and ClosingTab so listeners can react or cancel, and bulk closes remove only
 * secondary tabs. Selection changes decide which menu items are enabled, and menu clicks and
 * reorders run between BeginUpdate and EndUpdate.
 */
using HttpMaster.Global;
using HttpMaster.Images;
using HttpMaster.Texts;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
	internal sealed class AppTabControl : TabControl
	{
		/// <summary>
		/// The pointer must move at least this many pixels from the mouse-down point, on either
		/// axis, before a drag is considered.
		/// </summary>
		private const Int32 RequiredMoveForDrag = 10;
		private AppToolStripMenuItem _closeTabContextMenu;

		private AppToolStripMenuItem _closeAllButThisContextMenu;

		private AppToolStripMenuItem _closeAllTabsContextMenu;

		private ContextMenuStrip _contextMenu;

		public event EventHandler<TabCloseEventArgs> ClosingAllTabs;

		public event EventHandler<TabCloseEventArgs> ClosingTab;

		public event EventHandler AllTabsRemoved;

		private Boolean _enableItemReorder;

		public enum TabTypeEnum
		{
			MainTab,
			SecondaryTab
		}

		[Browsable(true)]
		public Boolean EnableItemReorder
		{
			get => _enableItemReorder;
			// Setting this also sets AllowDrop, because WinForms raises OnDragOver only when
			// dropping is allowed.
			set
			{
				AllowDrop = value;
				_enableItemReorder = value;
			}
		}

		/// <summary>
		/// This is reset to Point.Empty after each drag attempt, so later moves without a new
		/// mouse-down are measured from the origin.
		/// </summary>
		private Point _dragStartPosition = Point.Empty;

		public AppTabControl()
		{
			ShowToolTips = true;
			// Tabs have a fixed size of 120 by 20 pixels, and AppTabPage shortens its text to fit
			// that width.
			SizeMode = TabSizeMode.Fixed;
			ItemSize = new Size(120, 20);
			SetTabContextMenu();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			_dragStartPosition = new Point(e.X, e.Y);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button != MouseButtons.Left || !_enableItemReorder || TabCount <= 1)
			{
				return;
			}

			// For example, a press at (50,5) followed by a move to (55,8) is under 10 pixels on
			// both axes and is ignored, while a move to (62,5) passes.
			if (Math.Abs(e.X - _dragStartPosition.X) < RequiredMoveForDrag
				&& Math.Abs(e.Y - _dragStartPosition.Y) < RequiredMoveForDrag)
			{
				return;
			}

			// This is a second check, against the system drag size around the start point.
			var dragRectangle = new Rectangle(_dragStartPosition, Size.Empty);
			dragRectangle.Inflate(SystemInformation.DragSize);
			// This is the tab under the cursor, which need not be the selected tab.
			var tabPageToDrag = GetCurrentTab();
			if (tabPageToDrag != null && !dragRectangle.Contains(e.X, e.Y))
			{
				DoDragDrop(tabPageToDrag, DragDropEffects.All);
			}

			_dragStartPosition = Point.Empty;
		}

		protected override void OnDragOver(DragEventArgs dragEvent)
		{
			base.OnDragOver(dragEvent);
			if (!_enableItemReorder)
			{
				return;
			}

			// The target is the tab under the cursor now, found from Cursor.Position rather than
			// from the event coordinates.
			var currentTab = GetCurrentTab();
			if (currentTab == null)
			{
				dragEvent.Effect = DragDropEffects.None;
				return;
			}

			if (dragEvent.Data.GetDataPresent(typeof(AppTabPage)))
			{
				dragEvent.Effect = DragDropEffects.Move;
				var draggedTab = (AppTabPage)dragEvent.Data.GetData(typeof(AppTabPage));
				if (currentTab == draggedTab)
				{
					return;
				}

				var currentTabRectangle = GetTabRect(TabPages.IndexOf(currentTab));
				// Shrinking the rectangle by 3 pixels on each side means a reorder happens only
				// well inside the target tab, not on its border.
				currentTabRectangle.Inflate(-3, -3);
				if (!currentTabRectangle.Contains(PointToClient(new Point(dragEvent.X, dragEvent.Y))))
				{
					return;
				}

				try
				{
					BeginUpdate();
					// The index is read before the removal. With tabs A, B, C, dragging A onto C
					// gives index 2; removing A leaves B, C, and inserting at 2 gives B, C, A.
					// Dragging C onto A gives C, A, B.
					var currentIndex = TabPages.IndexOf(currentTab);
					TabPages.Remove(draggedTab);
					TabPages.Insert(currentIndex, draggedTab);
					SelectedTab = draggedTab;
				}
				finally
				{
					EndUpdate();
				}
			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			// Only a secondary tab is closed, and only when the setting is on and the pointer is
			// still over the selected tab. Because this goes through PerformClick, a disabled
			// close item does nothing.
			if (TabPages[SelectedIndex] is AppTabPage
					&& AppData.ApplicationSettings.CloseTabOnDoubleClick
					&& ((AppTabPage)TabPages[SelectedIndex]).TabType == TabTypeEnum.SecondaryTab
					&& IsOnTab(SelectedIndex))
			{
				_closeTabContextMenu.PerformClick();
			}
		}

		private Boolean IsOnTabWithMenu(Int32 tabIndex) =>
			TabPages[tabIndex] is AppTabPage tp && tp.ShowTabContextMenu;

		private Boolean IsOnTabWithPartialMenu(Int32 tabIndex) =>
			TabPages[tabIndex] is AppTabPage tp && tp.ShowPartialTabContextMenu;

		private Boolean IsOnTab(Int32 tabIndex)
		{
			var mousePosition = PointToClient(Cursor.Position);
			return GetTabRect(tabIndex).Contains(mousePosition);
		}

		/// <summary>
		/// Returns null when the cursor is over no tab header, and casts each page found to
		/// AppTabPage.
		/// </summary>
		private AppTabPage GetCurrentTab()
		{
			for (var i = 0; i < TabCount; i++)
			{
				if (GetTabRect(i).Contains(PointToClient(Cursor.Position)))
				{
					return (AppTabPage)TabPages[i];
				}
			}

			return default;
		}

		/// <summary>
		/// BeginUpdate passes this control's handle to GlobalValues.LockWindowUpdate and EndUpdate
		/// passes IntPtr.Zero, so each BeginUpdate is paired with an EndUpdate in a finally block.
		/// </summary>
		public void BeginUpdate() =>
			GlobalValues.LockWindowUpdate(Handle);

		public void EndUpdate() =>
			GlobalValues.LockWindowUpdate(IntPtr.Zero);

		private void SetTabContextMenu()
		{
			_contextMenu = new ContextMenuStrip();

			_closeTabContextMenu = new AppLockedToolStripMenuItem(this); //Closes the selected tab
			_closeAllButThisContextMenu = new AppLockedToolStripMenuItem(this); //Closes all secondary tabs but the selected one
			_closeAllTabsContextMenu = new AppLockedToolStripMenuItem(this); //Closes all secondary tabs

			_closeTabContextMenu.Name = "closeTabContext";
			_closeTabContextMenu.Text = FormStrings.closeTabMenu;

			_closeAllButThisContextMenu.Name = "closeAllButThisContext";
			_closeAllButThisContextMenu.Text = FormStrings.closeAllButThisMenu;

			_closeAllTabsContextMenu.Name = "closeAllTabsContext";
			_closeAllTabsContextMenu.Text = FormStrings.closeAllMenu;

			_contextMenu.Items.Add(_closeTabContextMenu);
			_contextMenu.Items.Add(_closeAllButThisContextMenu);
			_contextMenu.Items.Add(_closeAllTabsContextMenu);

			var icons = new Icons();
			foreach (var item in _contextMenu.Items.Cast<ToolStripItem>())
			{
				// Icon file names come from the item name without "Context", so closeTabContext
				// loads closeTab.ico.
				var filename = item.Name.Replace("Context", String.Empty);
				item.Image = icons.GetImageFromImageList(filename + ".ico");
			}

			_closeTabContextMenu.MenuClickEvent += MenuCloseTab;
			_closeAllButThisContextMenu.MenuClickEvent += MenuCloseAllButThis;
			_closeAllTabsContextMenu.MenuClickEvent += MenuCloseAllTabs;

			_contextMenu.Opening += ContextMenuOnOpening;

			ContextMenuStrip = _contextMenu;
		}

		private void ContextMenuOnOpening(Object sender, CancelEventArgs e)
		{
			// The menu opens only when there are at least two tabs and the pointer is over a tab
			// whose ShowTabContextMenu is set. Right-clicking also selects that tab, which updates
			// the item states in OnSelectedIndexChanged.
			if (TabPages.Count > 1)
			{
				for (var i = 0; i < TabCount; i++)
				{
					if (IsOnTab(i))
					{
						SelectedIndex = i;

						if (!IsOnTabWithMenu(i))
						{
							e.Cancel = true;
						}

						return;
					}
				}
			}

			e.Cancel = true;
		}

		private void MenuCloseAllTabs(Object sender, EventArgs eventArgs)
		{
			// A ClosingAllTabs handler can cancel the whole operation by setting Cancel.
			if (ClosingAllTabs != null)
			{
				var tabCloseEventArgs = new TabCloseEventArgs();
				ClosingAllTabs(this, tabCloseEventArgs);

				if (tabCloseEventArgs.Cancel)
				{
					return;
				}
			}

			// Main tabs are kept. Each secondary tab raises ClosingTab with its id before it is
			// removed, and AllTabsRemoved fires afterwards.
			foreach (var tab in TabPages.Cast<AppTabPage>().Where(x => x.TabType == TabTypeEnum.SecondaryTab))
			{
				if (ClosingTab != null)
				{
					var tabCloseEventArgs = new TabCloseEventArgs
					{
						TabId = tab.TabId
					};

					ClosingTab(this, tabCloseEventArgs);
				}

				TabPages.Remove(tab);
			}

			AllTabsRemoved?.Invoke(this, new EventArgs());
		}

		public void CallMenuCloseAllButThis() =>
			MenuCloseAllButThis(_closeAllButThisContextMenu, new EventArgs());

		private void MenuCloseAllButThis(Object sender, EventArgs eventArgs)
		{
			// The selected tab is kept, and its id is sent as ExcludedTab.
			var tab = (AppTabPage)SelectedTab;
			if (ClosingAllTabs != null)
			{
				var tabCloseEventArgs = new TabCloseEventArgs
				{
					ExcludedTab = tab.TabId
				};

				ClosingAllTabs(this, tabCloseEventArgs);

				if (tabCloseEventArgs.Cancel)
				{
					return;
				}
			}

			foreach (var o in TabPages.Cast<AppTabPage>()
				.Where(x => x.TabType == TabTypeEnum.SecondaryTab
				&& String.Compare(x.TabId, tab.TabId, StringComparison.OrdinalIgnoreCase) != 0))
			{
				if (ClosingTab != null)
				{
					var tabCloseEventArgs = new TabCloseEventArgs
					{
						TabId = o.TabId
					};

					ClosingTab(this, tabCloseEventArgs);
				}

				TabPages.Remove(o);
			}

			AllTabsRemoved?.Invoke(this, new EventArgs());
		}

		private void MenuCloseTab(Object sender, EventArgs eventArgs) =>
			CloseTab(SelectedIndex);

		private void CloseTab(Int32 index)
		{
			var currTab = (AppTabPage)TabPages[index];
			// A ClosingTab handler that sets Cancel leaves the tab open.
			if (ClosingTab != null)
			{
				var tabCloseEventArgs = new TabCloseEventArgs
				{
					TabId = currTab.TabId
				};

				ClosingTab(this, tabCloseEventArgs);

				if (tabCloseEventArgs.Cancel)
				{
					return;
				}
			}

			TabPages.Remove(currTab);
			// Selects the tab to the left of the closed one. Closing index 2 selects 1, and
			// closing index 0 selects the new first tab if any tabs remain.
			SelectedIndex = index > 0 ? index - 1 : TabCount > 0 ? 0 : SelectedIndex;
		}

		internal void CloseTab() =>
			_closeTabContextMenu.PerformClick();

		/// <summary>
		/// New tabs are always secondary, so the bulk and double-click closes apply to them, and
		/// they take this control's current size.
		/// </summary>
		public AppTabPage CreateNewTab(String tabId, String tabText, Boolean showContextMenu, String tabGroupId = "") =>
			new AppTabPage
			{
				Padding = new Padding(3),
				Size = Size,
				TabText = tabText,
				UseVisualStyleBackColor = true,
				TabType = TabTypeEnum.SecondaryTab,
				TabId = tabId,
				TabGroupId = tabGroupId,
				ShowTabContextMenu = showContextMenu,
				ItemId = tabGroupId
			};

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			// On a tab with a partial menu, the close and close-all items are disabled, leaving
			// only close-all-but-this.
			if (IsOnTabWithPartialMenu(SelectedIndex))
			{
				_closeTabContextMenu.Enabled = false;
				_closeAllTabsContextMenu.Enabled = false;
			}
			else
			{
				_closeTabContextMenu.Enabled = true;
				_closeAllTabsContextMenu.Enabled = true;
			}

			base.OnSelectedIndexChanged(e);
		}

		/// <summary>
		/// A menu item that runs its click between the owning control's BeginUpdate and EndUpdate;
		/// the finally block unlocks the control even if a handler throws.
		/// </summary>
		private sealed class AppLockedToolStripMenuItem : AppToolStripMenuItem
		{
			private readonly AppTabControl _controlToLock;

			public AppLockedToolStripMenuItem(AppTabControl controlToLock) =>
				_controlToLock = controlToLock;

			protected override void OnClick(EventArgs e)
			{
				try
				{
					_controlToLock.BeginUpdate();
					base.OnClick(e);
				}
				finally
				{
					_controlToLock.EndUpdate();
				}
			}
		}
	}
}
