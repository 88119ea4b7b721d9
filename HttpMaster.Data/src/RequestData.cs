/*
 * Carries the resolved values for one outgoing HTTP request: URL, method, protocol, encoding,
 * headers, authentication, body details, cookies and certificates. Headers is never null to
 * callers, while the other lists may stay null until set.
 */
namespace HttpMaster.Data
{
    public class RequestData
    {
        /// <summary>
        /// Stays null until Headers is first read. The getter's ??= then creates one list and keeps
        /// it, so later reads return the same instance.
        /// </summary>
        private List<ExecutionHeader> _headers;

        public List<ExecutionHeader> Headers => _headers ??= new();
        public string Url { get; set; }
        public string Method { get; set; }
        public string Protocol { get; set; }
        public bool SendChunked { get; set; }
        public bool ExactProtocolVersion { get; set; }
        public string Encoding { get; set; }
        /// <summary>
        /// Holds Header objects and may be null, unlike Headers, which holds ExecutionHeader
        /// objects.
        /// </summary>
        public List<Header> ItemHeaders { get; set; }

        public bool UseAuthentication { get; set; }
        public string AuthenticationCredentials { get; set; }
        public string AuthenticationUserName { get; set; }
        public string AuthenticationPassword { get; set; }
        public string AuthenticationDomain { get; set; }

        public bool AllowRedirect { get; set; }
        public bool KeepAlive { get; set; }
        public bool EncodeQueryString { get; set; }
        public bool EncodeForm { get; set; }
        public bool AutomaticDecompression { get; set; }
        public int Timeout { get; set; }
        public byte? BodySource { get; set; }
        public string DisplayBody { get; set; }
        /// <summary>
        /// Set independently of DisplayBody; nothing here keeps the two in step.
        /// </summary>
        public int BodySize { get; set; }
        public List<MultiPartItem> BodyMultiPart { get; set; }
        public bool UploadAsBase64 { get; set; }
        public string ContentType { get; set; }
        public int BodyViewer { get; set; }
        public List<Cookie> CookiesToSend { get; set; }

        // For Form requests with relative file paths - base directory for resolving paths
        public string BasePath { get; set; }

        // Per-request certificates (manually added by user for this request only)
        public List<Certificate> ItemCertificates { get; set; }
        /// <summary>
        /// A plain settable flag here, not computed as it is in ProjectItem.
        /// </summary>
        public bool RunBeforeAndAfterActions { get; set; }
    }
}
