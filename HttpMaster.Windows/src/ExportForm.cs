/*
 * Builds a PDF report from either one execution passed in by the caller or the stored executions
 * of the request items the user checks in a list. The caller sets ExecutionData, or RequestItems
 * and ReportType, then shows the form; FillData fills the controls once, whether the caller calls
 * it or OnLoad does. The OK ("Create") button stays enabled only while there is something to
 * report. Clicking it asks for a file name, stores the layout choices in the application settings
 * and has CreateReport drive an ExecutionExportManager through its fixed call order to write the
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
using static HttpMaster.Windows.Other.AppData;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Creates a PDF report, either of one execution (ExecutionData) or of the stored executions of
    /// the checked request items. The chosen options are kept in the settings.
    /// </summary>
    public class ExportForm : BaseModalForm
    {
        public ExportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One execution to report on; when set, no stored files are read.
        /// </summary>
        public ExecutionData ExecutionData { private get; set; }

        /// <summary>
        /// A request window run has no validations to report.
        /// </summary>
        public bool IsBasicRequest { private get; set; }

        public GlobalValues.ReportType ReportType { get; set; }

        public List<ExportRequestItem> RequestItems { private get; set; }

        /// <summary>
        /// Lists the request items and the stored options. Runs on load too, for callers that only
        /// set the data.
        /// </summary>
        public void FillData()
        {
            // FillData can run twice, once from the caller and once from OnLoad, so this flag
            // stops the second run from clearing the list and overwriting the user's choices.
            if (_filled)
            {
                return;
            }

            _filled = true;
            itemsListBox.Items.Clear();
            // A null RequestItems gives an empty list, not an exception; OK then stays disabled
            // unless ExecutionData is set.
            foreach (var requestItem in RequestItems ?? new List<ExportRequestItem>())
            {
                // Each item starts checked or unchecked according to its own Selected flag.
                itemsListBox.Items.Add(new ListItem(requestItem), requestItem.Selected);
            }

            // A single execution has no list to choose from.
            itemsLabel.Visible = ExecutionData == null;
            itemsListBox.Visible = ExecutionData == null;

            reportTitleCheckBox.Checked = ApplicationSettings.ExportAddReportTitle;
            reportTitleTextBox.Text = ApplicationSettings.ExportReportTitle;
            pageFooterCheckBox.Checked = ApplicationSettings.ExportAddPageFooter;
            itemBookmarksCheckBox.Checked = ApplicationSettings.ExportAddRequestItemBookmarks;
            executionBookmarksCheckBox.Checked = ApplicationSettings.ExportAddRequestItemExecutionBookmarks;
            // Validations are unchecked for a basic request, but the user can still check the box.
            validationsCheckBox.Checked = !IsBasicRequest;
            // The check states set above do not raise ItemCheck, so the OK button is set directly
            // here.
            RefreshOk();
        }

        protected override void OnLoad(EventArgs e)
        {
            FillData();
            base.OnLoad(e);
        }

        protected override void OkClick()
        {
            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = FormStrings.pdfDialogFiles;
                saveFileDialog.InitialDirectory = InputOutputUtils.GetOpenDialogFolder(ApplicationSettings.ExecutionSaveFolder);
                // Cancelling the file dialog leaves the form open and the settings untouched.
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // Only the title, footer and bookmark choices are stored; the content boxes start
                // checked each time the form is built. The settings are saved before the report is
                // written, so they are kept even if writing fails.
                ApplicationSettings.ExportAddReportTitle = reportTitleCheckBox.Checked;
                ApplicationSettings.ExportReportTitle = reportTitleTextBox.Text;
                ApplicationSettings.ExportAddPageFooter = pageFooterCheckBox.Checked;
                ApplicationSettings.ExportAddRequestItemBookmarks = itemBookmarksCheckBox.Checked;
                ApplicationSettings.ExportAddRequestItemExecutionBookmarks = executionBookmarksCheckBox.Checked;

                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    CreateReport(saveFileDialog.FileName);
                }
                catch (Exception ex) when (ex is IOException || ex is ExportPdfException || ex is UnauthorizedAccessException)
                {
                    MessageBox.Show(string.Format(Messages.storeError, ExceptionUtils.CombineExceptionMessage(ex)), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On failure the form stays open, so the user can pick another file.
                    return;
                }
                finally
                {
                    // Runs on both success and failure, so the wait cursor never stays on.
                    Cursor.Current = Cursors.Default;
                }

                MessageBox.Show(string.Format(Messages.reportCreatedSuccessfully, saveFileDialog.FileName), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Writes the report as the console runner does: the title, then each item on a new page
        /// with its executions.
        /// </summary>
        internal void CreateReport(string fileName)
        {
            // The manager is disposed at the end of the using block, after SaveReport.
            using (var exportManager = new ExecutionExportManager
                                       {
                                           ExportFont = "Segoe UI",
                                           EmbedFont = ApplicationSettings.EmbedExportFont,
                                           ExportGeneral = generalCheckBox.Checked,
                                           ExportHeaders = headersCheckBox.Checked,
                                           ExportCookies = cookiesCheckBox.Checked,
                                           ExportRequestBody = requestBodyCheckBox.Checked,
                                           ExportResponseBody = responseBodyCheckBox.Checked,
                                           ExportValidations = validationsCheckBox.Checked,
                                           AddReportTitle = reportTitleCheckBox.Checked && !string.IsNullOrWhiteSpace(reportTitleTextBox.Text),
                                           ReportTitle = reportTitleTextBox.Text,
                                           AddPageFooter = pageFooterCheckBox.Checked,
                                           AddRequestItemBookmarks = itemBookmarksCheckBox.Checked,
                                           AddRequestItemExecutionBookmarks = itemBookmarksCheckBox.Checked && executionBookmarksCheckBox.Checked
                                       })
            {
                if (ExecutionData != null)
                {
                    // Given before CreateExportManager, so the manager already has the single
                    // execution when it is set up.
                    exportManager.ExecutionData = ExecutionData;
                }

                // The order is: set up, title, item data, save. WriteReportTitle comes right after
                // setup, so the title is written before any item.
                exportManager.CreateExportManager();
                exportManager.WriteReportTitle();
                if (ExecutionData != null)
                {
                    exportManager.ExportItemData(ExecutionData.DisplayUrl, false);
                    exportManager.ExportExecutionData();
                }
                else
                {
                    // The first item gets false and every later item true, so only items after the
                    // first are passed a new-page request.
                    var newPage = false;
                    foreach (var requestItem in itemsListBox.CheckedItems.Cast<ListItem>().Select(x => x.RequestItem))
                    {
                        // The folder and Id are set anew before each ExportItemData call, because
                        // the manager keeps them between items.
                        exportManager.ExecutionFolder = requestItem.ExecutionFolder;
                        exportManager.ItemId = requestItem.Id;
                        exportManager.ExportItemData(requestItem.Name, newPage);
                        newPage = true;
                    }
                }

                exportManager.SaveReport(fileName);
            }
        }

        private void RefreshOk()
        {
            // With a single execution, OK is always enabled.
            okButton.Enabled = ExecutionData != null || itemsListBox.CheckedItems.Count > 0;
        }

        private void itemsListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck comes before the check state changes, so the new state is counted here.
            var checkedCount = itemsListBox.CheckedItems.Count + (e.NewValue == CheckState.Checked ? 1 : 0) - (e.CurrentValue == CheckState.Checked ? 1 : 0);
            // For example, unchecking the only checked item gives 1 + 0 − 1 = 0, so OK is
            // disabled.
            okButton.Enabled = ExecutionData != null || checkedCount > 0;
        }

        /// <summary>
        /// Wraps a request item so the checked list shows its name while CheckedItems still gives
        /// back the item itself.
        /// </summary>
        private sealed class ListItem
        {
            public ListItem(ExportRequestItem requestItem)
            {
                RequestItem = requestItem;
            }

            public ExportRequestItem RequestItem { get; }

            public override string ToString()
            {
                return RequestItem.Name;
            }
        }

        /// <summary>
        /// Set by the first FillData call and never reset.
        /// </summary>
        private bool _filled;
        private System.ComponentModel.IContainer components = null;
        private ThemedLabel itemsLabel;
        private ThemedCheckedListBox itemsListBox;
        private ThemedCheckBox reportTitleCheckBox;
        private ThemedTextBox reportTitleTextBox;
        private ThemedCheckBox generalCheckBox;
        private ThemedCheckBox headersCheckBox;
        private ThemedCheckBox cookiesCheckBox;
        private ThemedCheckBox requestBodyCheckBox;
        private ThemedCheckBox responseBodyCheckBox;
        private ThemedCheckBox validationsCheckBox;
        private ThemedCheckBox pageFooterCheckBox;
        private ThemedCheckBox itemBookmarksCheckBox;
        private ThemedCheckBox executionBookmarksCheckBox;

        /// <summary>
        /// Disposes the container only on an explicit dispose (disposing true) and only when it
        /// exists, then lets the base form clean up.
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
        /// Every check box made here goes straight into controlGroupBox at the given position, so
        /// the caller only keeps the reference.
        /// </summary>
        private ThemedCheckBox CreateCheckBox(string text, int left, int top, bool isChecked)
        {
            var checkBox = new ThemedCheckBox { AutoSize = true, Checked = isChecked, Left = left, Top = top, Text = text };
            controlGroupBox.Controls.Add(checkBox);
            return checkBox;
        }

        /// <summary>
        /// Layout is suspended while the inherited panels are resized and the fields added, and
        /// resumed at the end. Both bookmark boxes start unchecked and all the other boxes checked,
        /// before FillData applies the stored values.
        /// </summary>
        private void InitializeComponent()
        {
            topPanel.SuspendLayout();
            bottomPanel2.SuspendLayout();
            middlePanel.SuspendLayout();
            controlGroupBox.SuspendLayout();
            SuspendLayout();
            okButton.Location = new System.Drawing.Point(292, 0);
            okButton.Size = new System.Drawing.Size(87, 29);
            okButton.Text = "Create";
            cancelButton.Location = new System.Drawing.Point(385, 0);
            cancelButton.Size = new System.Drawing.Size(87, 29);
            topPanel.Size = new System.Drawing.Size(484, 40);
            bottomPanel2.Location = new System.Drawing.Point(0, 442);
            bottomPanel2.Size = new System.Drawing.Size(484, 29);
            middlePanel.Size = new System.Drawing.Size(484, 390);
            controlGroupBox.Size = new System.Drawing.Size(484, 390);
            bottomPanel1.Location = new System.Drawing.Point(0, 430);
            bottomPanel1.Size = new System.Drawing.Size(484, 12);
            bottomPanel3.Location = new System.Drawing.Point(0, 471);
            bottomPanel3.Size = new System.Drawing.Size(484, 12);
            buttonPanel2.Location = new System.Drawing.Point(379, 0);
            buttonPanel1.Location = new System.Drawing.Point(472, 0);
            headerLabel.Padding = new Padding(7, 0, 7, 0);
            headerLabel.Size = new System.Drawing.Size(484, 40);
            itemsLabel = new ThemedLabel { AutoSize = true, Location = new System.Drawing.Point(12, 10), Name = "itemsLabel", Text = FormStrings.requestItems + ":" };
            itemsListBox = new ThemedCheckedListBox { CheckOnClick = true, Location = new System.Drawing.Point(12, 30), Name = "itemsListBox", Size = new System.Drawing.Size(460, 130) };
            itemsListBox.ItemCheck += itemsListBox_ItemCheck;
            controlGroupBox.Controls.Add(itemsLabel);
            controlGroupBox.Controls.Add(itemsListBox);
            reportTitleCheckBox = CreateCheckBox("Report title:", 12, 172, true);
            reportTitleTextBox = new ThemedTextBox { Location = new System.Drawing.Point(160, 170), Name = "reportTitleTextBox", Size = new System.Drawing.Size(312, 23) };
            controlGroupBox.Controls.Add(reportTitleTextBox);
            generalCheckBox = CreateCheckBox(FormStrings.general, 12, 206, true);
            headersCheckBox = CreateCheckBox(FormStrings.headers, 12, 232, true);
            cookiesCheckBox = CreateCheckBox(FormStrings.cookies, 12, 258, true);
            requestBodyCheckBox = CreateCheckBox(FormStrings.requestBody, 160, 206, true);
            responseBodyCheckBox = CreateCheckBox(FormStrings.responseBody, 160, 232, true);
            validationsCheckBox = CreateCheckBox(FormStrings.validations, 160, 258, true);
            pageFooterCheckBox = CreateCheckBox("Page numbers in the footer", 12, 296, true);
            itemBookmarksCheckBox = CreateCheckBox("Bookmarks for request items", 12, 322, false);
            executionBookmarksCheckBox = CreateCheckBox("Bookmarks for each execution", 12, 348, false);
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            ClientSize = new System.Drawing.Size(484, 483);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "ExportForm";
            Text = "Create PDF Report";
            topPanel.ResumeLayout(false);
            bottomPanel2.ResumeLayout(false);
            middlePanel.ResumeLayout(false);
            controlGroupBox.ResumeLayout(false);
            controlGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
