/*
 * Provides a context menu for a ListView that checks or unchecks every list item, with an optional
 * sort entry. Include and exclude each raise a started event, change every item's Checked state,
 * then raise an ended event. AssociatedList must be set before the menu first opens, since opening
 * reads the list's item count.
 */
using HttpMaster.Texts;
using System;
using System.Linq;
using System.Windows.Forms;

namespace HttpMaster.Windows.Components;

internal sealed class ListToolStrip : ThemedContextMenuStrip
{
	/*==//Fields//==*/
	private ListView _associatedList;

	/*==//Events//==*/
	public event EventHandler IncludeAllStarted;
	public event EventHandler IncludeAllEnded;
	public event EventHandler ExcludeAllStarted;
	public event EventHandler ExcludeAllEnded;
	public event EventHandler Sort;

	/*==//CTRs//==*/
	public ListToolStrip()
	{
		_includeAllMenu = new() { Text = FormStrings.includeAll };
		_includeAllMenu.MenuClickEvent += IncludeAllEventHandler;

		_excludeAllMenu = new() { Text = FormStrings.excludeAll };
		_excludeAllMenu.MenuClickEvent += ExcludeAllEventHandler;

		Items.Add(_includeAllMenu);
		Items.Add(_excludeAllMenu);
	}

	/*==//Props//==*/
	public ListView AssociatedList
	{
		set
		{
			_associatedList = value;
			// Makes right-clicking the list open this menu.
			_associatedList.ContextMenuStrip = this;
		}
	}

	public bool ShowSortMenu
	{
		set
		{
			// False does nothing, and each true appends another separator and sort item.
			if (!value) return;

			Items.Add(new ToolStripSeparator());
			_sortMenu = new() { Text = FormStrings.sortAlphabetically };
			_sortMenu.MenuClickEvent += (s, e) => Sort?.Invoke(s, e);
			Items.Add(_sortMenu);
		}
	}

	/*==//Methods//==*/
	protected override void OnOpening(System.ComponentModel.CancelEventArgs e)
	{
		base.OnOpening(e);

		// Recomputed on each opening, so an empty list disables both entries.
		_includeAllMenu.Enabled = _associatedList.Items.Count > 0;
		_excludeAllMenu.Enabled = _includeAllMenu.Enabled;
	}

	private void IncludeAllEventHandler(object sender, EventArgs e)
	{
		IncludeAllStarted?.Invoke(sender, e);
		// Throws InvalidCastException if any item is not a ThemedListViewItem.
		foreach (ThemedListViewItem listItem in _associatedList.Items.Cast<ThemedListViewItem>()) listItem.Checked = true;
		IncludeAllEnded?.Invoke(sender, e);
	}

	private void ExcludeAllEventHandler(object sender, EventArgs e)
	{
		ExcludeAllStarted?.Invoke(sender, e);
		foreach (ThemedListViewItem listItem in _associatedList.Items.Cast<ThemedListViewItem>()) listItem.Checked = false;
		ExcludeAllEnded?.Invoke(sender, e);
	}

	/*==//Menu items//==*/
	private readonly AppToolStripMenuItem _includeAllMenu;
	private readonly AppToolStripMenuItem _excludeAllMenu;
	private AppToolStripMenuItem _sortMenu;
}
