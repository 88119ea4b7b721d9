/*
 * Describes one request inside a project: URL, method, body, content type, headers, cookies,
 * validation, pre- and post-actions, certificates and audit fields. As in Project, each persisted
 * property carries a Version attribute with its introducing number and a declared default.
 * XmlIgnore properties hold editor state such as display copies and the new, dirty and locked
 * flags, which are never written. Several options are nullable, so an unset value stays distinct
 * from false or empty. RunBeforeAndAfterActions is derived from the two action lists, and Clone
 * returns a deep copy made by Cloner.
 */
using System.Linq;
using System.Xml.Serialization;

namespace HttpMaster.Data
{
    [Serializable]
    public class ProjectItem : ICloneable
    {
        /// <summary>
        /// Both action lists start empty but have setters, so either may be replaced or set to
        /// null. RunBeforeAndAfterActions checks for null before looking for entries.
        /// </summary>
        private List<PrePostAction> _preActions = new ();
        private List<PrePostAction> _postActions = new ();

        #region version 1.0
        //Description: General project item (request) information.
        [Version(VersionIntroduced = 10, DefaultValue = "")]
        public string Id { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = "")]
        public string Name { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = "")]
        public string Url { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = "")]
        public string RequestBody { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = "")]
        public string Method { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = "")]
        public string ContentType { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = 0)]
        public int ExecutionCount { get; set; }
        /// <summary>
        /// A free string, not an enum, so nothing in this class checks it against a fixed set of
        /// options.
        /// </summary>
        [Version(VersionIntroduced = 10, DefaultValue = "absolute")]
        public string UrlOption { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = false)]
        public bool AppendGlobalQueryString { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = 0L)]
        public long CreateDate { get; set; }
        [Version(VersionIntroduced = 10, DefaultValue = 0L)]
        public long ChangeDate { get; set; }
        #endregion

        #region Version 2.0
        [Version(VersionIntroduced = 20, DefaultValue = "")]
        public string ValidationRule { get; set; }
        /// <summary>
        /// The attribute records true as the default, but it does not set the property. A newly
        /// constructed item starts with false, because the property has no initializer.
        /// </summary>
        [Version(VersionIntroduced = 20, DefaultValue = true)]
        public bool IncludeProjectAuthentication { get; set; }
        /// <summary>
        /// Nullable with a null default, giving a third state besides true and false. The two
        /// nullable flags below instead declare false and true as defaults.
        /// </summary>
        [Version(VersionIntroduced = 20, DefaultValue = null)]
        public bool? PercentEncodeParameters { get; set; }
        [Version(VersionIntroduced = 20, DefaultValue = false)]
        public bool? IncludeReceivedCookies { get; set; }
        [Version(VersionIntroduced = 20, DefaultValue = true)]
        public bool? IncludeProjectHeaders { get; set; }
        #endregion

        #region Version 2.2
        /// <summary>
        /// Declared default is null rather than an empty list, so readers must allow for a missing
        /// list.
        /// </summary>
        [Version(VersionIntroduced = 22, DefaultValue = null)]
        public List<string> ItemHeaders { get; set; }
        [Version(VersionIntroduced = 22, DefaultValue = null)]
        public byte? BodySource { get; set; }
        #endregion

        #region Version 2.3
        [Version(VersionIntroduced = 23, DefaultValue = "")]
        public string AdditionalHeaders { get; set; }
        #endregion

        #region Version 2.6
        /// <summary>
        /// Declared default is 1, but the property has no initializer, so a newly constructed item
        /// holds 0 until it is assigned.
        /// </summary>
        [Version(VersionIntroduced = 26, DefaultValue = 1)]
        public int ExecutionOrder { get; set; }
        #endregion

        #region Version 3.0
        [Version(VersionIntroduced = 30, DefaultValue = true)]
        public bool IncludeWithCommandLine { get; set; }
        #endregion

        #region Version 3.1
        [Version(VersionIntroduced = 31, DefaultValue = false)]
        public bool IgnoreExecution { get; set; }
        [Version(VersionIntroduced = 31, DefaultValue = "")]
        public string IncludedCookies { get; set; }
        #endregion

        #region Version 3.3
        [Version(VersionIntroduced = 33, DefaultValue = false)]
        public bool UploadAsBase64 { get; set; }
        #endregion

        #region Version 3.7
        [Version(VersionIntroduced = 37, DefaultValue = "")]
        public string Description { get; set; }
        #endregion

        #region Version 3.8
        [Version(VersionIntroduced = 38, DefaultValue = 0)]
        public int ValidationExecutionBehavior { get; set; }
        #endregion

        #region Version 3.9
        [Version(VersionIntroduced = 39, DefaultValue = "")]
        public string OperationId { get; set; }
        [Version(VersionIntroduced = 39, DefaultValue = 0)]
        public int BodyViewer { get; set; }
        #endregion

        #region Version 4.0
        [Version(VersionIntroduced = 40, DefaultValue = (byte)0)]
        public byte ValidationType { get; set; }

        [Version(VersionIntroduced = 40, DefaultValue = "")]
        public string PreActionPath { get; set; }

        [Version(VersionIntroduced = 40, DefaultValue = "")]
        public string PreActionArguments { get; set; }

        [Version(VersionIntroduced = 40, DefaultValue = "")]
        public string PreActionWorkingDirectory { get; set; }

        [Version(VersionIntroduced = 40, DefaultValue = (byte)0)]
        public byte PreActionCondition { get; set; }

        [Version(VersionIntroduced = 58, DefaultValue = (byte)0)]
        public byte PreActionSupport { get; set; }

        /// <summary>
        /// List form of pre-actions, with a later VersionIntroduced than the single PreActionPath,
        /// PreActionArguments, PreActionWorkingDirectory and PreActionCondition values. Those
        /// remain separate persisted properties, and nothing in this class converts between the two
        /// forms.
        /// </summary>
        [Version(VersionIntroduced = 61)]
        public List<PrePostAction> PreActions
        {
            get => _preActions;
            set => _preActions = value;
        }

        [Version(VersionIntroduced = 40, DefaultValue = "")]
        public string PostActionPath { get; set; }

        [Version(VersionIntroduced = 40, DefaultValue = "")]
        public string PostActionArguments { get; set; }

        [Version(VersionIntroduced = 40, DefaultValue = "")]
        public string PostActionWorkingDirectory { get; set; }

        [Version(VersionIntroduced = 40, DefaultValue = (byte)0)]
        public byte PostActionCondition { get; set; }

        [Version(VersionIntroduced = 58, DefaultValue = (byte)0)]
        public byte PostActionSupport { get; set; }

        /// <summary>
        /// List form of post-actions, kept alongside the single PostActionPath,
        /// PostActionArguments, PostActionWorkingDirectory and PostActionCondition values in the
        /// same way as PreActions.
        /// </summary>
        [Version(VersionIntroduced = 61)]
        public List<PrePostAction> PostActions
        {
            get => _postActions;
            set => _postActions = value;
        }
        #endregion Version 4.0

        #region Version 4.4
        //Description: Parameter order list
        [Version(VersionIntroduced = 44, DefaultValue = (byte)0)]
        public byte ParameterOrder { get; set; }
        //Manual execution count
        [Version(VersionIntroduced = 44, DefaultValue = false)]
        public bool ManualExecutionCount { get; set; }
        #endregion
        #region Version 5.4
        [Version(VersionIntroduced = 54, DefaultValue = "")]
        public string AddedCookies { get; set; }
        #endregion

        #region Version 5.9
        [Version(VersionIntroduced = 59, DefaultValue = null)]
        public bool? IncludeProjectCertificates { get; set; }

        /// <summary>
        /// Holds strings and is null by default, whereas RequestData.ItemCertificates holds
        /// Certificate objects.
        /// </summary>
        [Version(VersionIntroduced = 59, DefaultValue = null)]
        public List<string> ItemCertificates { get; set; }

        [Version(VersionIntroduced = 59, DefaultValue = "")]
        public string CreateUser { get; set; }

        [Version(VersionIntroduced = 59, DefaultValue = "")]
        public string ChangeUser { get; set; }

        [Version(VersionIntroduced = 59, DefaultValue = "")]
        public string CreateMachine { get; set; }

        [Version(VersionIntroduced = 59, DefaultValue = "")]
        public string ChangeMachine { get; set; }
        #endregion Version 5.9

        //Validation rule list, executed validation
        [XmlIgnore]
        public string[,] ValidationRuleArray { get; set; }

        /// <summary>
        /// The display copies of the URL, body and additional headers are XmlIgnore. They start
        /// null after loading and are kept apart from the persisted Url, RequestBody and
        /// AdditionalHeaders.
        /// </summary>
        [XmlIgnore]
        public string DisplayUrl { get; set; }
        [XmlIgnore]
        public string DisplayRequestBody { get; set; }
        [XmlIgnore]
        public string DisplayAdditionalHeaders { get; set; }
        [XmlIgnore]
        public bool IsFresh { get; set; }
        //Inserted with copy paste
        [XmlIgnore]
        public bool IsNew { get; set; }
        [XmlIgnore]
        public bool IsDirty { get; set; }
        [XmlIgnore]
        public bool IsLocked { get; set; }

        /// <summary>
        /// True when either action list is non-null and has at least one entry. For example, null
        /// PreActions with one PostActions entry gives true, and two empty lists give false. It is
        /// computed on every read and never stored.
        /// </summary>
        [XmlIgnore]
        public bool RunBeforeAndAfterActions => ((PreActions is not null && PreActions.Any())
                || (PostActions is not null && PostActions.Any()));

        /// <summary>
        /// Returns object to satisfy ICloneable, so callers cast the result to ProjectItem.
        /// </summary>
        public object Clone()
        {
            var cloner = new Cloner();
            return cloner.DeepClone(this);
        }
    }
}
