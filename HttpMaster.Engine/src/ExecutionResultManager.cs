/*
 * Builds an ExecutionResultData summary from stored execution files: one result item per exported
 * item, each with one entry per stored execution and that execution's validation outcomes. Calls
 * must go in the order InitializeData, PrepareData, FinalizeData. PrepareData sets the current
 * item and its folder, then has ExecutionDataManager read the item's parent file. Each row read
 * raises ParentRowRead, whose handler loads the named child file and appends to the current item,
 * so the handler depends on that shared state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HttpMaster.Data;
using static HttpMaster.Global.GlobalValues;

namespace HttpMaster.Engine
{
    public class ExecutionResultManager
    {
        private readonly List<ExecutionResultItem> _itemList = [];
        private ExecutionDataManager _executionDataManager;
        /// <summary>
        /// Set by PrepareData for the item whose parent file is being read, and filled by the row
        /// handler.
        /// </summary>
        private ExecutionResultItem _currentItem;
        private string _itemFolder;
        public string ExecutionFolder { get; set; }
        public List<ExecutingItem> ExportItems { private get; set; }
        public ExecutionResultData ExecutionResultData { get; private set; }

        public void InitializeData()
        {
            ExecutionResultData = new ExecutionResultData
            {
                Id = Guid.NewGuid(),
                CreateDate = DateTime.UtcNow,
                Version = 71,
                Status = false
            };
            _executionDataManager = new ExecutionDataManager();
            // Subscribing here means every parent row read afterwards reaches the handler below.
            _executionDataManager.ParentRowRead += ExecutionOutputManagerParentRowRead;
        }

        public void PrepareData()
        {
            foreach (var exportItem in ExportItems)
            {
                _currentItem = new ExecutionResultItem
                {
                    Name = exportItem.Name,
                    Status = exportItem.ExecutionStatus == ExecutionStatusEnum.SuccessfullyPassed,
                    ExecutionCount = exportItem.ExecutionCount,
                    SuccessCount = exportItem.CurrentExecutionCount - exportItem.FailedCount,
                    FailureCount = exportItem.FailedCount,
                    Executions = []
                };
                _itemList.Add(_currentItem);
                _itemFolder = Path.Combine(ExecutionFolder, exportItem.Id);
                var parentFile = Path.Combine(_itemFolder, $"{exportItem.Id}.hmparent");
                _executionDataManager.ReadAllDataFromParentFile(parentFile);
            }
        }

        public void FinalizeData()
        {
            ExecutionResultData.Items = _itemList;
            // All returns true for an empty list, so a summary with no items counts as passed.
            ExecutionResultData.Status = _itemList.All(x => x.Status);
        }

        private void ExecutionOutputManagerParentRowRead(object sender, ParentRowReadEventArgs parentRowReadEventArgs)
        {
            var childFilePath = Path.Combine(_itemFolder, $"{parentRowReadEventArgs.ChildFile}.hmchild");
            // If a child file cannot be read, its row is skipped and the item gets no entry for
            // it.
            if (!_executionDataManager.ReadDataFromChildFile(childFilePath))
            {
                return;
            }
            var executionData = _executionDataManager.ExecutionData;
            var executionResultExecution = new ExecutionResultExecution
            {
                Index = executionData.ExecutionIndex,
                Status = executionData.Successful,
                Validations = []
            };
            _currentItem.Executions.Add(executionResultExecution);
            foreach (var validationResult in executionData.ValidationResults)
            {
                var executionResultValidation = new ExecutionResultValidation
                {
                    Name = validationResult.Name,
                    Status = validationResult.Successful
                };
                executionResultExecution.Validations.Add(executionResultValidation);
            }
        }
    }
}
