/*
 * Event data carrying two integer positions, StartIndex and EndIndex, with no range checks.
 */
namespace HttpMaster.Windows.Other
{
    public class ListViewReorderItemEventArgs : EventArgs
    {
        public int StartIndex
        {
            get;
            set;
        }
        public int EndIndex
        {
            get;
            set;
        }
    }
}
