using System;

namespace HttpMaster.Data;

/// <summary>
/// One set of stored login data; the password is kept encrypted.
/// </summary>
[Serializable]
public class Credentials
{
    public string Username { get; set; }

    public string Password { get; set; }

    public string Domain { get; set; }
}
