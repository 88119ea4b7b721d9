/*
 * Event data pairing an Id string with StartIndex and EndIndex integers; nothing here checks the
 * indexes.
 */
namespace HttpMaster.Windows.Other
{
    public class ReorderEventArgs : EventArgs
    {
        public string Id
        {
            get;
            set;
        }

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
