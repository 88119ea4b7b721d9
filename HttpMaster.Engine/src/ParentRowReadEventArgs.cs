/*
 * Event data holding success and cancellation flags, plus a URL and a child file path.
 */
using System;

namespace HttpMaster.Engine
{
    public class ParentRowReadEventArgs : EventArgs
    {
        public bool Success { get; set; }
        public string Url { get; set; }
        public string ChildFile { get; set; }
        public bool IsCancelled { get; set; }
    }
}
