/*
 * Links an item id to its run condition and monitored item.
 */
using System;

namespace HttpMaster.Data;

[Serializable]
public class ExecutionGroupItem
{
    public string Id { get; set; }

    public int Condition { get; set; }

    public string MonitoredItem { get; set; }
}
