/*
 * Event data carrying one InitialUrl string, null until a sender sets it.
 */
namespace HttpMaster.Windows.Other
{
    public class ParseFormEventArgs : EventArgs
    {
        public string InitialUrl { get; set; }
    }
}
