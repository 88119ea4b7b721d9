/*
 * Converts stored project and proxy settings into objects used when a request runs: authentication
 * and OAuth settings, headers parsed from text lines, and a WebProxy. The project-based
 * authentication method picks a credential entry and delegates the mapping to
 * CreateExecutionAuthenticationFromSpecifiedData. The class keeps no state, and every call builds
 * new objects.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using HttpMaster.Global;
using System.Net;

namespace HttpMaster.Data;

public static class DataProcedures
{
    /// <summary>
    /// Uses only the first entry of SpecifiedCredentials. With an empty list, empty strings and a
    /// false flag are passed on, so the result gets the credentials type but no user name, password
    /// or domain. A null AuthenticationData throws NullReferenceException.
    /// </summary>
    public static ExecutionAuthentication CreateExecutionAuthenticationFromProjectData(Project currentProject)
    {
        var authenticationCredentials = currentProject.AuthenticationData.SpecifiedCredentials.FirstOrDefault();
        var username = string.Empty;
        var password = string.Empty;
        var domain = string.Empty;
        var credentialsSpecified = false;

        if (authenticationCredentials != null)
        {
            credentialsSpecified = true;
            username = authenticationCredentials.Username;
            password = authenticationCredentials.Password;
            domain = authenticationCredentials.Domain;
        }

        return CreateExecutionAuthenticationFromSpecifiedData(
            currentProject.UseAuthentication,
            currentProject.AuthenticationData.AuthenticationCredentials,
            credentialsSpecified, username, password, domain);
    }

    /// <summary>
    /// With useAuthentication false the result is a fresh ExecutionAuthentication with nothing set,
    /// whatever the other arguments are. Otherwise the type is always copied, while user name,
    /// password and domain are copied only when credentialsSpecified is true.
    /// </summary>
    public static ExecutionAuthentication CreateExecutionAuthenticationFromSpecifiedData(bool useAuthentication, 
        string credentialsType, bool credentialsSpecified, string username, string password, string domain)
    {
        var executionAuthentication = new ExecutionAuthentication();

        if (!useAuthentication)
        {
            return executionAuthentication;
        }

        executionAuthentication.IsEnabled = true;

        executionAuthentication.AuthenticationCredentials = credentialsType;

        if (credentialsSpecified)
        {
            executionAuthentication.AuthenticationUserName = username;
            executionAuthentication.AuthenticationPassword = password;
            executionAuthentication.AuthenticationDomain = domain;
            executionAuthentication.CredentialsSpecified = true;
        }

        return executionAuthentication;
    }

    /// <summary>
    /// Fields are copied only when AuthorizationDataEnabled is true; otherwise the returned object
    /// has IsEnabled false and default values, never null.
    /// </summary>
    public static ExecutionOauth CreateExecutionOauthFromProjectData(Project currentProject)
    {
        var oAuth = new ExecutionOauth();

        if (currentProject.AuthorizationDataEnabled)
        {
            oAuth.IsEnabled = true;
            oAuth.AuthorizationUrl = currentProject.AuthorizationUrl;
            oAuth.AuthorizationScope = currentProject.AuthorizationScope;
            oAuth.AuthorizationRedirectUrl = currentProject.AuthorizationRedirectUrl;
            oAuth.AuthorizationClientId = currentProject.AuthorizationClientId;
            oAuth.AuthorizationClientSecret = currentProject.AuthorizationClientSecret;
            oAuth.AuthorizationExchangeUrl = currentProject.AuthorizationExchangeUrl;
            oAuth.AuthorizationValidateState = currentProject.AuthorizationValidateState;
            oAuth.AuthorizationUsePkce = currentProject.AuthorizationUsePkce;
            oAuth.AuthorizationClientAuthenticationMethod = currentProject.AuthorizationClientAuthenticationMethod;
        }

        return oAuth;
    }

    /// <summary>
    /// Parses lines of the form name: value into headers, each with a new GUID id. Blank lines and
    /// lines with a blank name part, such as ': x', are skipped, and duplicate names stay as
    /// separate entries. A null line throws on Trim.
    /// </summary>
    public static IEnumerable<Header> CreateCustomHeaderList(IEnumerable<string> headersArray)
    {
        var headers = new List<Header>();

        foreach (string headerItem in headersArray)
        {
            if (!string.IsNullOrEmpty(headerItem.Trim()))
            {
                string[] headerValue = headerItem.Split(':');

                if (!string.IsNullOrEmpty(headerValue[0].Trim()))
                {
                    // Only the first colon splits; the rest is rejoined so values keep their
                    // colons, e.g. 'Host: a:8080' gives name 'Host' and value 'a:8080', and a line
                    // with no colon gives an empty value.
                    string headerValueTotal = string.Join(":", headerValue.Skip(1).ToArray());

                    headers.Add(new Header
                    {
                        Id = Guid.NewGuid().ToString(),
                        Name = headerValue[0].Trim(),
                        Value = string.IsNullOrEmpty(headerValueTotal) ? string.Empty : headerValueTotal.Trim()
                    });
                }
            }
        }

        return headers;
    }

    public static WebProxy CreateWebProxy(Proxy proxyData)
    {
        var webProxy = new WebProxy(proxyData.ProxyAddress, proxyData.BypassProxyForLocal);

        if (!string.IsNullOrEmpty(proxyData.AuthenticationScheme))
        {
            // Credentials are considered only when the scheme matches a known entry ignoring case;
            // an empty or unknown scheme leaves the proxy without credentials.
            if (GlobalValues.AuthenticationCredentials.Select(x => x.Name)
                .Contains(proxyData.AuthenticationScheme,
                    StringComparer.InvariantCultureIgnoreCase))
            {
                if (GlobalValues.AuthenticationCredentials.First(x => string 
                          .Compare(x.Name, proxyData.AuthenticationScheme,
                              StringComparison.OrdinalIgnoreCase) == 0).RequiresCredentials)
                {
                    // The stored password is encrypted and is decrypted just before the credential
                    // is built.
                    var password = EncryptionUtils.Decrypt(proxyData.Password);

                    // Domain must be non-null because it is trimmed; a blank domain uses the
                    // two-argument NetworkCredential.
                    webProxy.Credentials = string.IsNullOrEmpty(proxyData.Domain.Trim()) ? new NetworkCredential(proxyData.UserName, password) 
                                                                                    : new NetworkCredential(proxyData.UserName, 
                                                                                        password, proxyData.Domain);
                }
                else
                {
                    // Schemes that need no explicit credentials send the default credentials of
                    // the current user.
                    webProxy.UseDefaultCredentials = true;
                }
            }
        }

        return webProxy;
    }
}
