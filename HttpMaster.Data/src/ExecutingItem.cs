/*
 * Tracks the run state of one queued item: counts, status, last error, run condition and the item
 * it monitors.
 */
using HttpMaster.Global;

namespace HttpMaster.Data;

public class ExecutingItem
{
    public string Id { get; set; }

    public string Name { get; set; }

    public int CurrentExecutionCount { get; set; }

    public int ExecutionCount { get; set; }

    public int FailedCount { get; set; }

    public GlobalValues.ExecutionStatusEnum ExecutionStatus { get; set; }

    public string MostRecentError { get; set; }

    public string ExecutionFolder { get; set; }  

    public int Condition { get; set; }

    public string MonitoredItem { get; set; }

    public bool PreActionCompleted { get; set; }

    public bool PostActionCompleted { get; set; }

    /// <summary>
    /// Clears progress and errors for a new run but keeps ExecutionCount, Condition,
    /// ExecutionFolder and MonitoredItem, so the configured setup survives.
    /// </summary>
    public void Reset()
    {
        CurrentExecutionCount = 0;
        FailedCount = 0;
        ExecutionStatus = GlobalValues.ExecutionStatusEnum.NotStarted;
        MostRecentError = string.Empty;
        PreActionCompleted = false;
        PostActionCompleted = false;
    }
}
