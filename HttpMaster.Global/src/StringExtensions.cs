using System;

namespace HttpMaster.Global
{
    /// <summary>
    /// String checks used when item URLs are made relative to the project URL; both ignore case,
    /// as URL schemes and hosts do.
    /// </summary>
    public static class StringExtensions
    {
        public static bool DoesStringStartWith(this string value, string start)
        {
            return !string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(start) && value.StartsWith(start, StringComparison.OrdinalIgnoreCase);
        }

        public static string ReplaceFirstStringOccurrence(this string value, string oldValue, string newValue)
        {
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(oldValue))
            {
                return value;
            }

            int index = value.IndexOf(oldValue, StringComparison.OrdinalIgnoreCase);

            return index < 0 ? value : value.Substring(0, index) + newValue + value.Substring(index + oldValue.Length);
        }
    }
}
