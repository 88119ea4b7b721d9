/*
 * Event data pairing a URL key with the server certificate's details.
 */
using HttpMaster.Data;

namespace HttpMaster.Engine
{
    public class CertificateValidationEventArgs : EventArgs
    {
        public string UrlKey { get; set; }
        public CertificateData Certificate { get; set; }
    }
}
