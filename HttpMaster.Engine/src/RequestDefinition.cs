/*
 * Holds one request's proxy, client certificate, redirect, decompression and authentication
 * options as an immutable positional record.
 */
namespace HttpMaster.Engine;

public record RequestDefinition(string Proxy, string ClientCertificate, bool AllowAutoRedirect, bool AutomaticDecompression, string Authentication);
