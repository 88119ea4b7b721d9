/*
 * Stores a credentials-type string and a list of credential entries; Clone returns a full copy
 * made by binary serialization.
 */
using System;
using System.Collections.Generic;

namespace HttpMaster.Data;

[Serializable]
public class Authentication : ICloneable
{
    readonly List<Credentials> _credentials = new List<Credentials>();

    public string AuthenticationCredentials { get; set; }

    public List<Credentials> SpecifiedCredentials => _credentials;

    public object Clone()
    {
        return new Cloner().DeepClone(this);
    }
}
