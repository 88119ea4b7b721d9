/*
 * Sets up the main window on load, switches the UI in and out of execution mode, and handles the
 * F5 and F9 shortcuts. Loading restores the saved window size, may start an update check, and
 * sizes the project list columns from shares of the list's width. PrepareUiForExecution and
 * ResetUiAfterExecution set the same flag on the form, the tab control and every project item
 * control, then refresh the actions. A basic request window calls the reset when it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static HttpMaster.Global.GlobalValues;
using static HttpMaster.Global.EnumHandler;

namespace HttpMaster.Windows;

public partial class MainForm : BaseForm
{
    private void MainForm_Load(object sender, EventArgs e)
    {
        // The window takes the place and size it had at the last exit.
        AppProcedures.SetFormSize(this);

        if (Windows.Other.AppData.ApplicationSettings.CheckUpdatesAtStartup)
        {
            // The update check runs on the background worker, so loading the form does not wait
            // for it.
            updatesBackgroundWorker.RunWorkerAsync();
        }

        try
        {
            // Redraw is suspended while the columns are resized, and the finally block resumes it
            // even if sizing throws.
            projectItemsListView.BeginUpdate();
            // The shares add up to the full width: with a list 800 pixels wide, this gives 200,
            // 200, 80, 80, 80, 80, 80.
            _mainListDefaultColumnWidths =
            [
                CalculateListColumnWidth(0.25f),
                CalculateListColumnWidth(0.25f),
                CalculateListColumnWidth(0.1f),
                CalculateListColumnWidth(0.1f),
                CalculateListColumnWidth(0.1f),
                CalculateListColumnWidth(0.1f),
                CalculateListColumnWidth(0.1f)
            ];

            for (var i = 0; i < projectItemsListView.Columns.Count; i++)
            {
                projectItemsListView.Columns[i].Width = GetColumnWidth(i);
            }
        }
        finally
        {
            projectItemsListView.EndUpdate();
        }
    }

    private int CalculateListColumnWidth(float widthShare)
    {
        var listWidth = projectItemsListView.Width;
        // The cast truncates, so a share of 0.1 of 805 gives 80, and the columns can total
        // slightly less than the list.
        return (int)(widthShare * listWidth);
    }

    private IEnumerable<Components.AppTabPage> GetRequestItemTabs()
    {
        // Every tab page must be an AppTabPage, or Cast throws once the result is enumerated.
        return mainTabControl.TabPages.Cast<Components.AppTabPage>()
            .Where(x => x.TabType == Components.AppTabControl.TabTypeEnum.SecondaryTab);
    }

    private bool IsMainTabVisible()
    {
        return ((Components.AppTabPage)mainTabControl.SelectedTab).TabType == Components.AppTabControl.TabTypeEnum.MainTab;
    }

    private BasicRequestForm PrepareBasicRequestForm()
    {
        var basicRequestForm = new BasicRequestForm { Owner = this };
        // This pairs with PrepareUiForExecution, so closing the window leaves execution mode.
        basicRequestForm.FormClosed += (_, _) => { ResetUiAfterExecution(); };
        // Results saved there join the recent execution files, as those of the execution window.
        basicRequestForm.OnExecutionSave += ExecutionSaveHandler;
        return basicRequestForm;
    }

    private void PrepareUiForExecution()
    {
        _isExecutionOpen = true;
        mainTabControl.IsExecutionOpen = _isExecutionOpen;
        HandleUiForTabExecution(_isExecutionOpen);

        // The actions are refreshed after the flag is set, so they see the new execution state.
        RefreshActions(RefreshActionsEnum.None);
    }

    private void ResetUiAfterExecution()
    {
        _isExecutionOpen = false;
        mainTabControl.IsExecutionOpen = _isExecutionOpen;
        HandleUiForTabExecution(_isExecutionOpen);

        RefreshActions(RefreshActionsEnum.None);
    }

    private void HandleUiForTabExecution(bool isExecutionOpen)
    {
        foreach (var projectItemControl in _projectItemControls)
        {
            projectItemControl.Value.IsExecutionOpen = isExecutionOpen;
        }
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        switch (keyData)
        {
            // Returning true marks the key as handled, so focused controls do not receive F5 or
            // F9.
            case Keys.F5:
                ExecuteTab(this, false);
                return true;
            case Keys.F9:
                OpenTabInBasic(this, true);
                return true;
            default:
                return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    #region Windows Form Designer generated Code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion
}
