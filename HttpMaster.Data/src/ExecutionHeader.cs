/*
 * One header name and value, flagged when the user specified it.
 */
using System;

namespace HttpMaster.Data;

[Serializable]
public class ExecutionHeader
{
    public string Name { get; set; }

    public string Value { get; set; }

    public bool UserSpecified { get; set; }
}
