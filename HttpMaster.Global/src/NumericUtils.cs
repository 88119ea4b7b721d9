/*
 * Static helpers for numbers: building a NumberFormatInfo from chosen separators, checking those
 * separators, deriving a format string from a decimal's fractional digits, and drawing random
 * integers. The only shared state is one Random instance.
 */
using System;
using System.Globalization;

namespace HttpMaster.Global
{
    public static class NumericUtils
    {
        /// <summary>
        /// One instance is shared, so successive calls continue one sequence instead of creating a
        /// new Random each time.
        /// </summary>
        private static readonly Random _random = new Random();

        public static IFormatProvider CreateNumericInfo(
            string numberType,
            string decimalSymbol,
            string digitGroupingSeparator)
        {
            // Only the exact string "0" (case ignored) takes the current culture's decimal
            // separator. Any other type uses decimalSymbol, which must then be non-empty, because
            // the NumberDecimalSeparator setter rejects null and empty strings.
            bool integerDataType = String.Compare(numberType, "0", StringComparison.OrdinalIgnoreCase) == 0;

            return new NumberFormatInfo
            {
                NumberDecimalSeparator =
                    integerDataType
                        ? CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator
                        : decimalSymbol,
                NumberGroupSeparator = digitGroupingSeparator ?? String.Empty
            };
        }

        public static bool ValidateDecimalSymbols(
            bool decimalSymbolMandatory,
            string decimalSymbol,
            string digitSeparator)
        {
            // A mandatory decimal symbol must be one non-digit character and an optional one must
            // be empty. A given separator must be one non-digit character that differs from a
            // mandatory symbol. So (true, ".", ",") passes, while (true, ",", ",") and (false,
            // ".", null) fail.
            if (decimalSymbolMandatory)
            {
                if (String.IsNullOrEmpty(decimalSymbol)
                    || decimalSymbol.Length > 1
                    || Char.IsDigit(decimalSymbol, 0))
                {
                    return false;
                }
            }
            if (!decimalSymbolMandatory
                && !String.IsNullOrEmpty(decimalSymbol))
            {
                return false;
            }
            if (!String.IsNullOrEmpty(digitSeparator))
            {
                if (digitSeparator.Length > 1
                    || Char.IsDigit(digitSeparator, 0))
                {
                    return false;
                }
            }
            if (decimalSymbolMandatory
                && String.Compare(decimalSymbol, digitSeparator, StringComparison.CurrentCulture) == 0)
            {
                return false;
            }
            return true;
        }

        public static string DetermineDecimalFormat(string currentFormat, decimal value)
        {
            // Decimal keeps trailing zeros, so 1.50m gives "2" and 5m gives "0"; that count fills
            // {0} in currentFormat.
            string[] values = value.ToString(CultureInfo.InvariantCulture).Split(
                '.');

            return String.Format(
                currentFormat,
                values.Length == 1 ? "0" : values[1].Length.ToString(CultureInfo.InvariantCulture));
        }

        public static int GenerateRandomInteger(int minimum, int maximum)
        {
            // The upper bound is exclusive: (1, 5) yields 1 to 4.
            return _random.Next(minimum, maximum);
        }
    }
}
