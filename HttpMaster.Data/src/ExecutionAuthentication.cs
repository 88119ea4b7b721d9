using System;

namespace HttpMaster.Data;

/// <summary>
/// Run-time copy of the authentication used while executing; the other values are meaningful only
/// when IsEnabled is true, and the user name, password and domain only when CredentialsSpecified
/// is true.
/// </summary>
[Serializable]
public class ExecutionAuthentication
{
    public bool IsEnabled { get; set; }

    public string AuthenticationCredentials { get; set; }

    public string ImpersonationLevel { get; set; }

    public string AuthenticationUserName { get; set; }

    /// <summary>
    /// Kept encrypted, as copied from the project's credentials.
    /// </summary>
    public string AuthenticationPassword { get; set; }

    public string AuthenticationDomain { get; set; }

    public bool CredentialsSpecified { get; set; }
}
