using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using HttpMaster.Data;
using HttpMaster.Global;

namespace HttpMaster.Engine
{
    /// <summary>
    /// Finds and converts the dynamic data placeholders of a request property. Parameters and
    /// chainings are stored as "{id}" and shown as "{name}"; ids and names are matched without
    /// regard to case.
    /// </summary>
    public class DynamicDataManager
    {
        /// <summary>
        /// Matches one placeholder, such as "{name}" or "{id}", and captures the text inside.
        /// </summary>
        private static readonly Regex PlaceholderRegex = new Regex(@"\{([^{}\r\n]+)\}");

        /// <summary>
        /// Holds the parameter ids looked for by GetDynamicDataMatches
        /// </summary>
        private List<string> _parameterIds = new List<string>();

        /// <summary>
        /// Holds the chaining ids looked for by GetDynamicDataMatches
        /// </summary>
        private List<string> _chainingIds = new List<string>();

        /// <summary>
        /// Holds the parameters and chainings whose ids and names are converted
        /// </summary>
        private List<DynamicData> _dynamicDataUnion = new List<DynamicData>();

        /// <summary>
        /// Holds the parameter ids found by the last match, once per occurrence
        /// </summary>
        private List<string> _usedParameterIds = new List<string>();

        /// <summary>
        /// Holds the chaining ids found by the last match, once per chaining
        /// </summary>
        private List<string> _usedChainingIds = new List<string>();

        /// <summary>
        /// Holds the project parameters
        /// </summary>
        public List<DynamicParameter> DynamicParameters { get; set; }

        /// <summary>
        /// Holds the project chainings
        /// </summary>
        public List<Chaining> Chainings { get; set; }

        /// <summary>
        /// Holds the property value to process
        /// </summary>
        public string InputPropertyValue { private get; set; }

        /// <summary>
        /// Holds the property value after the last conversion
        /// </summary>
        public string OutputPropertyValue { get; private set; }

        /// <summary>
        /// Collects the ids that GetDynamicDataMatches looks for
        /// </summary>
        /// <param name="parameters">Flag that indicates if parameter ids are collected</param>
        /// <param name="chainings">Flag that indicates if chaining ids are collected</param>
        public void ExtractDynamicDataIds(bool parameters, bool chainings)
        {
            _parameterIds = parameters && DynamicParameters != null ? DynamicParameters.Select(x => x.Id).ToList() : new List<string>();
            _chainingIds = chainings && Chainings != null ? Chainings.Select(x => x.Id).ToList() : new List<string>();
        }

        /// <summary>
        /// Collects the parameters and chainings whose ids and names are converted
        /// </summary>
        /// <param name="parameters">Flag that indicates if parameters are included</param>
        /// <param name="chainings">Flag that indicates if chainings are included</param>
        public void CreateDynamicDataUnion(bool parameters, bool chainings)
        {
            _dynamicDataUnion = new List<DynamicData>();
            if (parameters && DynamicParameters != null)
            {
                _dynamicDataUnion.AddRange(DynamicParameters);
            }
            if (chainings && Chainings != null)
            {
                _dynamicDataUnion.AddRange(Chainings);
            }
        }

        /// <summary>
        /// Finds the parameter and chaining ids used in the value. A parameter is listed once per
        /// occurrence, in the order found, and a chaining once.
        /// </summary>
        /// <param name="value">Holds the value to search</param>
        public void GetDynamicDataMatches(string value)
        {
            _usedParameterIds = new List<string>();
            _usedChainingIds = new List<string>();
            foreach (string id in GetPlaceholders(value))
            {
                if (_parameterIds.Contains(id, StringComparer.OrdinalIgnoreCase))
                {
                    _usedParameterIds.Add(id);
                }
                else if (_chainingIds.Contains(id, StringComparer.OrdinalIgnoreCase) && !_usedChainingIds.Contains(id, StringComparer.OrdinalIgnoreCase))
                {
                    _usedChainingIds.Add(id);
                }
            }
        }

        /// <summary>
        /// Gets the parameter ids found by the last GetDynamicDataMatches call
        /// </summary>
        public List<string> GetUsedDynamicParameterIds()
        {
            return _usedParameterIds;
        }

        /// <summary>
        /// Gets the chaining ids found by the last GetDynamicDataMatches call
        /// </summary>
        public List<string> GetUsedChainingIds()
        {
            return _usedChainingIds;
        }

        /// <summary>
        /// Calculates how many requests the parameters of the input value make: the product of the
        /// values count of each parameter occurrence, 1 when none is used, or -1 when too high.
        /// </summary>
        public int CalculateExecutionCount()
        {
            int executionCount = 1;
            try
            {
                foreach (string id in GetPlaceholders(InputPropertyValue))
                {
                    DynamicParameter parameter = DynamicParameters?.FirstOrDefault(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0);
                    if (parameter != null)
                    {
                        executionCount = checked(executionCount * parameter.ValuesCount);
                    }
                }
            }
            catch (OverflowException)
            {
                return -1;
            }
            return executionCount;
        }

        /// <summary>
        /// Replaces "{id}" with "{name}"
        /// </summary>
        public void ReplaceIdsWithNames()
        {
            OutputPropertyValue = ReplacePlaceholders(x => x.Id, x => "{" + x.Name + "}");
        }

        /// <summary>
        /// Replaces "{name}" with "{id}"
        /// </summary>
        public void ReplaceNamesWithIds()
        {
            OutputPropertyValue = ReplacePlaceholders(x => x.Name, x => "{" + x.Id + "}");
        }

        /// <summary>
        /// Replaces "{name}" with the id written as an integer, so a body holding placeholders can
        /// still be parsed as JSON
        /// </summary>
        public void ReplaceNamesWithNumericIds()
        {
            OutputPropertyValue = ReplacePlaceholders(x => x.Name, x => DataConversionUtils.ConvertGuidToIneger(x.Id));
        }

        /// <summary>
        /// Converts the displayed names to ids when saving, otherwise the stored ids to names
        /// </summary>
        /// <param name="isSave">Flag that indicates if the value is being saved</param>
        public void DetermineCorrespondingPropertyValue(bool isSave)
        {
            if (isSave)
            {
                ReplaceNamesWithIds();
            }
            else
            {
                ReplaceIdsWithNames();
            }
        }

        /// <summary>
        /// Gets the text inside each placeholder of the value, in order
        /// </summary>
        private static IEnumerable<string> GetPlaceholders(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return Enumerable.Empty<string>();
            }
            return PlaceholderRegex.Matches(value).Cast<Match>().Select(x => x.Groups[1].Value);
        }

        /// <summary>
        /// Replaces each placeholder whose text is the key of an item of the union; other
        /// placeholders are kept as they are
        /// </summary>
        private string ReplacePlaceholders(Func<DynamicData, string> key, Func<DynamicData, string> replacement)
        {
            if (string.IsNullOrEmpty(InputPropertyValue))
            {
                return InputPropertyValue;
            }
            return PlaceholderRegex.Replace(InputPropertyValue, match =>
            {
                DynamicData item = _dynamicDataUnion.FirstOrDefault(x => string.Compare(key(x), match.Groups[1].Value, StringComparison.OrdinalIgnoreCase) == 0);
                return item == null ? match.Value : replacement(item);
            });
        }
    }
}
