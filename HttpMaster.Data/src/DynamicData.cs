/*
 * Base record with an id and a name, cloned as a deep binary-serialization copy.
 */
using System;

namespace HttpMaster.Data;

[Serializable]
public class DynamicData : ICloneable
{
    public string Id { get; set; }

    public string Name { get; set; }

    public object Clone()
    {
        return new Cloner().DeepClone(this);
    }
}
