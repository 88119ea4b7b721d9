/*
 * Event data carrying a nullable list of ManualParameter objects, so handlers must allow for null.
 */
using HttpMaster.Data;

namespace HttpMaster.Windows.Other
{
    public class SetAsParameterEventArgs : EventArgs
    {
        public List<ManualParameter>? ManualParameters { get; set; }
    }
}
