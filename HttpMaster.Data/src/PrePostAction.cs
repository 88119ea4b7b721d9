/*
 * An action with a path, arguments and working directory, plus byte-sized condition and support
 * codes; Clone makes an independent copy via binary serialization.
 */
using System;
namespace HttpMaster.Data;

[Serializable]
public class PrePostAction : ICloneable
{
    public string Id { get; set; }

    public string Name { get; set; }

    public string ActionPath { get; set; }

    public string ActionArguments { get; set; }

    public string ActionWorkingDirectory { get; set; }

    public byte ActionCondition { get; set; }

    public byte ActionSupport { get; set; }

    public object Clone()
    {
        return new Cloner().DeepClone(this);
    }
}
