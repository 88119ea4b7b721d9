/*
 * Event arguments carrying an item index and an execution index.
 */
using System;

namespace HttpMaster.Engine
{
    public class ExecutionAbortEventArgs : EventArgs
    {
        public int ItemIndex { get; set; }

        public int ExecutionIndex { get; set; }
    }
}
