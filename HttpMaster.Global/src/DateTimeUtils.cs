/*
 * Computes whole-unit differences between two DateTime values, formats durations and times for
 * display, and picks random dates within a range. Day, hour, minute and second differences come
 * from TimeSpan and truncate toward zero. Month and year differences count calendar boundaries and
 * subtract one when the end day has not yet been reached. Display text uses the current culture
 * and FormStrings unit names.
 */
using HttpMaster.Texts;
using System;
using System.Globalization;
using System.Threading;

namespace HttpMaster.Global
{
    public static class DateTimeUtils
    {
        public static string GetSystemShortDateFormat()
        {
            return Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }


        public static int DayDifference(DateTime startValue, DateTime endValue)
        {
            return endValue.Subtract(startValue).Days;
        }

        /// <summary>
        /// Time of day is ignored. Going from 15 November to 10 February of the next year gives 2 -
        /// 11 + 12 = 3, and since 10 &lt; 15 the result drops to 2.
        /// </summary>
        public static int MonthDifference(DateTime startValue, DateTime endValue)
        {
            var result = 0;

            if (startValue.Year == endValue.Year)
            {
                result = endValue.Month - startValue.Month;
            }
            else
            {
                result = endValue.Month - startValue.Month + 12 * (endValue.Year - startValue.Year);
            }

            if (endValue.Day < startValue.Day)
            {
                result--;
            }
            
            return result;
        }

        /// <summary>
        /// Only positive differences are adjusted: 10 March to 9 March a year later gives 1, which
        /// the earlier day lowers to 0. Negative results are returned unadjusted.
        /// </summary>
        public static int YearDifference(DateTime startValue, DateTime endValue)
        {
            var result = (endValue.Year - startValue.Year);

            if (result > 0)
            {
                if ((endValue.Month == startValue.Month && endValue.Day < startValue.Day)
                || (endValue.Month < startValue.Month))
                {
                    result--;
                }
            }

            return result;
        }

        public static int SecondDifference(DateTime startValue, DateTime endValue)
        {
            return (int)endValue.Subtract(startValue).TotalSeconds;
        }

        public static int MinuteDifference(DateTime startValue, DateTime endValue)
        {
            return (int)endValue.Subtract(startValue).TotalMinutes;
        }

        public static int HourDifference(DateTime startValue, DateTime endValue)
        {
            return (int)endValue.Subtract(startValue).TotalHours;
        }

        /// <summary>
        /// Values of 1000 or more are shown in seconds with group separators and up to two
        /// decimals; smaller values, including negatives, stay in milliseconds.
        /// </summary>
        public static string MilliSecondsToSeconds(int milliseconds)
        {
            if (milliseconds >= 1000)
            {
                return string.Format("{0:#,0.##}", OtherUtils.CalculateKilo(milliseconds, 1000)) + " " + FormStrings.second; // 1000 = kilo
            }
            else
            {
                return milliseconds.ToString("N0", CultureInfo.CurrentCulture) + " " + FormStrings.millisecond;
            }
        }

        /// <summary>
        /// Days mode adds a whole-day offset and keeps minimum's time of day. Every other format
        /// type adds a whole-second offset instead.
        /// </summary>
        public static DateTime GenerateRandomDateTime(DateTime minimum, DateTime maximum, GlobalValues.DateTimeFormatTypes formatType)
        {
            int range;

            if (formatType == GlobalValues.DateTimeFormatTypes.Days)
            {
                range = (maximum - minimum).Days;
            }
            else // dates and times
            {
                range = (int)(maximum - minimum).TotalSeconds;
            }
            
            var randomValue = NumericUtils.GenerateRandomInteger(0, range + 1);

            if (formatType == GlobalValues.DateTimeFormatTypes.Days)
            {
                return minimum.AddDays(randomValue);
            }
            else // dates and times
            {
                return minimum.AddSeconds(randomValue);
            }
        }

        /// <summary>
        /// Zero or negative ticks give an empty string. Otherwise the ticks are read as UTC,
        /// shifted to the machine's local time and formatted with the culture's short date and time
        /// pattern.
        /// </summary>
        public static string ConvertUtcTicksToLocalTime(long utcTicks)
        {
            if (utcTicks <= 0)
            {
                return string.Empty;
            }

            var utcDateTime = new DateTime(utcTicks, DateTimeKind.Utc);
            utcDateTime = utcDateTime.ToLocalTime();

            return utcDateTime.ToString("g");
        }
    }
}
