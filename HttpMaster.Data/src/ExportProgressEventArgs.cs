/*
 * Progress text plus a flag a handler sets to ask for cancellation.
 */
using System;

namespace HttpMaster.Data;

public class ExportProgressEventArgs : EventArgs
{
    public string ProgressInfo { get; set; }

    public bool IsCancelRequested { get; set; }
}
