using System;

namespace HttpMaster.Data;

/// <summary>
/// Value given by hand for a manual dynamic parameter. IsLocal marks one entered for a parameter
/// the project does not define; IsUsed marks one that an executing item refers to.
/// </summary>
[Serializable]
public class ManualParameter
{
    public string Id { get; set; }

    public string Name { get; set; }

    public string Value { get; set; }

    public bool ValueSpecified { get; set; }

    public bool IsLocal { get; set; }

    public bool IsUsed { get; set; }
}
