using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using HttpMaster.Global;

namespace HttpMaster.Data;

/// <summary>
/// A named value generated for each execution. Inherits Id, Name and deep cloning from
/// DynamicData. Minimum, maximum and increment are stored invariant; the Display members hold the
/// same values as the user sees them.
/// </summary>
[Serializable]
public class DynamicParameter : DynamicData
{
    public string DataType { get; set; }

    public string GenerationType { get; set; }

    public string SingleValue { get; set; }

    public List<string> ListValues { get; set; } = new();

    public int ListBehavior { get; set; }

    public string MinimumValue { get; set; }

    public string MaximumValue { get; set; }

    public string Increment { get; set; }

    public string MinimumValueDisplay { get; set; }

    public string MaximumValueDisplay { get; set; }

    public string IncrementDisplay { get; set; }

    public string NumberType { get; set; }

    public string DecimalSymbol { get; set; }

    public string DigitGroupingSymbol { get; set; }

    public string DateFormat { get; set; }

    public string DateIncrementType { get; set; }

    public string GuidFormat { get; set; }

    public string Filename { get; set; }

    public string FileEncoding { get; set; }

    public string Regex { get; set; }

    public bool MatchCase { get; set; }

    public string XpathExpression { get; set; }

    public string JsonPathExpression { get; set; }

    public string NsPrefix { get; set; }

    public string NsUri { get; set; }

    public string Function { get; set; }

    /// <summary>
    /// Nullable, so an unset value stays distinct from an explicit false.
    /// </summary>
    public bool? PercentEncode { get; set; }

    /// <summary>
    /// The separators of the number type, built from the stored symbols on each read.
    /// </summary>
    [XmlIgnore]
    public IFormatProvider NumberFormat => NumericUtils.CreateNumericInfo(NumberType, DecimalSymbol, DigitGroupingSymbol);

    /// <summary>
    /// How many values the parameter runs through: the list length, the steps from minimum to
    /// maximum, or for a file with a regex its groups (each execution index reads the next group);
    /// 1 for a single value or when the stored range cannot be read.
    /// </summary>
    [XmlIgnore]
    public int ValuesCount
    {
        get
        {
            switch (GenerationType)
            {
                case "list":
                    return ListValues?.Count ?? 0;
                case "increment" when DataType == "number" &&
                    decimal.TryParse(MinimumValue, NumberStyles.Number, CultureInfo.InvariantCulture, out var min) &&
                    decimal.TryParse(MaximumValue, NumberStyles.Number, CultureInfo.InvariantCulture, out var max) &&
                    decimal.TryParse(Increment, NumberStyles.Number, CultureInfo.InvariantCulture, out var inc):
                    return (int)OtherUtils.CalculateValuesCount(min, max, inc);
                case "increment" when DataType == "date" &&
                    DateTime.TryParse(MinimumValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out var minDate) &&
                    DateTime.TryParse(MaximumValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out var maxDate) &&
                    int.TryParse(Increment, NumberStyles.Integer, CultureInfo.InvariantCulture, out var dateInc):
                    return (int)OtherUtils.CalculateValuesCount(minDate, maxDate, dateInc, DateIncrementType);
                case "file" when !string.IsNullOrEmpty(Regex):
                    return Math.Max(1, new System.Text.RegularExpressions.Regex(Regex).GetGroupNumbers().Length - 1);
                default:
                    return 1;
            }
        }
    }
}
