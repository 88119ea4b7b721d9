/*
 * Describes one number format as plain settable data: a format string, a NumberStyles value, a
 * default value and a parameter source type, plus flags for allowed or mandatory decimal and
 * digit-grouping symbols, obsolete and default.
 */
using System.Globalization;

namespace HttpMaster.Global
{
    public class NumberFormatType
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Format { get; set; }
        public NumberStyles Style { get; set; }
        public decimal DefaultValue { get; set; }
        public GlobalValues.ParameterSourceTypeEnum ParameterSourceType { get; set; }
        public bool Obsolete { get; set; }
        public bool DecimalSymbolAllowed { get; set; }
        public bool DigitGroupingSymbolAllowed { get; set; }
        public bool DecimalSymbolMandatory { get; set; }
        public bool DigitGroupingSymbolMandatory { get; set; }
        public bool IsDefault { get; set; }
    }
}
