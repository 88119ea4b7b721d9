using System;

namespace HttpMaster.Data;

/// <summary>
/// A client certificate file; the password is kept encrypted. Deep-copied through Cloner.
/// </summary>
[Serializable]
public class Certificate : ICloneable
{
    public string Id { get; set; }

    public string Name { get; set; }

    public string Filename { get; set; }

    public string Password { get; set; }

    public object Clone()
    {
        return new Cloner().DeepClone(this);
    }
}
