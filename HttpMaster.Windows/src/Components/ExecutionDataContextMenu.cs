/*
 * A context menu with Copy, Select All and Word Wrap items separated by lines. Each item click is
 * re-raised as the matching public event, with the item as sender. The menu does nothing else
 * itself: the owner handles the events and uses the write-only setters to enable items and tick
 * Word Wrap.
 */
namespace HttpMaster.Windows.Components
{
	using System;
	using System.Windows.Forms;
	using HttpMaster.Texts;

	internal sealed class ExecutionDataContextMenu : ContextMenuStrip
	{
		private readonly ToolStripMenuItem _copyMenu;
		private readonly ToolStripMenuItem _selectAllMenu;
		private readonly ToolStripMenuItem _wordWrapMenu;

		public event EventHandler OnCopy;
		public event EventHandler OnSelectAll;
		public event EventHandler OnWordWrap;

		public ExecutionDataContextMenu()
		{
			// Ctrl+C and Ctrl+A are attached as the items' shortcut keys; Word Wrap has none.
			_copyMenu = new ToolStripMenuItem
			{
				ShortcutKeys = Keys.Control | Keys.C,
				Text = FormStrings.copy
			};

			_selectAllMenu = new ToolStripMenuItem
			{
				ShortcutKeys = Keys.Control | Keys.A,
				Text = FormStrings.selectAll
			};

			_wordWrapMenu = new ToolStripMenuItem
			{
				Text = FormStrings.wordWrap
			};

			_copyMenu.Click += CopyMenuOnClick;
			_selectAllMenu.Click += SelectAllMenuOnClick;
			_wordWrapMenu.Click += WordWrapMenuOnClick;

			Items.AddRange(new ToolStripItem[] { _copyMenu, new ToolStripSeparator { Text = "-" },
							  _selectAllMenu, new ToolStripSeparator { Text = "-" },
							  _wordWrapMenu });
		}

		/// <summary>
		/// These are write-only: the menu never reads this state back, so the owner must set it
		/// before the menu is shown.
		/// </summary>
		public bool CopyEnabled { set { _copyMenu.Enabled = value; } }
		public bool SelectAllEnabled { set { _selectAllMenu.Enabled = value; } }
		public bool WordWrapChecked { set { _wordWrapMenu.Checked = value; } }

		#region Menu event handlers
		private void WordWrapMenuOnClick(object sender, EventArgs eventArgs)
		{
			// Each handler raises its event only when it has subscribers, passing the clicked item
			// and its arguments along.
			if (OnWordWrap != null)
				OnWordWrap(sender, eventArgs);
		}

		private void SelectAllMenuOnClick(object sender, EventArgs eventArgs)
		{
			if (OnSelectAll != null)
				OnSelectAll(sender, eventArgs);
		}

		private void CopyMenuOnClick(object sender, EventArgs eventArgs)
		{
			if (OnCopy != null)
				OnCopy(sender, eventArgs);
		}
		#endregion
	}
}
