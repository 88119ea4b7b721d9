/*
 * Event data carrying a single Successful flag for handlers to read.
 */
namespace HttpMaster.Windows.Other
{
    public class CurlCommandEventArgs : EventArgs
    {
        public bool Successful { get; set; }
    }
}
