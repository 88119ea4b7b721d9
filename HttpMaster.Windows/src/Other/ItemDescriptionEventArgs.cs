/*
 * Event data carrying one settable Description string to its handlers.
 */
namespace HttpMaster.Windows.Other
{
    public class ItemDescriptionEventArgs : EventArgs
    {
        public string Description
        {
            get;
            set;
        }
    }
}
