/*
 * Builds a PDF report of executed requests through PdfManager, in one of two modes. Setting
 * ExecutionData switches to direct export of that single record. Otherwise, each item's parent
 * file is read through an ExecutionDataManager, whose ParentRowRead handler loads every child file
 * and exports it. Callers set the option properties, call CreateExportManager, optionally call
 * WriteReportTitle, and then call ExportItemData for each item; in direct mode they also call
 * ExportExecutionData themselves. They finish with SaveReport and Dispose. ExportProgress is
 * raised per item and per row, and a subscriber may request cancellation, which stops the current
 * item's row scan.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;

#endregion

namespace HttpMaster.Engine
{
    public class ExecutionExportManager : IDisposable
    {
        #region Private Member Declarations

        /// <summary>
        /// Report builder created in CreateExportManager; every write method uses it, so that call
        /// must come first.
        /// </summary>
        private PdfManager _pdfManager;

        /// <summary>
        /// Created only in file mode, and subscribed to its row event at the same time.
        /// </summary>
        private ExecutionDataManager _executionDataManager;
        /// <summary>
        /// In direct mode, the record supplied by the caller; in file mode, replaced by each child
        /// record just before that record is exported.
        /// </summary>
        private ExecutionData _executionData;
        /// <summary>
        /// Set only by the ExecutionData setter and never reset afterwards.
        /// </summary>
        private bool _isDirectExport;
        private string _itemFolder;
        private string _itemName;

        #endregion

        #region Public Properties

        /// <summary>
        /// Setting this turns on direct mode. It must happen before CreateExportManager, so that no
        /// data manager is created and ExportItemData stops after writing the heading.
        /// </summary>
        public ExecutionData ExecutionData
        {
            set
            {
                _executionData = value;
                _isDirectExport = true;
            }
        }

        /// <summary>
        /// ExecutionFolder and ItemId locate the item folder and its parent file in file mode;
        /// ItemId must be updated before each ExportItemData call.
        /// </summary>
        public string ExecutionFolder { get; set; }
        public string ItemId { get; set; }
        public bool ExportGeneral { get; set; }
        public bool ExportHeaders { get; set; }
        public bool ExportCookies { get; set; }
        public bool ExportRequestBody { get; set; }
        public bool ExportResponseBody { get; set; }
        public bool ExportValidations { get; set; }

        public bool AddReportTitle { get; set; }
        public string ReportTitle { get; set; }
        public bool AddPageFooter { get; set; }
        public bool AddRequestItemBookmarks { get; set; }
        public bool AddRequestItemExecutionBookmarks { get; set; }
        public string ExportFont { get; set; }
        public bool EmbedFont { get; set; }
        #endregion

        #region Public Events

        public event EventHandler<ExportProgressEventArgs> ExportProgress;

        #endregion

        #region Public Methods

        /// <summary>
        /// Font and footer options are copied into PdfManager here, so changing these properties
        /// afterwards doesn't reach the report.
        /// </summary>
        public void CreateExportManager()
        {
            _pdfManager = new PdfManager
            {
                ExportFont = ExportFont,
                AddPageFooter = AddPageFooter,
                EmbedFont = EmbedFont
            };

            _pdfManager.InitializeReport();

            if (_isDirectExport)
                return;

            _executionDataManager = new ExecutionDataManager();
            _executionDataManager.ParentRowRead += ExecutionOutputManagerParentRowRead;
        }

        public void WriteReportTitle()
        {
            if (AddReportTitle)
                _pdfManager.WriteReportTitle(ReportTitle);
        }    

        /// <summary>
        /// In file mode, the whole item is exported before this returns: ReadAllDataFromParentFile
        /// raises one row event per execution, and each event exports that execution.
        /// </summary>
        public void ExportItemData(string itemName, bool createNewPage)
        {
            _itemName = itemName;
            ExportProgress?.Invoke(this, new ExportProgressEventArgs { ProgressInfo = GetProgressInfo() });
            
            if (createNewPage)
                _pdfManager.CreateNewPage(true);

            _pdfManager.WriteHeading(itemName, GlobalValues.ExportHeadingTypeEnum.L1, AddRequestItemBookmarks, 0);
            _pdfManager.DrawLine();

            if (_isDirectExport)
                return;

            _itemFolder = Path.Combine(ExecutionFolder, ItemId);
            var parentFile = Path.Combine(_itemFolder, ItemId + ".hmparent");
            _executionDataManager.ReadAllDataFromParentFile(parentFile);
        }

        /// <summary>
        /// Writes the enabled sections in a fixed order (general, headers, cookies, request body,
        /// response body, validations), each guarded by its own flag.
        /// </summary>
        public void ExportExecutionData()
        {
            var executionDataFormatter = new ExecutionDataFormatter
            {
                ExecutionData = _executionData
            };

            _pdfManager.WriteHeading(string.Format(FormStrings.execution, _executionData.ExecutionIndex), GlobalValues.ExportHeadingTypeEnum.L1,
                AddRequestItemExecutionBookmarks, 1);

            if (ExportGeneral)
            {
                _pdfManager.WriteLabel(FormStrings.successful);
                _pdfManager.WriteClassicValue(_executionData.Successful ? FormStrings.yes : FormStrings.no, true);

                WriteDataList(executionDataFormatter.PrepareGeneralData(false));
            }

            if (ExportHeaders)
            {
                _pdfManager.WriteHeading(FormStrings.headers, GlobalValues.ExportHeadingTypeEnum.L2, false, 0);
                WriteDataList(executionDataFormatter.PrepareHeadersData());
            }

            if (ExportCookies)
            {
                _pdfManager.WriteHeading(FormStrings.cookies, GlobalValues.ExportHeadingTypeEnum.L2, false, 0);

                // Sent, received and detailed cookie entries are merged into one list, so they are
                // written as a single run under the Cookies heading.
                var cookieList = executionDataFormatter.PrepareBasicSentCookiesData();
                cookieList.AddRange(executionDataFormatter.PrepareBasicReceivedCookiesData());
                cookieList.AddRange(executionDataFormatter.PrepareDetailedCookiesData());

                WriteDataList(cookieList);
            }
            
            if (ExportRequestBody)
            {
                _pdfManager.WriteHeading(FormStrings.requestBody, GlobalValues.ExportHeadingTypeEnum.L2, false, 0);
                _pdfManager.WriteSpecialValue(_executionData.RequestData.DisplayBody);
            }
		
            if (ExportResponseBody)
            {
                _pdfManager.WriteHeading(FormStrings.responseBody, GlobalValues.ExportHeadingTypeEnum.L2, false, 0);

                // The response body is written only when its size is non-zero, decoded with the
                // response's own character set.
                if (_executionData.ResponseData.BodySize != 0)
                {
                    var responseBody = DataConversionUtils.ConvertByteArrayToString(_executionData.ResponseData.Body, _executionData.ResponseData.CharacterSet);
                    _pdfManager.WriteSpecialValue(responseBody);
                }
            }

            if (ExportValidations)
            {
                _pdfManager.WriteHeading(FormStrings.validations, GlobalValues.ExportHeadingTypeEnum.L2, false, 0);

                // A blank or whitespace-only validation rule is left out; the individual results
                // are still listed.
                if (!string.IsNullOrWhiteSpace(_executionData.ValidationRule))
                    _pdfManager.WriteSpecialValue(string.Format(FormStrings.validationRule, _executionData.ValidationRule));
                
                foreach (var item in _executionData.ValidationResults)
                {
                    _pdfManager.WriteLabel(item.Name);
                    _pdfManager.WriteClassicValue(item.Successful ? FormStrings.yes : FormStrings.no, !item.Successful);
                }
            }
        }

        public void SaveReport(string fileName)
        {
            _pdfManager.SaveReport(fileName);
        }

     
        public void Dispose()
        {
            _pdfManager?.Dispose();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Progress is reported before the child file is read, so a cancel request skips this row.
        /// Setting IsCancelled then makes ReadAllDataFromParentFile stop once this handler returns.
        /// </summary>
        private void ExecutionOutputManagerParentRowRead(object sender, ParentRowReadEventArgs parentRowReadEventArgs)
        {
            //-------------------------------
            // Check for an export cancel start
            //-------------------------------

            var e = new ExportProgressEventArgs
            {
                ProgressInfo = GetProgressInfo()
            };

            ExportProgress?.Invoke(this, e);

            if (e.IsCancelRequested)
            {
                parentRowReadEventArgs.IsCancelled = true;
                return;
            }

            //-------------------------------
            // Read execution data and export
            //-------------------------------

            var childFile = Path.Combine(_itemFolder, parentRowReadEventArgs.ChildFile + ".hmchild");
            // The child file is found by adding the folder and extension back to the bare name
            // stored in the parent row; if it's missing, the row is skipped with no output.
            var readSuccessful = _executionDataManager.ReadDataFromChildFile(childFile);

            if (readSuccessful)
                _executionData = _executionDataManager.ExecutionData;
            else
                return;
           
            ExportExecutionData();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each entry is either a title (an L3 heading with no bookmark), a special value that
        /// shows only its Name, or a plain label and value pair.
        /// </summary>
        private void WriteDataList(IEnumerable<ExecutionNameValuePair> nameValueList)
        {
            foreach (var item in nameValueList)
            {
                if (item.IsTitle)
                    _pdfManager.WriteHeading(item.Name, GlobalValues.ExportHeadingTypeEnum.L3, false, 0);
                else if (item.IsSpecialName)
                    _pdfManager.WriteSpecialValue(item.Name);
                else
                {
                    _pdfManager.WriteLabel(item.Name);
                    _pdfManager.WriteClassicValue(item.Value, true);
                }
            }
        }

        /// <summary>
        /// Built from the current item name, so every row event within one item reports the same
        /// text.
        /// </summary>
        private string GetProgressInfo()
        {
            return string.Format(FormStrings.preparing, _itemName) + " ...";
        }

        #endregion
    }
}
