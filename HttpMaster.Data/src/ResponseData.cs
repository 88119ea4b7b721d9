/*
 * Carries what came back from one HTTP request: headers, cookies, character set, content type, raw
 * body bytes and details of the server certificate.
 */
namespace HttpMaster.Data
{
    public class ResponseData
    {
        private List<ExecutionHeader> _headers;
        /// <summary>
        /// This field and _headers stay null until their property is first read. The getter then
        /// creates and keeps a list, so callers never see null.
        /// </summary>
        private List<DisplayCookie> _displayCookies;
        public List<DisplayCookie> DisplayCookies => _displayCookies ??= new();
        public List<Cookie> ReceivedCookies { get; set; }
        public List<ExecutionHeader> Headers => _headers ??= new();
        public string CharacterSet { get; set; }
        public string ContentType { get; set; }
        public string Method { get; set; }
        public string Protocol { get; set; }
        public string Url { get; set; }
        public byte[] Body { get; set; }
        /// <summary>
        /// Set independently of Body and not derived from its length here.
        /// </summary>
        public int BodySize { get; set; }
        public bool CertificateExists { get; set; }
        public string CertificateSubject { get; set; }
        public string CertificateIssuer { get; set; }
        public int CertificateVersion { get; set; }
        /// <summary>
        /// Like CertificateExpiryDate, this holds DateTime.MinValue until it is assigned.
        /// </summary>
        public DateTime CertificateValidDate { get; set; }
        public DateTime CertificateExpiryDate { get; set; }
        public string CertificateThumbprint { get; set; }
        public string CertificateSerialNumber { get; set; }
        public string CertificateSignatureAlgorithm { get; set; }
    }
}
