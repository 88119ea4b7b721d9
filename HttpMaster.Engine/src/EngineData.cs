/*
 * Holds two process-wide static dictionaries, clients keyed by request definition and certificate
 * data keyed by string, shared by every caller.
 */
using HttpMaster.Data;
using System.Collections.Generic;

namespace HttpMaster.Engine;

public static class EngineData
{
    public static Dictionary<RequestDefinition, CachedClient> CachedClients { get; set; } = new Dictionary<RequestDefinition, CachedClient>();

    public static Dictionary<string, CertificateData> CachedHttpsCertificates { get; set; } = new Dictionary<string, CertificateData>();
}
