/*
 * Holds the application's user preferences as one serializable object made of plain
 * auto-properties: folders, recent-item lists, basic request defaults, export, cURL, proxy, viewer
 * and Swagger options. Each property carries a VersionAttribute whose VersionIntroduced and
 * DefaultValue are only metadata. Nothing in this class reads them or assigns a value, so a newly
 * constructed instance holds the language defaults (null strings and lists, false, zero) until
 * other code applies them. The XmlArrayItem attributes rename list entries when the object is
 * written with XmlSerializer. Members appear in non-decreasing order of VersionIntroduced, so the
 * newest ones sit at the end.
 */
using System;
using System.Collections.Generic;

using HttpMaster.Global;

namespace HttpMaster.Data
{
  /// <summary>
  /// This class holds all the settings that are applied to HttpMaster.
  /// 
  /// To support the version difference on members, there is a VersionAttribute
  /// on all members. This indicates the introduction of a member of the 
  /// Settings class, and it can also set the default value of that member.
  /// </summary>
  [Serializable()]
  public class Settings
  {
    /// <summary>
    /// The default of 71 equals the largest VersionIntroduced in the class, carried by
    /// BypassProxyForLocal, ShowValidationDesigner and UrlEncodeText. It therefore marks the newest
    /// member set this class describes.
    /// </summary>
    [Version(VersionIntroduced = 10, DefaultValue = 71)]
    public int Version { get; set; }
    [Version(VersionIntroduced = 10, DefaultValue = "")]
    public string OpenFolder { get; set; }
    [Version(VersionIntroduced = 10, DefaultValue = "")]
    public string SaveFolder { get; set; }
    /// <summary>
    /// XmlArrayItem names each serialized entry RecentProject instead of XmlSerializer's default
    /// string element. No DefaultValue is given, so the attribute's DefaultValue stays null, the
    /// same as the property's own initial value.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItem("RecentProject")]
    [Version(VersionIntroduced = 10)]
    public List<string> RecentProjects { get; set; }
    [Version(VersionIntroduced = 10, DefaultValue = "utf-8")]
    public string DefaultEncoding { get; set; }
    [Version(VersionIntroduced = 10, DefaultValue = false)]
    public bool LogUnhandledError { get; set; }
    /// <summary>
    /// The saved form data list has no DefaultValue, so it starts as null rather than as an empty
    /// list.
    /// </summary>
    [Version(VersionIntroduced = 10)]
    public List<FormData> Forms { get; set; }
    [Version(VersionIntroduced = 10, DefaultValue = true)]
    public bool EditWarning { get; set; }
    [Version(VersionIntroduced = 10, DefaultValue = true)]
    public bool ExecuteImmediately { get; set; }
    /// <summary>
    /// The sort column key and sort order are kept as free strings, with defaults "name" and "asc"
    /// rather than enum values. Any value read back is therefore not checked against a fixed set
    /// here.
    /// </summary>
    [Version(VersionIntroduced = 10, DefaultValue = "name")]
    public string SortColumnKey { get; set; }
    [Version(VersionIntroduced = 10, DefaultValue = "asc")]
    public string SortColumnOrder { get; set; }
    [Version(VersionIntroduced = 10, DefaultValue = "")]
    public string BasicRequestUrl { get; set; }
    [Version(VersionIntroduced = 10, DefaultValue = "")]
    public string BasicRequestMethod { get; set; }
    [Version(VersionIntroduced = 10, DefaultValue = "")]
    public string BasicRequestContentType { get; set; }
    [Version(VersionIntroduced = 10, DefaultValue = "")]
    public string BasicRequestBody { get; set; }
    [Version(VersionIntroduced = 12, DefaultValue = false)]
    public bool OpenLastProject { get; set; }
    [Version(VersionIntroduced = 20, DefaultValue = "")]
    public string SaveBodyFolder { get; set; }
    [System.Xml.Serialization.XmlArrayItem("RecentSearch")]
    [Version(VersionIntroduced = 20)]
    public List<string> RecentSearches { get; set; }
    [Version(VersionIntroduced = 22, DefaultValue = "")]
    public string BodyFileFolder { get; set; }
    [Version(VersionIntroduced = 22, DefaultValue = "")]
    public string RequestBuildFolder { get; set; }
    [Version(VersionIntroduced = 22, DefaultValue = "")]
    public string BasicRequestHeaders { get; set; }
    /// <summary>
    /// This is nullable, so the explicit null default differs from the zero a plain byte would
    /// start with. Setting DefaultValue = null is the same as omitting it, because the attribute's
    /// object property already starts as null.
    /// </summary>
    [Version(VersionIntroduced = 22, DefaultValue = null)]
    public byte? BasicRequestBodySource { get; set; }
    [Version(VersionIntroduced = 22, DefaultValue = true)]
    public bool CheckUpdatesAtStartup { get; set; }
    [Version(VersionIntroduced = 23, DefaultValue = true)]
    public bool WordWrapExecutionData { get; set; }
    [Version(VersionIntroduced = 23, DefaultValue = "")]
    public string ProxyAddress { get; set; }
    [Version(VersionIntroduced = 23, DefaultValue = "")]
    public string ProxyAuthenticationScheme { get; set; }
    [Version(VersionIntroduced = 23, DefaultValue = "")]
    public string ProxyUserName { get; set; }
    [Version(VersionIntroduced = 23, DefaultValue = "")]
    public string ProxyPassword { get; set; }
    [Version(VersionIntroduced = 23, DefaultValue = "")]
    public string ProxyDomain { get; set; }
    /// <summary>
    /// The protocol version is a string with the default "1.1", not a numeric or Version type.
    /// </summary>
    [Version(VersionIntroduced = 23, DefaultValue = "1.1")]
    public string BasicRequestProtocol { get; set; }
    [Version(VersionIntroduced = 23, DefaultValue = "utf-8")]
    public string BasicRequestEncoding { get; set; }
    [Version(VersionIntroduced = 24, DefaultValue = true)]
    public bool ExportGeneral { get; set; }
    [Version(VersionIntroduced = 24, DefaultValue = true)]
    public bool ExportHeaders { get; set; }
    [Version(VersionIntroduced = 24, DefaultValue = true)]
    public bool ExportCookies { get; set; }
    [Version(VersionIntroduced = 24, DefaultValue = false)]
    public bool ExportRequestBody { get; set; }
    [Version(VersionIntroduced = 24, DefaultValue = false)]
    public bool ExportResponseBody { get; set; }
    [Version(VersionIntroduced = 24, DefaultValue = false)]
    public bool ExportValidations { get; set; }
    [Version(VersionIntroduced = 24, DefaultValue = "")]
    public string ExportFolder { get; set; }
    [Version(VersionIntroduced = 24, DefaultValue = "Segoe UI")]
    public string ExportFont { get; set; }
    [Version(VersionIntroduced = 25, DefaultValue = false)]
    public bool CloseTabOnDoubleClick { get; set; }
    [Version(VersionIntroduced = 25, DefaultValue = true)]
    public bool ShowWelcomeForm { get; set; }
    [Version(VersionIntroduced = 26, DefaultValue = 1)]
    public int ExecutionOrderType { get; set; }
    [Version(VersionIntroduced = 27, DefaultValue = "")]
    public string ExecutionFolder { get; set; }
    [Version(VersionIntroduced = 30, DefaultValue = "")]
    public string ExecutionOpenFolder { get; set; }
    [Version(VersionIntroduced = 30, DefaultValue = "")]
    public string ExecutionSaveFolder { get; set; }
    /// <summary>
    /// Entries serialize as RecentExecutionFile elements. Like the other lists without a
    /// DefaultValue, the list itself starts as null.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItem("RecentExecutionFile")]
    [Version(VersionIntroduced = 31)]
    public List<string> RecentExecutionFiles { get; set; }
    /// <summary>
    /// The explicit null default matches what the list members without a DefaultValue get, so
    /// column widths are absent until something stores them.
    /// </summary>
    [Version(VersionIntroduced = 32, DefaultValue = null)]
    public List<int> MainListColumnWidths { get; set; }
    [Version(VersionIntroduced = 32, DefaultValue = false)]
    public bool OldProjectWarning { get; set; }
    [Version(VersionIntroduced = 32, DefaultValue = "")]
    public string CommandLineWizardProjectFolder { get; set; }
    [Version(VersionIntroduced = 32, DefaultValue = "")]
    public string CommandLineWizardOutputFolder { get; set; }
    [Version(VersionIntroduced = 33, DefaultValue = false)]
    public bool BasicRequestUploadAsBase64 { get; set; }
    /// <summary>
    /// An enum constant is allowed as an attribute argument, so the default is boxed as a
    /// WelcomeActionEnum value and keeps the property's exact type.
    /// </summary>
    [Version(VersionIntroduced = 35, DefaultValue = GlobalValues.WelcomeActionEnum.CreateNewProject)]
    public GlobalValues.WelcomeActionEnum WelcomeFormAction { get; set; }
    [Version(VersionIntroduced = 35, DefaultValue = "")]
    public string FileParameterFolder { get; set; }
    /// <summary>
    /// The property is Single, but the literal 12 is an int, so DefaultValue holds a boxed Int32.
    /// Code that assigns it through PropertyInfo.SetValue has to convert it to Single first,
    /// because SetValue does not widen boxed values.
    /// </summary>
    [Version(VersionIntroduced = 35, DefaultValue = 12)]
    public Single DataFontSize { get; set; }
    [Version(VersionIntroduced = 35, DefaultValue = "Consolas")]
    public string DataFontType { get; set; }
    [Version(VersionIntroduced = 36, DefaultValue = true)]
    public bool ReorderTabs { get; set; }
    [Version(VersionIntroduced = 36, DefaultValue = "")]
    public string ExecutionResultExportFolder { get; set; }
    [Version(VersionIntroduced = 36, DefaultValue = GlobalValues.PrettyViewEnum.PlainText)]
    public GlobalValues.PrettyViewEnum DefaultViewer { get; set; }
    [Version(VersionIntroduced = 37, DefaultValue = true)]
    public bool ViewerLineNumbers { get; set; }
    [Version(VersionIntroduced = 37, DefaultValue = true)]
    public bool ViewerCodeFolding { get; set; }
    [Version(VersionIntroduced = 39, DefaultValue = "")]
    public string SwaggerFolder { get; set; }
    /// <summary>
    /// This list has no XmlArrayItem attribute, so XmlSerializer writes its entries under the
    /// default string element name. In contrast, RecentProjects and RecentSearches use named entry
    /// elements.
    /// </summary>
    [Version(VersionIntroduced = 39)]
    public List<string> SwaggerLocation { get; set; }
    [Version(VersionIntroduced = 39, DefaultValue = false)]
    public bool SearchMatchWholeWord { get; set; }
    [Version(VersionIntroduced = 39, DefaultValue = false)]
    public bool SearchMatchCase { get; set; }
    [Version(VersionIntroduced = 39, DefaultValue = false)]
    public bool SearchWrapAround { get; set; }
    /// <summary>
    /// The property is int, so the int literal 0 already boxes to the matching type and needs no
    /// cast.
    /// </summary>
    [Version(VersionIntroduced = 39, DefaultValue = 0)]
    public int BasicRequestBodyViewer { get; set; }
    [Version(VersionIntroduced = 40, DefaultValue = true)]
    public bool BasicRequestAllowRedirect { get; set; }
    [Version(VersionIntroduced = 40, DefaultValue = true)]
    public bool BasicRequestKeepAlive { get; set; }
    [Version(VersionIntroduced = 40, DefaultValue = true)]
    public bool BasicRequestAutomaticDecompression { get; set; }
    [Version(VersionIntroduced = 40, DefaultValue = 30)]
    public int BasicRequestTimeout { get; set; }
    [Version(VersionIntroduced = 41, DefaultValue = "")]
    public string ItemPrePostActionFolder { get; set; }
    [Version(VersionIntroduced = 42, DefaultValue = true)]
    public bool ExportAddReportTitle { get; set; }
    [Version(VersionIntroduced = 42, DefaultValue = "HttpMaster Execution Data")]
    public string ExportReportTitle { get; set; }
    [Version(VersionIntroduced = 42, DefaultValue = true)]
    public bool ExportAddPageFooter { get; set; }
    [Version(VersionIntroduced = 42, DefaultValue = false)]
    public bool ExportAddRequestItemBookmarks { get; set; }
    [Version(VersionIntroduced = 42, DefaultValue = false)]
    public bool ExportAddRequestItemExecutionBookmarks { get; set; }
    [Version(VersionIntroduced = 44, DefaultValue = true)]
    public bool ViewerIndentationGuides { get; set; }
    [Version(VersionIntroduced = 46, DefaultValue = false)]
    public bool CloseTabOnMiddleClick { get; set; }
    [Version(VersionIntroduced = 46, DefaultValue = "")]
    public string DefaultRequestContentType { get; set; }
    [Version(VersionIntroduced = 50, DefaultValue = false)]
    public bool PlayExecutionStop { get; set; }
    /// <summary>
    /// The pretty-format styles start as null. No default style list is attached to the attribute.
    /// </summary>
    [Version(VersionIntroduced = 50)]
    public List<PrettyFormatStyle> PrettyFormatStyles { get; set; }
    [Version(VersionIntroduced = 52, DefaultValue = false)]
    public bool EmbedExportFont { get; set; }
    [Version(VersionIntroduced = 52, DefaultValue = false)]
    public bool CompactNewProject { get; set; }
    [Version(VersionIntroduced = 54, DefaultValue = true)]
    public bool EnsureExecutingItemVisible { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = 30)]
    public int DefaultTimeout { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = false)]
    public bool ProxyEnabled { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = true)]
    public bool CurlAppendExtension { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = false)]
    public bool CurlConnectionHeader { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = false)]
    public bool CurlAlwaysIncludeMethod { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = false)]
    public bool CurlAddTimeout { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = false)]
    public bool CurlIgnoreCertificateErrors { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = false)]
    public bool CurlMakeVerbose { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = false)]
    public bool CurlEscapeDoubleQuotes { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = true)]
    public bool CurlEscapeEncloseCharacter { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = false)]
    public bool CurlIncludeItemName { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = false)]
    public bool CurlEmptyLineBetweenItems { get; set; }
    /// <summary>
    /// After C# escaping, the enclose character default is a single double-quote character.
    /// </summary>
    [Version(VersionIntroduced = 55, DefaultValue = "\"")]
    public string CurlEncloseCharacter { get; set; }
    /// <summary>
    /// After C# escaping, the escape character default is a single backslash character.
    /// </summary>
    [Version(VersionIntroduced = 55, DefaultValue = "\\")]
    public string CurlEscapeCharacter { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = false)]
    public bool CurlAddConnectionTimeout { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = false)]
    public bool CurlExcludeRedirect { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = false)]
    public bool CurlExcludeCompression { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = false)]
    public bool CurlUseCompressedFlag { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = false)]
    public bool CurlMakeSilent { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = false)]
    public bool CurlEncloseUrl { get; set; }
    [Version(VersionIntroduced = 55)]
    public List<string> RequestBuildLocations { get; set; }
    /// <summary>
    /// The (byte) cast makes DefaultValue a boxed Byte that matches the property type. Without it
    /// the literal would box as Int32, as happens for DataFontSize.
    /// </summary>
    [Version(VersionIntroduced = 55, DefaultValue = (byte)0)]
    public byte SwaggerNameData { get; set; }
    [Version(VersionIntroduced = 55, DefaultValue = (byte)0)]
    public byte SwaggerDescriptionData { get; set; }
    [Version(VersionIntroduced = 56, DefaultValue = false)]
    public bool OpenManageExecutionGroupsWindow { get; set; }
    [Version(VersionIntroduced = 57, DefaultValue = false)]
    public bool DefaultViewerUnrecognizedOnly { get; set; }
    [Version(VersionIntroduced = 57, DefaultValue = "")]
    public string WebView2Folder { get; set; }
    [Version(VersionIntroduced = 57, DefaultValue = false)]
    public bool ConfirmExecution { get; set; }
    [Version(VersionIntroduced = 57, DefaultValue = false)]
    public bool SwaggerExcludeExisting { get; set; }
    [Version(VersionIntroduced = 57, DefaultValue = false)]
    public bool SwaggerSelectExisting { get; set; }
    [Version(VersionIntroduced = 57, DefaultValue = false)]
    public bool SwaggerPreventDuplicateOperationId { get; set; }
    /// <summary>
    /// Project states start as null, with no default list attached.
    /// </summary>
    [Version(VersionIntroduced = 57)]
    public List<ProjectState> ProjectStates { get; set; }
    [Version(VersionIntroduced = 57, DefaultValue = true)]
    public bool SelectLastRequestItem { get; set; }
    [Version(VersionIntroduced = 57, DefaultValue = true)]
    public bool ShowTabCloseButton { get; set; }
    /// <summary>
    /// The theme is a raw byte with a cast default of 0, so the meaning of each number is decided
    /// by the code that reads it.
    /// </summary>
    [Version(VersionIntroduced = 58, DefaultValue = (byte)0)]
    public byte Theme { get; set; }
    /// <summary>
    /// Entries serialize as RequestItemSearch elements, separate from the RecentSearch entries of
    /// RecentSearches.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItem("RequestItemSearch")]
    [Version(VersionIntroduced = 58)]
    public List<string> RequestItemSearches { get; set; }
    [Version(VersionIntroduced = 59, DefaultValue = "")]
    public string CertificateFolder { get; set; }
    /// <summary>
    /// This uses the same enum and default as DefaultViewer, but it is stored on its own, so the
    /// request side and the response side can differ.
    /// </summary>
    [Version(VersionIntroduced = 59, DefaultValue = GlobalValues.PrettyViewEnum.PlainText)]
    public GlobalValues.PrettyViewEnum DefaultRequestViewer { get; set; }
    /// <summary>
    /// The default is cast to byte for the same type match as the other byte members.
    /// </summary>
    [Version(VersionIntroduced = 59, DefaultValue = (byte)0)]
    public byte RequestItemSearchType { get; set; }
    /// <summary>
    /// The selected execution data tab is kept as a string key with the default "general".
    /// </summary>
    [Version(VersionIntroduced = 60, DefaultValue = "general")]
    public string ExecutionDataTab { get; set; }
    [Version(VersionIntroduced = 62, DefaultValue = 0)]
    public int SwaggerSortType { get; set; }
    [Version(VersionIntroduced = 62, DefaultValue = false)]
    public bool DisableCompareWindowTabSync { get; set; }
    [Version(VersionIntroduced = 70, DefaultValue = false)]
    public bool BasicRequestExactProtocolVersion { get; set; }
    [Version(VersionIntroduced = 70, DefaultValue = false)]
    public bool CurlAddProtocol { get; set; }
    [Version(VersionIntroduced = 70, DefaultValue = false)]
    public bool CurlIncludeResponseHeaders { get; set; }
    [Version(VersionIntroduced = 70, DefaultValue = true)]
    public bool CurlIncludeClientCertificate { get; set; }
    /// <summary>
    /// This is one of the three newest members. Its VersionIntroduced of 71 matches the Version
    /// default above.
    /// </summary>
    [Version(VersionIntroduced = 71, DefaultValue = false)]
    public bool BypassProxyForLocal { get; set; }
    [Version(VersionIntroduced = 71, DefaultValue = false)]
    public bool ShowValidationDesigner { get; set; }
    [Version(VersionIntroduced = 71, DefaultValue = "")]
    public string UrlEncodeText { get; set; }
  }
}
