/*
 * Builds the list of manual parameters needed to run the selected project items, and stores the
 * values entered for them. DetermineManualParameters checks each manual dynamic parameter against
 * the items' URL, body and headers, then merges the results into the project's stored list.
 * SetManualParameterValue writes values into that list, or into the plain-request list when one is
 * set. DoUsedParamatersWithoutSpecifiedValueExist then checks the stored list for gaps.
 */
using HttpMaster.Data;
using HttpMaster.Global;

namespace HttpMaster.Engine
{
    public class BaseExecutionManager : BaseManager
    {
        public Project ExecutingProject { get; set; }
        public List<ExecutingItem> ExecutingItems { get; set; }
        public List<string> ExecutingItemIds { get; set; }
        /// <summary>
        /// When set, this list takes the place of the project's stored parameters:
        /// DetermineManualParameters returns at once and SetManualParameterValue writes here.
        /// </summary>
        public List<ManualParameter> PlainBasicRequestManualParameters { get; set; }

        /// <summary>
        /// ExecutingProject must be set first, along with either ExecutingItems or
        /// ExecutingItemIds; when ExecutingItems is present, its Ids replace ExecutingItemIds.
        /// </summary>
        public void DetermineManualParameters()
        {
            if (PlainBasicRequestManualParameters != null)
                return;
            if (ExecutingItems != null)
                ExecutingItemIds = ExecutingItems.Select(x => x.Id).ToList();

            // determine relevant manual dynamic parameters and project items
            List<DynamicParameter> relevantManualDynamicParameters = ExecutingProject.DynamicParameters.Where(x => string.Compare(x.GenerationType, "manual", StringComparison.OrdinalIgnoreCase) == 0).ToList();
            List<ProjectItem> relevantExecutingProjectItems = ExecutingProject.ProjectItems.Where(x => ExecutingItemIds.Contains(x.Id, StringComparer.OrdinalIgnoreCase)).ToList();

            // get locally stored manual parameters based on dynamic parameters and project items
            List<ManualParameter> relevantManualParameters = [];
            foreach (DynamicParameter manualDynamicParameter in relevantManualDynamicParameters)
            {
                bool parameterIsUsed = false;
                foreach (ProjectItem item in relevantExecutingProjectItems)
                {
                    if (!string.IsNullOrEmpty(item.Url) || !string.IsNullOrEmpty(item.RequestBody) || !string.IsNullOrEmpty(item.AdditionalHeaders))
                    {
                        // The parameter Id is used as a case-insensitive regular expression
                        // pattern. The first match in any field of any item marks the parameter
                        // used and ends the item loop.
                        if (System.Text.RegularExpressions.Regex.IsMatch(item.Url ?? string.Empty, manualDynamicParameter.Id, System.Text.RegularExpressions.RegexOptions.IgnoreCase) ||
                            System.Text.RegularExpressions.Regex.IsMatch(item.RequestBody ?? string.Empty, manualDynamicParameter.Id, System.Text.RegularExpressions.RegexOptions.IgnoreCase) ||
                            System.Text.RegularExpressions.Regex.IsMatch(item.AdditionalHeaders ?? string.Empty, manualDynamicParameter.Id, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                        {
                            parameterIsUsed = true;
                            break;
                        }
                    }
                }
                // Every manual dynamic parameter yields one entry, used or not. Its single value
                // becomes the default and counts as specified only when it is non-empty.
                relevantManualParameters.Add(new ManualParameter()
                {
                    Id = manualDynamicParameter.Id,
                    Name = manualDynamicParameter.Name,
                    Value = manualDynamicParameter.SingleValue,
                    IsUsed = parameterIsUsed,
                    ValueSpecified = !string.IsNullOrEmpty(manualDynamicParameter.SingleValue)
                });
            }

            // Keeps local entries and entries produced above. For example, a stored non-local
            // entry whose parameter is no longer manual is dropped, while an entry added by
            // SetManualParameterValue survives.
            ExecutingProject.ManualParameters.RemoveAll(stored => !stored.IsLocal && !relevantManualParameters.Select(relevant => relevant.Id).Contains(stored.Id, StringComparer.OrdinalIgnoreCase));

            // replace stored manual parameters if any
            foreach (var localParameter in ExecutingProject.ManualParameters.Join(relevantManualParameters,
                                                                                  stored => stored.Id,
                                                                                  relevant => relevant.Id,
                                                                                  (stored, relevant) => new { stored, relevant }).ToList())
                localParameter.stored.IsUsed = localParameter.relevant.IsUsed;

            // add non-stored manual parameters that are not in store 
            IEnumerable<ManualParameter> newParameters = relevantManualParameters.Where(relevant => !ExecutingProject.ManualParameters.Select(stored => stored.Id).Contains(relevant.Id, StringComparer.OrdinalIgnoreCase));
            // Only Ids not already stored are added, so stored entries keep their values and only
            // their IsUsed flag is refreshed by the join. The list is then reordered with used
            // entries first, each group sorted by name: unused A, used C and used B become B, C,
            // A.
            ExecutingProject.ManualParameters.AddRange(newParameters);

            // order by used and then name
            ExecutingProject.ManualParameters = ExecutingProject.ManualParameters.OrderByDescending(p => p.IsUsed).ThenBy(p => p.Name).ToList();
        }

        /// <summary>
        /// Matches Ids without regard to case. An unknown Id is appended as a local parameter, and
        /// every call marks the value specified, even an empty one.
        /// </summary>
        public void SetManualParameterValue(string parameterId, string parameterValue, string parameterName)
        {
            var parameters = PlainBasicRequestManualParameters ?? ExecutingProject.ManualParameters;
            var parameter = parameters.FirstOrDefault(x => string.Compare(x.Id, parameterId, StringComparison.OrdinalIgnoreCase) == 0);
            if (parameter == null)
            {
                parameter = new ManualParameter()
                {
                    Id = parameterId,
                    Name = parameterName,
                    IsLocal = true
                };
                parameters.Add(parameter);
            }
            parameter.Value = parameterValue;
            parameter.ValueSpecified = true;
        }

        /// <summary>
        /// Reads only the project's stored list, never the plain-request list.
        /// </summary>
        public bool DoUsedParamatersWithoutSpecifiedValueExist => ExecutingProject.ManualParameters.Any(p => p.IsUsed && !p.ValueSpecified);
    }
}
