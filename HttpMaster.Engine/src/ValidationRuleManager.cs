/*
 * Converts validation rules between three forms. The compact expression string joins 36-character
 * ids with the operator characters & | ! $ #. The readable text uses {Name} placeholders and the
 * words AND, OR and NOT. The two-column array holds one row per operand, with the operator in
 * column 0 and the operand in column 1. Each Convert method reads one of ValidationString,
 * ValidationText or ValidationArray and writes another. The text conversions also need
 * ProjectValidations to map between ids and names. ValidateValidationRule checks the array after a
 * text-to-array conversion and returns null when no problem is found.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using HttpMaster.Data;
using HttpMaster.Global;

namespace HttpMaster.Engine;

public class ValidationRuleManager
{
    public string[,] ValidationArray { get; set; }

    public string ValidationText { get; set; }

    public string ValidationString { get; set; }

    public List<Validation> ProjectValidations { get; set; }

    public void ConvertValidationExpressionToArray()
    {
        // Retrieve all operators in the expression by their order
        var matches = Regex.Matches(ValidationString, "\\||\\&|\\!|\\$|\\#");

        // Retrieve pure validation rule
        var pureValidationRule = ValidationString.Replace("&", string.Empty).Replace("|", string.Empty).Replace("!", string.Empty).Replace("$", string.Empty).Replace("#", string.Empty);

        // Break all validation ids (each 36 chars of text is a validation Id)
        var validationIds = Enumerable.Range(0, pureValidationRule.Length / 36).Select(i => pureValidationRule.Substring(i * 36, 36)).ToList();
        ValidationArray = new string[validationIds.Count, 2];

        // Combine validation ids with operators in an array
        for (var i = 0; i < validationIds.Count; i++)
        {
            // When operators equal ids in number, row i takes operator i: "!id1&id2" gives rows
            // ("!", id1) and ("&", id2). Otherwise row 0 gets no operator and row i takes operator
            // i-1: "id1|id2" gives ("", id1) and ("|", id2).
            ValidationArray[i, 0] = matches.Count == validationIds.Count ? matches[i].ToString() : i == 0 ? string.Empty : matches[i - 1].ToString();
            ValidationArray[i, 1] = validationIds[i];
        }
    }

    public void ConvertValidationExpressionToText(bool removeBraces = false)
    {
        ValidationText = ValidationString;
        // Convert all validation IDs to text values
        foreach (var validation in ProjectValidations)
        {
            // Each id is replaced by its name in braces; ids with no project validation stay as
            // they are.
            ValidationText = ValidationText.Replace(validation.Id, $"{{{validation.Name}}}");
        }

        // Convert logical operators to text values
        ValidationText = ValidationText.Replace("&", " AND ").Replace("|", " OR ").Replace("!", " NOT ").Replace("$", " AND NOT ").Replace("#", " OR NOT ");

        // Remove all braces from the validation rule
        if (removeBraces)
            ValidationText = ValidationText.Replace("{", string.Empty).Replace("}", string.Empty);
    }

    public void ConvertValidationTextToArray()
    {
        // Parse all expressions by the text values {Validation_Name}
        var validationList = new List<KeyValuePair<string, string>>();
        // \w* captures only letters, digits and underscores, so a name with a space or hyphen is
        // not seen as a placeholder.
        var matches = Regex.Matches(ValidationText, "{\\w*}");
        var placeHolder = 0;
        foreach (Match match in matches)
        {
            // The trimmed text before each placeholder becomes that row's operator: "{a} AND NOT
            // {b}" gives ("", a) and ("AND NOT", b).
            validationList.Add(new KeyValuePair<string, string>(ValidationText.Substring(placeHolder, match.Index - placeHolder).Trim(), match.Value.Substring(1, match.Value.Length - 2).Trim()));
            placeHolder = match.Index + match.Value.Length;
        }

        // Add the last operator
        if (placeHolder < ValidationText.Length)
            validationList.Add(new KeyValuePair<string, string>(ValidationText.Substring(placeHolder, ValidationText.Length - placeHolder).Trim(), string.Empty));

        // Convert operator texts and validation names to an array
        ValidationArray = new string[validationList.Count, 2];
        for (var i = 0; i < validationList.Count; i++)
        {
            var validationOperator = GlobalValues.ValidationOperators.FirstOrDefault(x => string.Compare(x.Name, validationList[i].Key, StringComparison.OrdinalIgnoreCase) == 0);
            // Operator text not found in the list is marked as invalid.
            ValidationArray[i, 0] = validationOperator is not null ? validationOperator.Id : "x";

            var validation = ProjectValidations.FirstOrDefault(x => string.Compare(x.Name, validationList[i].Value, StringComparison.CurrentCultureIgnoreCase) == 0);
            // An unknown name leaves a null id, reported as a gap during validation.
            ValidationArray[i, 1] = validation?.Id;
        }
    }

    /// <summary>
    /// Builds the readable text from an array of operator names and validation names, the form
    /// ConvertValidationTextToArray reads back: "{a} AND NOT {b}".
    /// </summary>
    public void ConvertValidationArrayToText()
    {
        var validationText = new StringBuilder(100);
        for (var i = 0; i < ValidationArray.GetLength(0); i++)
        {
            if (!string.IsNullOrEmpty(ValidationArray[i, 0]))
                validationText.Append($" {ValidationArray[i, 0]} ");
            if (!string.IsNullOrEmpty(ValidationArray[i, 1]))
                validationText.Append($"{{{ValidationArray[i, 1]}}}");
        }

        ValidationText = validationText.ToString().Trim();
    }

    public void ConvertValidationArrayToExpression()
    {
        // Operator and operand are concatenated with no separators, giving the compact form that
        // ConvertValidationExpressionToArray splits.
        var validationRule = new StringBuilder(100);
        for (var i = 0; i < ValidationArray.GetLength(0); i++)
        {
            validationRule.Append(ValidationArray[i, 0]);
            validationRule.Append(ValidationArray[i, 1]);
        }

        ValidationString = validationRule.ToString();
    }

    /// <summary>
    /// Errors carry the one-based row number, so the first row is reported as 1. An empty array is
    /// reported as having no validation.
    /// </summary>
    public ErrorData ValidateValidationRule()
    {
        if (ValidationArray.GetLength(0) == 0)
            return new ErrorData(GlobalValues.ErrorValuesEnum.TipNoVariableCreated);

        // Validate all lines
        for (var i = 0; i < ValidationArray.GetLength(0); i++)
        {
            if (string.Compare(ValidationArray[i, 0], "x", StringComparison.OrdinalIgnoreCase) == 0)
                return new ErrorData(GlobalValues.ErrorValuesEnum.TipInvalidOperator, (i + 1).ToString(CultureInfo.CurrentCulture));

            // An operator flagged FirstOnly must be in row 0, and row 0 must use such an operator.
            // First throws if the operator id is not in the list.
            if ((i == 0 && !GlobalValues.ValidationOperators.First(x => string.Compare(x.Id, ValidationArray[i, 0], StringComparison.OrdinalIgnoreCase) == 0).FirstOnly) ||
                (i != 0 && GlobalValues.ValidationOperators.First(x => string.Compare(x.Id, ValidationArray[i, 0], StringComparison.OrdinalIgnoreCase) == 0).FirstOnly))
                return new ErrorData(GlobalValues.ErrorValuesEnum.TipInvalidOperator, (i + 1).ToString(CultureInfo.CurrentCulture));

            if (string.IsNullOrEmpty(ValidationArray[i, 1]))
                return new ErrorData(GlobalValues.ErrorValuesEnum.TipExpressionHasGap, (i + 1).ToString(CultureInfo.CurrentCulture));
        }

        return null;
    }
}
