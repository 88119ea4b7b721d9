/*
 * Bundles an HttpClient with its handler and any client certificates so that they are disposed
 * together. The constructor hooks the handler's server-certificate check so that each checked
 * certificate's details are reported through CertificateValidationTriggered, keyed by the request
 * URL.
 */
using HttpMaster.Data;
using HttpMaster.Global;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace HttpMaster.Engine
{
    public class CachedClient : IDisposable
    {
        private readonly HttpClientHandler _handler;
        private readonly List<X509Certificate2>? _certificates;
        private readonly CertificateManager _certificateManager = new();

        public event EventHandler<CertificateValidationEventArgs>? CertificateValidationTriggered;

        public HttpClient Client { get; }

        public CachedClient(HttpClient client, HttpClientHandler handler, List<X509Certificate2>? certificates)
        {
            Client = client;
            _handler = handler;
            _certificates = certificates;

            // Reporting never changes the result: the connection is accepted only when the
            // platform found no SSL policy errors.
            _handler.ServerCertificateCustomValidationCallback = (request, cert, chain, errors) =>
            {
                if (cert != null && request.RequestUri != null)
                {
                    var certData = _certificateManager.GetCertificateData(cert);
                    if (certData != null)
                    {
                        CertificateValidationTriggered?.Invoke(this, new CertificateValidationEventArgs()
                        {
                            UrlKey = UrlUtils.PrepareKeyForCertificate(request.RequestUri),
                            Certificate = certData
                        });
                    }
                }
                return errors == SslPolicyErrors.None;
            };
        }

        public void Dispose()
        {
            Client.Dispose();
            _handler.Dispose();
            if (_certificates == null)
                return;
            // These certificates are disposed here, so the caller hands ownership of the list to
            // this object.
            foreach (X509Certificate cert in _certificates)
                cert.Dispose();
        }
    }
}
