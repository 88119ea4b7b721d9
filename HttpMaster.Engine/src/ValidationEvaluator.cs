/*
 * Decides whether one recorded execution passed and writes the verdict back into ExecutionData.
 * With no ValidationRule, it checks the status code against DefaultSuccessStatusCodes, optionally
 * inverted. With a rule, ParseValidationRule must run first so the rule manager holds one row per
 * referenced validation id. Validate then evaluates each matching entry of ProjectValidations once
 * against the response, stores the per-validation results, and hands them to ValidateAll.
 * ValidateAll puts 1 or 0 in place of each id in the rule string and reduces the string by
 * repeated text replacement. ValidationMessage and, on failure, ExecutionData.ErrorMessage carry
 * the outcome for display.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;
using Path = System.IO.Path;

namespace HttpMaster.Engine;

public class ValidationEvaluator
{
    /// <summary>
    /// Known status codes. A missing or unknown status code is treated as a failed request before
    /// any rule is applied.
    /// </summary>
    private readonly List<int> _allStatusCodes = GlobalValues.HttpStatusCodes.Select(r => r.StatusCode).ToList();

    /// <summary>
    /// Holds the operator and id array built by ParseValidationRule. Validate reads only column 1,
    /// the ids.
    /// </summary>
    private readonly ValidationRuleManager _validationRuleManager = new();

    public List<int> DefaultSuccessStatusCodes { private get; set; }

    public string ValidationMessage { get; private set; }

    public ExecutionData ExecutionData { private get; set; }

    /// <summary>
    /// A value of 1 inverts the default status-code check in basic mode.
    /// </summary>
    public byte ValidationType { private get; set; }

    public string ValidationRule { private get; set; }

    public List<Validation> ProjectValidations { get; set; }

    /// <summary>
    /// Validate reads the parsed array in expert mode, so this must run after ValidationRule is set
    /// and before Validate. An empty rule leaves the manager untouched.
    /// </summary>
    public void ParseValidationRule()
    {
        if (string.IsNullOrEmpty(ValidationRule))
            return;
        _validationRuleManager.ValidationString = ValidationRule;
        _validationRuleManager.ConvertValidationExpressionToArray();
    }

    /// <summary>
    /// executionIndex is zero-based. Messages show it plus one, so index 0 appears as execution 1.
    /// </summary>
    public bool Validate(int executionIndex)
    {
        // This early return leaves ExecutionData.Successful and ValidationResults unchanged and
        // copies any transport error text into ValidationMessage.
        if (!ExecutionData.StatusCode.HasValue || !_allStatusCodes.Contains(ExecutionData.StatusCode.Value))
        {
            ValidationMessage = string.IsNullOrEmpty(ExecutionData.ErrorMessage) ? string.Empty : ExecutionData.ErrorMessage;
            return false;
        }

        // Apply basic validation
        bool successful;
        if (string.IsNullOrEmpty(ValidationRule))
        {
            // Example: defaults [200] with status 404 gives false. With ValidationType 1 the
            // result flips to true, so 404 passes.
            successful = DefaultSuccessStatusCodes.Contains(ExecutionData.StatusCode!.Value);
            if (ValidationType == (byte)1)
                successful = !successful;

            // Set the Error message
            if (!successful)
                ValidationMessage = string.IsNullOrEmpty(ExecutionData.ErrorMessage) ? string.Format(Messages.validationsFailed, executionIndex + 1, string.Empty) : ExecutionData.ErrorMessage;
        }
        // Apply expert mode validation
        else
        {
            // The decoded body is cached and reused by later body checks. Whichever case decodes
            // it first decides the cached form, because the XPath and JSON path cases pass their
            // extra flag only when they are first.
            var responseBodyText = string.Empty;

            // Apply validations
            var validationResults = new List<ValidationResult>();
            // Becomes true once any statuscode validation fails. It decides whether the original
            // error text is kept in the failure details.
            var isStatusCodeIrresistible = false;

            // Evaluate all expert parameters once
            for (var i = 0; i < _validationRuleManager.ValidationArray.GetLength(0); i++)
            {
                // Get the relevant expert parameter by its Id
                var validation = ProjectValidations.FirstOrDefault(x => string.Compare(x.Id, _validationRuleManager.ValidationArray[i, 1], StringComparison.OrdinalIgnoreCase) == 0);
                // An id with no matching validation gets no result, so its text stays in the rule
                // string during ValidateAll.
                if (validation is null)
                    continue;

                // An id that appears several times in the rule is evaluated only once.
                if (validationResults.Select(x => x.Id).Contains(validation.Id))
                    continue;

                // A type not handled by the switch leaves the result false.
                successful = false;
                var validateValue = validation.TextValue ?? string.Empty;
                switch (validation.Type)
                {
                    case "bodyis":
                        if (string.IsNullOrWhiteSpace(responseBodyText))
                            responseBodyText = DataConversionUtils.PrepareResponseBody(ExecutionData.ResponseData!.Body, ExecutionData.ResponseData.CharacterSet);
                        // Only bodyis honours ValidateAsRegex; the contains, starts and ends
                        // checks always compare plain text.
                        successful = ApplyTextValidation(TextValidationTypeEnum.Is, responseBodyText, validateValue, validation.MatchCase, validation.MultiValue, validation.ValidateAsRegex);
                        break;
                    case "bodycontains":
                        if (string.IsNullOrWhiteSpace(responseBodyText))
                            responseBodyText = DataConversionUtils.PrepareResponseBody(ExecutionData.ResponseData!.Body, ExecutionData.ResponseData.CharacterSet);
                        successful = ApplyTextValidation(TextValidationTypeEnum.Contains, responseBodyText, validateValue, validation.MatchCase, validation.MultiValue, false);
                        break;
                    case "bodystarts":
                        if (string.IsNullOrWhiteSpace(responseBodyText))
                            responseBodyText = DataConversionUtils.PrepareResponseBody(ExecutionData.ResponseData!.Body, ExecutionData.ResponseData.CharacterSet);
                        successful = ApplyTextValidation(TextValidationTypeEnum.StartsWith, responseBodyText, validateValue, validation.MatchCase, validation.MultiValue, false);
                        break;
                    case "bodyends":
                        if (string.IsNullOrWhiteSpace(responseBodyText))
                            responseBodyText = DataConversionUtils.PrepareResponseBody(ExecutionData.ResponseData!.Body, ExecutionData.ResponseData.CharacterSet);
                        successful = ApplyTextValidation(TextValidationTypeEnum.EndsWith, responseBodyText, validateValue, validation.MatchCase, validation.MultiValue, false);
                        break;
                    case "regexmatch":
                        if (string.IsNullOrWhiteSpace(responseBodyText))
                            responseBodyText = DataConversionUtils.PrepareResponseBody(ExecutionData.ResponseData!.Body, ExecutionData.ResponseData.CharacterSet);
                        // The regex may match anywhere in the body unless the pattern itself
                        // anchors.
                        successful = ValueMatchesRegex(responseBodyText, validateValue, validation.MatchCase);
                        break;
                    case "bodyisvalidxml":
                    case "bodyisvalidjson":
                        // Both format checks go through one extension that branches on
                        // validation.Type and may use Form and TextValue.
                        successful = ExecutionData.ResponseData!.Body.IsValidFormat(ExecutionData.ResponseData.CharacterSet, validation.Type, validation.Form, validation.TextValue);
                        break;
                    case "statuscode":
                        // Passes when the status code is in the validation's own list, for example
                        // [200, 201] with status 201.
                        successful = validation.HttpErrorCodes.Contains(ExecutionData.StatusCode!.Value);
                        if (isStatusCodeIrresistible is false)
                            isStatusCodeIrresistible = !successful;
                        break;
                    case "bodysize":
                    case "requestduration":
                    case "stringoccurrence":
                        // NumberStyles.None accepts digits only, so values like "-5", " 5" or
                        // "1,000" make int.Parse throw.
                        var minimumValue = int.Parse(validation.MinimumSize, NumberStyles.None, CultureInfo.InvariantCulture);
                        var maximumValue = int.Parse(validation.MaximumSize, NumberStyles.None, CultureInfo.InvariantCulture);
                        if (string.Compare("requestduration", validation.Type, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            successful = ExecutionData.Duration is not null && ExecutionData.Duration.Value >= minimumValue && ExecutionData.Duration.Value <= maximumValue;
                        }
                        if (string.Compare("bodysize", validation.Type, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            successful = ExecutionData.ResponseData is not null && ExecutionData.ResponseData.BodySize >= minimumValue && ExecutionData.ResponseData.BodySize <= maximumValue;
                        }
                        // bodysize and requestduration are decided above and leave here. Only
                        // stringoccurrence continues.
                        if (string.Compare("stringoccurrence", validation.Type, StringComparison.OrdinalIgnoreCase) != 0)
                            break;
                        if (string.IsNullOrWhiteSpace(responseBodyText))
                            responseBodyText = DataConversionUtils.PrepareResponseBody(ExecutionData.ResponseData!.Body, ExecutionData.ResponseData.CharacterSet);
                        // Example: with minimum 2 and maximum 3, value "a" and body "a-a-a", the
                        // count is 3 and the check passes.
                        successful = ApplyTextValidation(TextValidationTypeEnum.OccurrenceCount, responseBodyText, validateValue, validation.MatchCase, validation.MultiValue,
                            validation.ValidateAsRegex, minimumValue, maximumValue);
                        break;
                    case "bodyjsonpath":
                    case "responseurlvalue":
                    case "headervalue":
                    case "bodyxpath":
                        // Stays empty when the header, URL or query yields nothing. The comparison
                        // below then runs against an empty string.
                        var foundValue = string.Empty;
                        switch (validation.Type)
                        {
                            case "headervalue":
                                var headerName = validation.ListItemName;
                                // Header names are compared without regard to case, and the first
                                // header with a matching name supplies the value.
                                if (ExecutionData.ResponseData.Headers is not null && ExecutionData.ResponseData.Headers.Select(x => x.Name).Contains(headerName, StringComparer.CurrentCultureIgnoreCase))
                                    foundValue = ExecutionData.ResponseData.Headers.First(x => string.Compare(x.Name, headerName, StringComparison.CurrentCultureIgnoreCase) == 0).Value ?? string.Empty;
                                break;
                            case "responseurlvalue":
                                foundValue = ExecutionData.ResponseData.Url ?? string.Empty;
                                break;
                            case "bodyxpath":
                                if (string.IsNullOrWhiteSpace(responseBodyText))
                                    responseBodyText = DataConversionUtils.PrepareResponseBody(ExecutionData.ResponseData!.Body, ExecutionData.ResponseData.CharacterSet, true);
                                foundValue = EngineProcedures.ExtractValueWithQuery(responseBodyText, validation.ListItemName, validation.NsPrefix, validation.NsUri, GlobalValues.QueryTypeEnum.XPath, false);
                                break;
                            case "bodyjsonpath":
                                if (string.IsNullOrWhiteSpace(responseBodyText))
                                    responseBodyText = DataConversionUtils.PrepareResponseBody(ExecutionData.ResponseData!.Body, ExecutionData.ResponseData.CharacterSet, true);
                                foundValue = EngineProcedures.ExtractValueWithQuery(responseBodyText, validation.ListItemName, string.Empty, string.Empty, GlobalValues.QueryTypeEnum.Json, false);
                                break;
                        }

                        // All four extracted values are compared as whole strings, or by regex
                        // when ValidateAsRegex is set.
                        successful = ApplyTextValidation(TextValidationTypeEnum.Is, foundValue, validateValue, validation.MatchCase, validation.MultiValue, validation.ValidateAsRegex);
                        break;
                }

                // Exactly one result is recorded per distinct validation reached in the loop.
                validationResults.Add(new ValidationResult
                {
                    Id = validation.Id,
                    Name = validation.Name,
                    Successful = successful
                });
            }

            // Results are stored whether the overall rule passes or not.
            ExecutionData.ValidationResults = validationResults;

            // Evaluate when all conditions are completed
            successful = ValidateAll(ValidationRule, validationResults);

            // Set the Error message
            if (!successful)
            {
                // Failed names are joined with commas, for example "A, B". They appear in
                // parentheses in the message only when at least one failed.
                var failedValidations = string.Join(", ", (from x in validationResults where !x.Successful select x.Name).ToArray());
                ValidationMessage = string.Format(
                    Messages.validationsFailed,
                    executionIndex + 1,
                    string.IsNullOrWhiteSpace(failedValidations) ? string.Empty : " (" + failedValidations + ")");
                // The non-short-circuit & evaluates both sides. The earlier error text survives in
                // parentheses only when it was non-empty and a statuscode validation failed;
                // otherwise the details template is used alone.
                ExecutionData.ErrorMessage = string.Format(Messages.validationsFailedDetails, !string.IsNullOrEmpty(ExecutionData.ErrorMessage) & isStatusCodeIrresistible ? " (" + ExecutionData.ErrorMessage + ")" : string.Empty);
            }
        }
        // Both modes reach here, so Successful is set on every path except the early
        // unknown-status return.
        ExecutionData.Successful = successful;
        return successful;
    }

    /// <summary>
    /// With multiValue, the value is split on the platform newline and each line is tried in turn.
    /// The first line that passes stops the loop, so the lines act as alternatives joined by OR.
    /// </summary>
    private bool ApplyTextValidation(TextValidationTypeEnum validationType, string data, string validationValue, bool matchCase, bool multiValue, bool validateAsRegex, int? minimum = null, int? maximum = null)
    {
        var validationList = new List<string>();
        if (multiValue)
            validationList.AddRange(validationValue.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
        else
            validationList.Add(validationValue);

        var successful = false;
        foreach (var singleValidationValue in validationList)
        {
            switch (validationType)
            {
                case TextValidationTypeEnum.Is:
                    if (validateAsRegex)
                        successful = ValueMatchesRegex(data, singleValidationValue, matchCase);
                    else
                        successful = ValueIs(data, singleValidationValue, matchCase);
                    break;
                case TextValidationTypeEnum.Contains:
                    successful = ValueContains(data, singleValidationValue, matchCase);
                    break;
                case TextValidationTypeEnum.StartsWith:
                    successful = ValueStartsWith(data, singleValidationValue, matchCase);
                    break;
                case TextValidationTypeEnum.EndsWith:
                    successful = ValueEndsWith(data, singleValidationValue, matchCase);
                    break;
                case TextValidationTypeEnum.OccurrenceCount:
                    // Null limits become 0, which then requires exactly zero occurrences.
                    minimum ??= 0;
                    maximum ??= 0;

                    var stringOccurrenceCount = 0;
                    // An empty body or an empty search value counts as zero occurrences, and the
                    // counting methods never see an empty value.
                    if (!string.IsNullOrEmpty(data) && !string.IsNullOrEmpty(singleValidationValue))
                    {
                        if (validateAsRegex)
                            stringOccurrenceCount = GetRegexMatchCount(data, singleValidationValue, matchCase);
                        else
                            stringOccurrenceCount = GetStringOccurrenceCount(data, singleValidationValue, matchCase);
                    }

                    successful = stringOccurrenceCount >= minimum && stringOccurrenceCount <= maximum;
                    break;
            }

            if (successful is true)
                break;
        }

        return successful;
    }

    /// <summary>
    /// All plain comparisons are ordinal, with or without case, so culture never affects the
    /// result.
    /// </summary>
    private bool ValueIs(string data, string validationValue, bool matchCase) => string.Compare(data, validationValue, matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) == 0;

    private bool ValueContains(string data, string validationValue, bool matchCase) => data.IndexOf(validationValue, matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) > -1;

    private bool ValueStartsWith(string data, string validationValue, bool matchCase) => data.StartsWith(validationValue, matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);

    private bool ValueEndsWith(string data, string validationValue, bool matchCase) => data.EndsWith(validationValue, matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);

    private bool ValueMatchesRegex(string data, string validationValue, bool matchCase)
    {
        var regexOptions = RegexOptions.None;
        if (!matchCase)
            regexOptions |= RegexOptions.IgnoreCase;
        // An invalid pattern makes Regex throw, and the exception leaves Validate.
        return Regex.IsMatch(data, validationValue, regexOptions);
    }

    /// <summary>
    /// Counts non-overlapping matches by jumping past each hit. For example, "aa" in "aaaa" counts
    /// 2. The value must be non-empty, or startIndex would never advance.
    /// </summary>
    private int GetStringOccurrenceCount(string data, string validationValue, bool matchCase)
    {
        var stringComparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
        var occurrenceCount = 0;
        int index;
        var startIndex = 0;
        while ((index = data.IndexOf(validationValue, startIndex, stringComparison)) != -1)
        {
            startIndex = index + validationValue.Length;
            occurrenceCount += 1;
        }

        return occurrenceCount;
    }

    private int GetRegexMatchCount(string data, string validationValue, bool matchCase)
    {
        var regexOptions = RegexOptions.None;
        if (!matchCase)
            regexOptions |= RegexOptions.IgnoreCase;
        // Regex matches are also non-overlapping, so the count can differ from what a pattern
        // seems to allow.
        return Regex.Matches(data, validationValue, regexOptions).Count;
    }

    private bool ValidateAll(string validationRule, IEnumerable<ValidationResult> validationResults)
    {
        // Replace the variables with their evaluated values
        validationRule = validationResults.OrderByDescending(x => x.Id.Length).Aggregate(validationRule, (current, validationResult) => Regex.Replace(current, Regex.Escape(validationResult.Id), validationResult.Successful ? "1" : "0", RegexOptions.IgnoreCase));

        // Evaluate all NOTs
        while (validationRule.IndexOf("!", StringComparison.OrdinalIgnoreCase) > -1)
        {
            // Leaves no parentheses handling; each loop stops once a pass changes nothing, such as
            // when an operator is not followed by a digit.
            var previousRule = validationRule;
            // Continuing the example, "1&!0" becomes "1&1".
            validationRule = validationRule.Replace("!0", "1");
            validationRule = validationRule.Replace("!1", "0");
            if (validationRule == previousRule)
                break;
        }

        // Evaluate all (AND NOT)s
        while (validationRule.IndexOf("$", StringComparison.OrdinalIgnoreCase) > -1)
        {
            var previousRule = validationRule;
            // AND NOT becomes AND with a negated operand, for example "1$1" becomes "1&0". This
            // runs after the NOT pass and before the AND pass.
            validationRule = validationRule.Replace("$0", "&1");
            validationRule = validationRule.Replace("$1", "&0");
            if (validationRule == previousRule)
                break;
        }

        // Evaluate all (OR NOT)s
        while (validationRule.IndexOf("#", StringComparison.OrdinalIgnoreCase) > -1)
        {
            var previousRule = validationRule;
            // OR NOT is rewritten the same way into OR with a negated operand.
            validationRule = validationRule.Replace("#0", "|1");
            validationRule = validationRule.Replace("#1", "|0");
            if (validationRule == previousRule)
                break;
        }

        // Evaluate all ANDs
        while (validationRule.IndexOf("&", StringComparison.OrdinalIgnoreCase) > -1)
        {
            var previousRule = validationRule;
            // Each pass collapses adjacent pairs, and passes repeat. So "1&1&0" becomes "1&0" and
            // then "0". AND is reduced fully before OR, so "1|0&0" becomes "1|0" and then "1".
            validationRule = validationRule.Replace("0&0", "0");
            validationRule = validationRule.Replace("0&1", "0");
            validationRule = validationRule.Replace("1&0", "0");
            validationRule = validationRule.Replace("1&1", "1");
            if (validationRule == previousRule)
                break;
        }

        // Evaluate all ORs
        while (validationRule.IndexOf("|", StringComparison.OrdinalIgnoreCase) > -1)
        {
            var previousRule = validationRule;
            validationRule = validationRule.Replace("0|0", "0");
            validationRule = validationRule.Replace("0|1", "1");
            validationRule = validationRule.Replace("1|0", "1");
            validationRule = validationRule.Replace("1|1", "1");
            if (validationRule == previousRule)
                break;
        }

        // Only a string reduced to exactly "1" passes. Any leftover operator or unreplaced id
        // yields false.
        return validationRule.Trim() == "1";
    }

    private enum TextValidationTypeEnum
    {
        Is,
        Contains,
        StartsWith,
        EndsWith,
        OccurrenceCount
    }
}
