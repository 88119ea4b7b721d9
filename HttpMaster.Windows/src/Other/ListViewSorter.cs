/*
 * Compares two list view rows by the text of one column, read as a string, an integer or a date
 * according to the chosen sort type, so an IComparer-based sort can order ThemedListViewItem
 * objects. Sort order, column and data type are fixed at construction, and ties on any column but
 * the first fall back to the first column's text.
 */
using System.Collections;
using System.Globalization;
using HttpMaster.Global;
using HttpMaster.Windows.Components;

namespace HttpMaster.Windows.Other
{
    internal class ListViewSorter(SortOrder sortOrder, int column, GlobalValues.SortDataTypeEnum sortDataType) : IComparer
    {
        private readonly SortOrder _sortOrder = sortOrder;
        /// <summary>
        /// Captures the thread culture once, at construction, so later culture changes do not
        /// affect string comparison.
        /// </summary>
        private readonly System.Collections.Comparer _comparer = new(Thread.CurrentThread.CurrentCulture);
        private readonly int _column = column;
        private readonly GlobalValues.SortDataTypeEnum _sortDataType = sortDataType;
        private const int DefaultSortColumn = 0;

        public int Compare(object? object1, object? object2)
        {
            // Both arguments must be ThemedListViewItem; anything else throws
            // InvalidCastException, and a null argument throws when SubItems is read.
            ThemedListViewItem item1 = (ThemedListViewItem)object1!;
            ThemedListViewItem item2 = (ThemedListViewItem)object2!;

            int result = 0;

            switch (_sortDataType)
            {
                case GlobalValues.SortDataTypeEnum.String:
                    {
                        result = _comparer.Compare(item1.SubItems[_column].Text, item2.SubItems[_column].Text);
                        break;
                    }
                case GlobalValues.SortDataTypeEnum.Number:
                    {
                        // In a culture that uses commas for thousands, "1,200" parses to 1200;
                        // decimals, empty text or other non-numeric text throw FormatException out
                        // of Compare.
                        int number1 = int.Parse(item1.SubItems[_column].Text, NumberStyles.AllowThousands, Thread.CurrentThread.CurrentCulture);
                        int number2 = int.Parse(item2.SubItems[_column].Text, NumberStyles.AllowThousands, Thread.CurrentThread.CurrentCulture);

                        result = number1 > number2 ? 1 : number1 == number2 ? 0 : -1;
                        break;
                    }
                case GlobalValues.SortDataTypeEnum.DateTime:
                    {
                        DateTime dateTime1 = Convert.ToDateTime(item1.SubItems[_column].Text, Thread.CurrentThread.CurrentCulture);
                        DateTime dateTime2 = Convert.ToDateTime(item2.SubItems[_column].Text, Thread.CurrentThread.CurrentCulture);

                        result = dateTime1 > dateTime2 ? 1 : dateTime1 == dateTime2 ? 0 : -1;
                        break;
                    }
            }

            // Ties on another column are broken by first-column text in ascending order, because
            // this return skips the negation below.
            if (_column != DefaultSortColumn && result == 0)
            {
                return _comparer.Compare(item1.SubItems[DefaultSortColumn].Text, item2.SubItems[DefaultSortColumn].Text);
            }
            else if (_sortOrder != SortOrder.Ascending)
            {
                // Any order other than Ascending, None included, reverses the result: "1,200"
                // against "950" gives 1, which becomes -1, so "1,200" sorts first.
                return -result;
            }

            return result;
        }
    }
}
