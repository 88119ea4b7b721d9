/*
 * Event data carrying one boolean, CloseUntilManuallyShown, for handlers to read or set.
 */
namespace HttpMaster.Windows.Other
{
    public class CloseExecutionDataControlEventArgs : EventArgs
    {
        public bool CloseUntilManuallyShown
        {
            get;
            set;
        }
    }
}
