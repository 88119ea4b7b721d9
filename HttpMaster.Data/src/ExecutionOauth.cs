/*
 * OAuth settings used when a request runs: endpoint URLs, client id and secret, scope, and
 * switches for state validation and PKCE. CreateExecutionOauthFromProjectData sets IsEnabled and
 * fills the rest only when the project's authorization data is enabled.
 */
using System;

namespace HttpMaster.Data;

[Serializable]
public class ExecutionOauth
{
    public bool IsEnabled { get; set; }

    public string AuthorizationUrl { get; set; }

    public string AuthorizationRedirectUrl { get; set; }

    public string AuthorizationClientId { get; set; }

    public string AuthorizationClientSecret { get; set; }

    public string AuthorizationExchangeUrl { get; set; }

    public bool AuthorizationValidateState { get; set; }

    public bool AuthorizationUsePkce { get; set; }

    public string AuthorizationScope { get; set; }

    public int AuthorizationClientAuthenticationMethod { get; set; }
}
