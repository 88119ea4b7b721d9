using System;
using System.Collections;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using HttpMaster.Global;

namespace HttpMaster.Windows
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    class ListViewSorter : IComparer
    {
        readonly SortOrder _sortOrder;
        readonly Comparer _comparer;
        readonly int _column;
        readonly GlobalValues.SortDataTypeEnum _sortDataType;
        const int DefaultSortColumn = 0;

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="sortOrder">SortOrder</param>
        /// <param name="column">The column to sort by</param>
        /// <param name="sortDataType">The data type of the sort</param>
        public ListViewSorter(SortOrder sortOrder, int column, GlobalValues.SortDataTypeEnum sortDataType)
        {
            _sortOrder = sortOrder;
            _column = column;
            _sortDataType = sortDataType;
            _comparer = new Comparer(Thread.CurrentThread.CurrentCulture);
        }

        /// <summary>
        /// This method is inherited from the IComparer interface.  It compares the two list view items by the sort column and data type.
        /// </summary>
        /// <param name="object1">First object to compare (as type object)</param>
        /// <param name="object2">Second object to compare (as type object)</param>
        /// <returns>The result of the comparison:  "1" if greater, "-1" if less, "0" if equal.</returns>
        public int Compare(object object1, object object2)
        {
            var lvi1 = (ListViewItem)object1;
            var lvi2 = (ListViewItem)object2;

            var result = 0;

            switch (_sortDataType)
            {
                case GlobalValues.SortDataTypeEnum.String:
                    result = _comparer.Compare(lvi1.SubItems[_column].Text, lvi2.SubItems[_column].Text);
                    break;
                case GlobalValues.SortDataTypeEnum.Integer:
                    // Parsing throws FormatException on empty or non-numeric cells; thousands
                    // separators such as "1,234" are allowed for the current culture.
                    var int1 = int.Parse(lvi1.SubItems[_column].Text, NumberStyles.AllowThousands, Thread.CurrentThread.CurrentCulture);
                    var int2 = int.Parse(lvi2.SubItems[_column].Text, NumberStyles.AllowThousands, Thread.CurrentThread.CurrentCulture);

                    result = (int1 > int2) ? 1 : (int1 == int2) ? 0 : -1;
                    break;
                case GlobalValues.SortDataTypeEnum.DateTime:
                    // Parsing dates with the current culture means the text must match the culture
                    // it was written in, or this throws.
                    var date1 = Convert.ToDateTime(lvi1.SubItems[_column].Text, Thread.CurrentThread.CurrentCulture);
                    var date2 = Convert.ToDateTime(lvi2.SubItems[_column].Text, Thread.CurrentThread.CurrentCulture);

                    result = (date1 > date2) ? 1 : (date1 == date2) ? 0 : -1;
                    break;
            }

            // The tie-break on column 0 returns before the sort order is applied, so tied rows
            // always stay ascending by the first column even in a descending sort.
            if (_column != DefaultSortColumn && result == 0)
                return _comparer.Compare(lvi1.SubItems[DefaultSortColumn].Text, lvi2.SubItems[DefaultSortColumn].Text);

            if (_sortOrder == SortOrder.Ascending)
                return result;

            // Negating reverses the order; results are only -1, 0 or 1, so this cannot overflow.
            return -result;
        }
    }
}
