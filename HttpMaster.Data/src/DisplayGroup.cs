using System;
using System.Collections.Generic;

namespace HttpMaster.Data;

/// <summary>
/// A named group of request items shown together; RequestItems holds the item ids.
/// </summary>
[Serializable]
public class DisplayGroup
{
    public string Id { get; set; }

    public string Name { get; set; }

    public List<string> RequestItems { get; set; } = new();
}
