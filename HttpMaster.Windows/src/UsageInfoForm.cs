/*
 * Shows a list of items in a dialog; the caller sets the properties and then calls FillData. For
 * execution-group usage, double-clicking an item records its id and runs ManageProcedure. If that
 * returns true, RefreshProcedure supplies a new list, which replaces the view with the clicked
 * item selected again.
 */
using System;
using System.Collections.Generic;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows;

public partial class UsageInfoForm : BasePassiveModalForm
{
	public List<BasicItem> DisplayItems { private get; set; }
	public int ImageIndex { private get; set; }
	public GlobalValues.UsageInfoType UsageInfoType { private get; set; }
	public Func<bool> ManageProcedure { private get; set; }
	public Func<List<BasicItem>> RefreshProcedure { private get; set; }

	public UsageInfoForm()
	{
		InitializeComponent();
	}

	public void FillData()
	{
		FillItems(false);
	}

	private void FillItems(bool clear, string selectedId = null)
	{
		// Column width is the list width minus a scaled allowance of 25. Passing clear as false on
		// first fill keeps any existing rows.
		AppProcedures.FillItemListView(itemsListView, DisplayItems, itemsListView.Width - AppProcedures.CalculateScaledSize(25), ImageIndex, clear, selectedId);
	}

	private void itemsListView_Resize(object sender, EventArgs e)
	{
		AppProcedures.SetListViewColumnWidth(itemsListView, 0, true);
	}

	private void itemsListView_DoubleClick(object sender, EventArgs e)
	{
		// Double-clicks are ignored for other usage types or when nothing is selected.
		if (UsageInfoType != GlobalValues.UsageInfoType.UsedExecutionGroup || itemsListView.SelectedItems.Count == 0) return;

		string selectedId = itemsListView.SelectedItems[0].Tag.ToString();
		// Stored before ManageProcedure is called.
		AppData.LastSelectedExecutionGroup = selectedId;
		
		// ManageProcedure and RefreshProcedure must be set for this usage type, because both are
		// invoked without a null check.
		if (ManageProcedure())
		{
			DisplayItems = RefreshProcedure();
			FillItems(true, selectedId);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
