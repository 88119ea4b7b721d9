/*
 * Event data carrying an Id and a Name string, both settable by sender or handler.
 */
namespace HttpMaster.Windows.Other
{
    public class IdNameEventArgs : EventArgs
    {
        public string Id
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
    }
}
