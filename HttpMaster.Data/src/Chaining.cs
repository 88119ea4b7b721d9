/*
 * Settings for one chaining rule, built on DynamicData so it gains Id, Name and a Clone whose
 * binary serialization copies the fields added here too.
 */
using System;

namespace HttpMaster.Data;

[Serializable]
public class Chaining : DynamicData
{
    public string Type { get; set; }

    public string ItemName { get; set; }

    public string Regex { get; set; }

    public bool MatchCase { get; set; }

    public string Function { get; set; }

    public string NsPrefix { get; set; }

    public string NsUri { get; set; }

    public bool IsGlobal { get; set; }

    public int ExecutionBehavior { get; set; }

    public string DefaultValue { get; set; }

    /// <summary>
    /// Nullable, so an unset value stays distinct from false.
    /// </summary>
    public bool? PercentEncode { get; set; }
}
