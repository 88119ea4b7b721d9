/*
 * Decides whether one HTTP execution counts as successful and records why it failed.
 * ParseValidationRule turns the rule text into an array of validation ids, and Validate must
 * follow it. Validate rejects unknown status codes first. Without a rule, it checks a list of
 * default error codes. Otherwise it runs each project validation named in the rule, stores the
 * per-validation results on the ExecutionData, and reduces the rule to a single true or false by
 * string rewriting in ValidateAll.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;

namespace HttpMaster.Engine
{
    /// <summary>
    /// Holds the parsed rule between ParseValidationRule and Validate, so one instance serves one
    /// rule and any number of Validate calls.
    /// </summary>
    public class ValidationAssessmentManager
    {
        /// <summary>
        /// Built once per instance from the global status-code table; Validate fails any execution
        /// whose code is absent from it.
        /// </summary>
        private readonly List<int> _allStatusCodes = GlobalValues.HttpStatusCodes.Select(x => x.StatusCode).ToList();

        /// <summary>
        /// Its ValidationArray is only filled by ParseValidationRule, so Validate with a non-empty
        /// rule needs that call first.
        /// </summary>
        private readonly ValidationRuleManager _validationRuleManager = new ValidationRuleManager();

        /// <summary>
        /// The inputs here and below can be set but not read from outside; only ValidationMessage
        /// is an output.
        /// </summary>
        public List<int> DefaultErrorStatusCodes { private get; set; }

        public string ValidationMessage { get; private set; }

        public ExecutionData ExecutionData { private get; set; }

        public string ValidationRule { private get; set; }

        public List<Validation> ProjectValidations { private get; set; }

        /// <summary>
        /// An empty or null rule leaves the manager unparsed, which matches Validate's rule-less
        /// branch that never reads the array.
        /// </summary>
        public void ParseValidationRule()
        {
            if (string.IsNullOrEmpty(ValidationRule)) return;

            _validationRuleManager.ValidationString = ValidationRule;
            _validationRuleManager.ConvertValidationExpressionToArray();
        }

        /// <summary>
        /// executionIndex is zero-based and only shows up, plus one, in the failure message. The
        /// result is also written to ExecutionData.Successful, except on the unknown-status path,
        /// which returns early without setting it.
        /// </summary>
        public bool Validate(int executionIndex)
        {
            bool validationSuccessful;

            // A missing or unknown status code always fails the execution

            if (!ExecutionData.StatusCode.HasValue || !_allStatusCodes.Contains(ExecutionData.StatusCode.Value))
            {
                ValidationMessage = string.IsNullOrEmpty(ExecutionData.ErrorMessage)
                                        ? string.Empty
                                        : ExecutionData.ErrorMessage;
                return false;
            }

            // Without a rule, only the default error status codes are checked

            if (string.IsNullOrEmpty(ValidationRule))
            {
                // Passes unless the code is in the default error list, e.g. 500 fails if the list
                // holds 500.
                validationSuccessful = !DefaultErrorStatusCodes.Contains(ExecutionData.StatusCode.Value);
                if (!validationSuccessful)
                {
                    ValidationMessage = string.IsNullOrEmpty(ExecutionData.ErrorMessage)
                                            ? string.Empty
                                            : ExecutionData.ErrorMessage;
                }

                ExecutionData.Successful = validationSuccessful;

                return validationSuccessful;
            }

            // Validate all validations one by one

            var bodyCache = string.Empty;
            var validationResults = new List<ValidationResult>();
            var erroneousStatusCodeFound = false;

            // Each row of the parsed array names one validation id in column 1; the rest of the
            // row is not read here.
            for (var i = 0; i < _validationRuleManager.ValidationArray.GetLength(0); i++)
            {
                // Ids are matched ignoring case; a row with no matching project validation is
                // skipped and so never gets a result.
                var projectValidation = ProjectValidations.FirstOrDefault(x => string.Compare(x.Id, _validationRuleManager.ValidationArray[i, 1], StringComparison.OrdinalIgnoreCase) == 0);

                if (projectValidation == null) continue;
                // An id used several times in the rule is evaluated once; ValidateAll substitutes
                // that one result for every occurrence.
                if (validationResults.Select(x => x.Id).Contains(projectValidation.Id)) continue;

                var validationResult = false;

                var validationValue = projectValidation.TextValue ?? string.Empty;

                // Cache the body data for better performance when default content type is text

                if (string.IsNullOrEmpty(bodyCache))
                {
                    // The body is converted at most once, the first time a validation whose type
                    // has the "text" data type is met. If the body converts to an empty string,
                    // this retries on later iterations. First throws if the type is missing from
                    // the global type list.
                    var dataType = GlobalValues.ValidationTypes.First(x => string.Compare(x.Id, projectValidation.Type, StringComparison.OrdinalIgnoreCase) == 0).DataType;
                    if (string.Compare(dataType, "text", StringComparison.OrdinalIgnoreCase) == 0) bodyCache = GetResponseBody();
                }

                // This switch is case-sensitive, unlike the lookups above; a type that matches no
                // case keeps the default false and is recorded as failed.
                switch (projectValidation.Type)
                {
                    case "bodyis":
                        {
                            validationResult = ValueIs(bodyCache, validationValue, projectValidation.MatchCase);
                            break;
                        }
                    case "bodycontains":
                        {
                            validationResult = ValueContains(bodyCache, validationValue, projectValidation.MatchCase);
                            break;
                        }
                    case "bodystarts":
                        {
                            validationResult = ValueStartsWith(bodyCache, validationValue, projectValidation.MatchCase);
                            break;
                        }
                    case "bodyends":
                        {
                            validationResult = ValueEndsWith(bodyCache, validationValue, projectValidation.MatchCase);
                            break;
                        }
                    case "regexmatch":
                        {
                            validationResult = ValueMatchesRegex(bodyCache, validationValue, projectValidation.MatchCase);
                            break;
                        }
                    case "bodyisvalidxml":
                    case "bodyisvalidjson":
                        {
                            // These checks read the raw bytes and character set rather than the
                            // cached text.
                            validationResult = GlobalProcedures.IsValidFormat(ExecutionData.ResponseData.Body, ExecutionData.ResponseData.CharacterSet, projectValidation.Type);
                            break;
                        }
                    case "statuscode":
                        {
                            // A validation fails when the actual code is in its own error list;
                            // the flag below latches true once any such check fails.
                            validationResult = !projectValidation.HttpErrorCodes.Contains(ExecutionData.StatusCode.Value);

                            if (!erroneousStatusCodeFound) erroneousStatusCodeFound = !validationResult;

                            break;
                        }
                    case "requestduration":
                    case "bodysize":
                        {
                            // NumberStyles.None accepts digits only, so a sign, spaces or an empty
                            // value throws FormatException.
                            var minimumSize = int.Parse(projectValidation.MinimumSize, NumberStyles.None, CultureInfo.InvariantCulture);
                            var maximumSize = int.Parse(projectValidation.MaximumSize, NumberStyles.None, CultureInfo.InvariantCulture);
                        
                            if (string.Compare("requestduration", projectValidation.Type, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                // Both bounds are inclusive: with minimum 100 and maximum 500, a
                                // duration of 500 passes and 501 fails. A missing duration fails.
                                validationResult = ExecutionData.Duration != null && (ExecutionData.Duration.Value >= minimumSize && ExecutionData.Duration.Value <= maximumSize);
                            }

                            if (string.Compare("bodysize", projectValidation.Type, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                validationResult = ExecutionData.ResponseData != null && (ExecutionData.ResponseData.BodySize >= minimumSize && ExecutionData.ResponseData.BodySize <= maximumSize);
                            }

                            break;
                        }
                    case "headervalue":
                    case "responseurlvalue":
                        {
                            var data = string.Empty;

                            if (string.Compare("headervalue", projectValidation.Type, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                var headerName = projectValidation.ListItemName;

                                if (ExecutionData.ResponseData.Headers != null)
                                {
                                    // The first header whose name matches ignoring case is used. A
                                    // missing header leaves data empty, so an empty expected value
                                    // still passes.
                                    if (ExecutionData.ResponseData.Headers.Select(x => x.Name).Contains(headerName, StringComparer.CurrentCultureIgnoreCase))
                                    {
                                        data = ExecutionData.ResponseData.Headers.First(x => string.Compare(x.Name, headerName, StringComparison.CurrentCultureIgnoreCase) == 0).Value ?? string.Empty;
                                    }
                                }
                            }

                            if (string.Compare("responseurlvalue", projectValidation.Type, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                data = ExecutionData.ResponseData.Url ?? string.Empty;
                            }

                            // Each line of the expected text is a separate allowed value, compared
                            // whole, not as a substring.
                            var validationValues = validationValue.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

                            foreach (var currentValidationValue in validationValues)
                            {
                                validationResult = ValueIs(data, currentValidationValue, projectValidation.MatchCase);

                                if (validationResult) break; // It is enough that one of the values equals the response value
                            }

                            break;
                        }
                }

                // Every evaluated validation is recorded, passed or not, in rule order.
                validationResults.Add(new ValidationResult { Id = projectValidation.Id, Name = projectValidation.Name, Successful = validationResult });
            }

            ExecutionData.ValidationResults = validationResults;

            validationSuccessful = ValidateAll(ValidationRule, validationResults);

            if (!validationSuccessful)
            {
                // Lists the names of the failed validations, separated by commas, for the message
                // shown to the user.
                var failedValidations = string.Join(", ", (validationResults.Where(x => !x.Successful).Select(x => x.Name)).ToArray());
                ValidationMessage = string.Format(Messages.validationsFailed, executionIndex + 1, failedValidations);
                // The earlier error text is kept in parentheses only when a status-code validation
                // failed; otherwise the details carry no suffix.
                ExecutionData.ErrorMessage = string.Format(Messages.validationsFailedDetails, (!string.IsNullOrEmpty(ExecutionData.ErrorMessage) && erroneousStatusCodeFound ? " (" + ExecutionData.ErrorMessage + ")" : string.Empty));
            }

            ExecutionData.Successful = validationSuccessful;

            return validationSuccessful;
        }

        private bool ValueIs(string data, string validationValue, bool matchCase)
        {
            return string.Compare(data, validationValue, matchCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase) == 0;
        }

        private bool ValueContains(string data, string validationValue, bool matchCase)
        {
            // An empty expected value is found at index 0, so it always passes; the same holds for
            // StartsWith and EndsWith below.
            return data.IndexOf(validationValue, matchCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase) > -1;
        }

        private bool ValueStartsWith(string data, string validationValue, bool matchCase)
        {
            return data.StartsWith(validationValue, matchCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase);
        }

        private bool ValueEndsWith(string data, string validationValue, bool matchCase)
        {
            return data.EndsWith(validationValue, matchCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// The expected value is used as a pattern, so an invalid one makes Regex.IsMatch throw
        /// ArgumentException.
        /// </summary>
        private bool ValueMatchesRegex(string data, string validationValue, bool matchCase)
        {
            var options = RegexOptions.None;
            if (!matchCase) options |= RegexOptions.IgnoreCase;
            return Regex.IsMatch(data, validationValue, options);
        }

        private string GetResponseBody()
        {
            // A zero body size skips conversion and yields an empty string.
            if (ExecutionData.ResponseData.BodySize == 0) return string.Empty;

            return GlobalProcedures.ConvertByteArrayToString(ExecutionData.ResponseData.Body, ExecutionData.ResponseData.CharacterSet);
        }

        /// <summary>
        /// Evaluates the rule as boolean text. Each id becomes 1 or 0, then operators are folded in
        /// a fixed order: ! (not), $ (and not), # (or not), &amp; (and), and | (or). Because &amp;
        /// is folded before |, AND binds tighter than OR.
        /// </summary>
        private bool ValidateAll(string validationRule, IEnumerable<ValidationResult> validationResults)
        {
            // Longest ids are replaced first so that an id which is a prefix of another (A in AB)
            // does not break the longer one. Replacement ignores case.
            validationRule = validationResults.OrderByDescending(x => x.Id.Length).Aggregate(validationRule,
                                                     (current, validationResult) =>
                                                     Regex.Replace(current, Regex.Escape(validationResult.Id), validationResult.Successful ? "1" : "0", RegexOptions.IgnoreCase));

            // Any text left that is not a result or an operator cannot be reduced, so the rule fails.
            if (validationRule.Trim().Any(c => "01!$#&|".IndexOf(c) < 0)) return false;

            // Negation only rewrites a ! directly before a digit, e.g. 1&!0 becomes 1&1.
            while (validationRule.IndexOf("!", StringComparison.OrdinalIgnoreCase) > -1)
            {
                validationRule = validationRule.Replace("!0", "1");
                validationRule = validationRule.Replace("!1", "0");
            }

            // $ turns into & with the right operand negated, e.g. 1$0 becomes 1&1 and then 1.
            while (validationRule.IndexOf("$", StringComparison.OrdinalIgnoreCase) > -1)
            {
                validationRule = validationRule.Replace("$0", "&1");
                validationRule = validationRule.Replace("$1", "&0");
            }

            // # likewise becomes | with the right operand negated, e.g. 0#0 becomes 0|1.
            while (validationRule.IndexOf("#", StringComparison.OrdinalIgnoreCase) > -1)
            {
                validationRule = validationRule.Replace("#0", "|1");
                validationRule = validationRule.Replace("#1", "|0");
            }

            // Each pass folds non-overlapping pairs from left to right. For example, 1&1&0 first
            // becomes 1&0 and then 0.
            while (validationRule.IndexOf("&", StringComparison.OrdinalIgnoreCase) > -1)
            {
                validationRule = validationRule.Replace("0&0", "0");
                validationRule = validationRule.Replace("0&1", "0");
                validationRule = validationRule.Replace("1&0", "0");
                validationRule = validationRule.Replace("1&1", "1");
            }

            // Runs after all & are folded: 1|0&0 has already become 1|0 here, which folds to 1.
            while (validationRule.IndexOf("|", StringComparison.OrdinalIgnoreCase) > -1)
            {
                validationRule = validationRule.Replace("0|0", "0");
                validationRule = validationRule.Replace("0|1", "1");
                validationRule = validationRule.Replace("1|0", "1");
                validationRule = validationRule.Replace("1|1", "1");
            }

            // Passes only if exactly one 1 remains, ignoring outer whitespace.
            return validationRule.Trim().Equals("1");
        }
    }
}
