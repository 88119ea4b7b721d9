/*
 * Holds one saved HTTP project: shared request settings, authorization settings, and the lists of
 * requests, headers, dynamic parameters, validations, chainings, execution groups, display groups
 * and certificates. Each persisted property carries a Version attribute that records the number it
 * was introduced in and a declared default. Properties marked XmlIgnore hold run-time state such
 * as dirty flags, file location and tokens, which the XmlSerializer skips. Setting Url or
 * QueryString also adds the value to GlobalUrlList or GlobalQueryStringList when it is new there.
 * Clone returns a deep copy made by Cloner.
 */
using System.Linq;
using System.Xml.Serialization;

namespace HttpMaster.Data
{
    /// <summary>
    /// Most collection properties are get-only over readonly fields set at construction, so callers
    /// can change their contents but cannot replace them or set them to null. ProjectItems, the two
    /// global lists and ManualParameters have setters and can be replaced, including with null.
    /// </summary>
    [Serializable]
    public class Project : ICloneable
    {
        /// <summary>
        /// Assigned only by the Url setter, so each non-blank URL stored here is also offered to
        /// GlobalUrlList.
        /// </summary>
        private string _url;
        private string _queryString;
        private readonly List<DynamicParameter> _dynamicParameters = new ();
        private readonly List<Validation> _validations = new ();
        private readonly List<Chaining> _chainings = new ();
        private readonly List<ExecutionGroup> _executionGroups = new ();
        private readonly List<Header> _headers = new ();
        private readonly List<DisplayGroup> _displayGroups = new ();
        private readonly List<Certificate> _certificates = new ();

        #region version 1.0
        //Description: General project information.
        [Version(VersionIntroduced = 10, DefaultValue = "")]
        public string Id { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = "")]
        public string Name { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = "")]
        public string Url
        {
            get => _url;
            // Stores the value first, then adds it to GlobalUrlList only when it is not null or
            // whitespace, the list exists, and the list has no equal entry under a current-culture
            // comparison, which is case-sensitive. For example, assigning the same URL twice adds
            // it once, assigning "  " adds nothing, and replacing a URL leaves the old one in the
            // list.
            set
            {
                _url = value;
                if (!string.IsNullOrWhiteSpace(_url) && GlobalUrlList is not null && !GlobalUrlList.Contains(_url, StringComparer.CurrentCulture))
                {
                    GlobalUrlList.Add(_url);
                }
            }
        }
        [Version(VersionIntroduced = 10, DefaultValue = "")]
        public string QueryString
        {
            get => _queryString;
            // Follows the same rule as Url, against GlobalQueryStringList. Nothing here removes
            // entries, so the list only grows as query strings change.
            set
            {
                _queryString = value;
                if (!string.IsNullOrWhiteSpace(_queryString) && GlobalQueryStringList is not null && !GlobalQueryStringList.Contains(_queryString, StringComparer.CurrentCulture))
                {
                    GlobalQueryStringList.Add(_queryString);
                }
            }
        }
        [Version(VersionIntroduced = 10, DefaultValue = "")]
        public string HttpProtocol { get; set; }
        [Version(VersionIntroduced = 10)]
        public int Timeout { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = "")]
        public string ProjectFileEncoding { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = "")]
        public string Description { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = "")]
        public string RequestEncoding { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = true)]
        public bool AutomaticDecompression { get; set; }
        [Version(VersionIntroduced = 10)]
        public List<DynamicParameter> DynamicParameters => _dynamicParameters;
        [Version(VersionIntroduced = 10)]
        public List<Header> Headers => _headers;
        [Version(VersionIntroduced = 10, DefaultValue = false)]
        public bool UseAuthentication { get; set; }
        /// <summary>
        /// Declared default is null, and nothing in this class ties it to UseAuthentication, so the
        /// flag can be true while this is null.
        /// </summary>
        [Version(VersionIntroduced = 10, DefaultValue = null)]
        public Authentication AuthenticationData { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = true)]
        public bool AllowRedirect { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = true)]
        public bool KeepAlive { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = true)]
        public bool EncodeUrl { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = true)]
        public bool EncodeForm { get; set; }
        /// <summary>
        /// Backing list for ProjectItems. NonSerialized affects field-based run-time serialization,
        /// while XmlSerializer works through the public ProjectItems property.
        /// </summary>
        [NonSerialized]
        private List<ProjectItem> _projectItems = new ();

        #endregion

        #region version 1.0.2
        [Version(VersionIntroduced = 10)]
        public List<ProjectItem> ProjectItems
        {
            get => _projectItems;
            // Swaps in a whole new list, so references to the previous list held elsewhere no
            // longer track this project's requests.
            set => _projectItems = value;
        }
        [Version(VersionIntroduced = 10, DefaultValue = null)]
        public long CreateDate { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = null)]
        public long ChangeDate { get; set; }
        #endregion

        #region version 2.8
        [Version(VersionIntroduced = 10, DefaultValue = 71)]
        public int Version { get; set; }
        #endregion

        #region Version 2.0
        [Version(VersionIntroduced = 20, DefaultValue = true)]
        public bool MonitorData { get; set; }
        [Version(VersionIntroduced = 20)]
        public List<Validation> Validations => _validations;
        #endregion

        #region Version 2.6
        [Version(VersionIntroduced = 25, DefaultValue = 0.00)]
        public double ExecutionDelay { get; set; }
        #endregion

        #region Version 2.7
        [Version(VersionIntroduced = 26, DefaultValue = 0.00)]
        public double FirstExecutionDelay { get; set; }
        #endregion

        #region Version 3.0
        [Version(VersionIntroduced = 30)]
        public List<Chaining> Chainings => _chainings;
        #endregion

        #region Version 3.4
        [Version(VersionIntroduced = 34)]
        public List<ExecutionGroup> ExecutionGroups => _executionGroups;
        #endregion

        #region Version 3.6
        [Version(VersionIntroduced = 36)]
        public List<string> GlobalUrlList
        {
            get => _globalUrlList;
            set => _globalUrlList = value;
        }
        /// <summary>
        /// Pool filled by the QueryString setter, with the same replacement and null behaviour as
        /// GlobalUrlList.
        /// </summary>
        [Version(VersionIntroduced = 36)]
        public List<string> GlobalQueryStringList
        {
            get => _globalQueryStringList;
            set => _globalQueryStringList = value;
        }
        #endregion

        #region Version 4.0
        /// <summary>
        /// These authorization settings are persisted. AuthorizationCode, AccessToken and
        /// RefreshToken further down are XmlIgnore and exist only in memory.
        /// </summary>
        [Version(VersionIntroduced = 40, DefaultValue = false)]
        public bool AuthorizationDataEnabled { get; set; }

        [Version(VersionIntroduced = 40, DefaultValue = "")]
        public string AuthorizationUrl { get; set; }

        [Version(VersionIntroduced = 40, DefaultValue = "")]
        public string AuthorizationRedirectUrl { get; set; }

        [Version(VersionIntroduced = 40, DefaultValue = "")]
        public string AuthorizationClientId { get; set; }

        [Version(VersionIntroduced = 40, DefaultValue = "")]
        public string AuthorizationClientSecret { get; set; }

        [Version(VersionIntroduced = 40, DefaultValue = "")]
        public string AuthorizationExchangeUrl { get; set; }

        [Version(VersionIntroduced = 40, DefaultValue = false)]
        public bool AuthorizationPrompt { get; set; }
        #endregion

        #region Version 4.7
        [Version(VersionIntroduced = 47, DefaultValue = false)]
        public bool SaveCompact { get; set; }
        #endregion

        #region Version 5.6
        [Version(VersionIntroduced = 56)]
        public List<DisplayGroup> DisplayGroups => _displayGroups;
        #endregion

        #region Version 5.8
        [Version(VersionIntroduced = 58, DefaultValue = "")]
        public string SwaggerSource { get; set; }
        #endregion

        #region Version 5.9
        [Version(VersionIntroduced = 59)]
        public List<Certificate> Certificates => _certificates;

        [Version(VersionIntroduced = 59, DefaultValue = "")]
        public string CreateUser { get; set; }

        [Version(VersionIntroduced = 59, DefaultValue = "")]
        public string ChangeUser { get; set; }

        [Version(VersionIntroduced = 59, DefaultValue = "")]
        public string CreateMachine { get; set; }

        [Version(VersionIntroduced = 59, DefaultValue = "")]
        public string ChangeMachine { get; set; }

        [Version(VersionIntroduced = 59, DefaultValue = false)]
        public bool AuthorizationValidateState { get; set; }
        #endregion

        #region Version 7.0
        [Version(VersionIntroduced = 70, DefaultValue = false)]
        public bool ExactHttpProtocolVersion { get; set; }

        [Version(VersionIntroduced = 70, DefaultValue = false)]
        public bool AuthorizationUsePkce { get; set; }

        [Version(VersionIntroduced = 70, DefaultValue = "")]
        public string AuthorizationScope { get; set; }

        [Version(VersionIntroduced = 70, DefaultValue = 0)]
        public int AuthorizationClientAuthenticationMethod { get; set; }
        #endregion

        /// <summary>
        /// This flag and every property after it is XmlIgnore, so a project read back from XML has
        /// them at their initial values: false, null or 0. ManualParameters is the exception and
        /// starts as an empty list.
        /// </summary>
        [XmlIgnore]
        public bool IsDirty { get; set; }
        [XmlIgnore]
        public bool IsNew { get; set; }
        [XmlIgnore]
        public string FileLocation { get; set; }
        [XmlIgnore]
        public ExecutionAuthentication ExecutionAuthenticationData { get; set; }
        [XmlIgnore]
        public ExecutionOauth ExecutionOauthData { get; set; }
        [XmlIgnore]
        public string AuthorizationCode { get; set; }
        [XmlIgnore]
        public string AccessToken { get; set; }
        [XmlIgnore]
        public string RefreshToken { get; set; }
        [XmlIgnore]
        public bool NewVersionMemoryOnly { get; set; }
        [XmlIgnore]
        public int DeletedItemsCount { get; set; }
        /// <summary>
        /// Starts as an empty list but has a setter, so it may be replaced or set to null. Being
        /// XmlIgnore, it is never persisted.
        /// </summary>
        private List<ManualParameter> _manualParameters = new ();
        [XmlIgnore]
        public List<ManualParameter> ManualParameters
        {
            get => _manualParameters;
            set => _manualParameters = value;
        }

        /// <summary>
        /// Returns object to satisfy ICloneable, so callers cast the result to Project. The copy is
        /// whatever Cloner.DeepClone produces for this instance.
        /// </summary>
        public object Clone()
        {
            var cloner = new Cloner();
            return cloner.DeepClone(this);
        }
        /// <summary>
        /// Field initializers run before any constructor, whatever their position in the class, so
        /// both global lists exist before the Url or QueryString setter can first run.
        /// </summary>
        private List<string> _globalUrlList = new ();
        private List<string> _globalQueryStringList = new ();

    }
}
