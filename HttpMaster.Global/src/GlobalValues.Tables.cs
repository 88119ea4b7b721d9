/*
 * Builds the fixed lookup tables the program reads its options from, as static readonly fields
 * filled once when GlobalValues is first used. Most tables pair a stored id with a display name,
 * and the names are read from FormStrings at that moment, so the fields keep whatever texts were
 * current then. Fields in this file are set in text order, which matters where one table is built
 * from another: PrettyViewers filters PrettyResponseViewers, and HttpStatusCodes is filled by
 * CreateHttpStatusCodes. Only the references are readonly; the lists stay mutable, and
 * UrlEncodeTypes alone hands out a new list on each get.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using HttpMaster.Texts;

namespace HttpMaster.Global
{
    /// <summary>
    /// The option tables. Their ids are the values the engine switches on and the project files
    /// store; their names are the texts the windows show.
    /// </summary>
    public static partial class GlobalValues
    {
        #region console runner
        /// <summary>
        /// The console runner's parameters in the order it checks them (the first error stops the
        /// run), which is the order its help lists them in; the value tells whether the parameter
        /// is mandatory (the runner always needs the project and the execution file).
        /// </summary>
        public static readonly List<KeyValuePair<string, bool>> ProjectExecutionCommandParameters = new List<KeyValuePair<string, bool>>
        {
            new KeyValuePair<string, bool>("execute", true),
            new KeyValuePair<string, bool>("group", false),
            new KeyValuePair<string, bool>("output", true),
            new KeyValuePair<string, bool>("plain", false),
            new KeyValuePair<string, bool>("overwrite_output", false),
            new KeyValuePair<string, bool>("username", false),
            new KeyValuePair<string, bool>("password", false),
            new KeyValuePair<string, bool>("domain", false),
            new KeyValuePair<string, bool>("proxy", false),
            new KeyValuePair<string, bool>("proxy_username", false),
            new KeyValuePair<string, bool>("proxy_password", false),
            new KeyValuePair<string, bool>("proxy_domain", false),
            new KeyValuePair<string, bool>("encrypted_passwords", false),
            new KeyValuePair<string, bool>("logging", false),
            new KeyValuePair<string, bool>("result_file", false),
            new KeyValuePair<string, bool>("result_format", false),
            new KeyValuePair<string, bool>("overwrite_result", false),
            new KeyValuePair<string, bool>("report_file", false),
            new KeyValuePair<string, bool>("report_form", false),
            new KeyValuePair<string, bool>("report_title", false),
            new KeyValuePair<string, bool>("overwrite_report", false),
            new KeyValuePair<string, bool>("add_page_footer", false),
            new KeyValuePair<string, bool>("add_item_bookmarks", false),
            new KeyValuePair<string, bool>("add_execution_bookmarks", false)
        };

        /// <summary>
        /// Maps the result_format value to an export type. The dictionary uses the default
        /// case-sensitive string comparer, so "json" is found but "JSON" is not unless the input is
        /// lowercased first. Any other key, such as "csv", has no entry at all.
        /// </summary>
        public static readonly Dictionary<string, ExecutionResultExportTypeEnum> ResultFormats = new Dictionary<string, ExecutionResultExportTypeEnum>
        {
            { "json", ExecutionResultExportTypeEnum.JSON },
            { "xml", ExecutionResultExportTypeEnum.XML }
        };

        // "basic" leaves cookies and bodies out of the report, "complete" has them all.
        public static readonly List<string> ReportForms = new List<string> { "basic", "complete" };
        #endregion

        #region project data
        /// <summary>
        /// GET is the only entry with Default set. GET, HEAD and TRACE are the three with AllowBody
        /// false, and every other method, DELETE and OPTIONS included, allows a body. The names are
        /// uppercase, so an exact string match against them needs uppercase input.
        /// </summary>
        public static readonly List<HttpMethod> HttpMethods = new List<HttpMethod>
        {
            new HttpMethod { Name = "GET", AllowBody = false, Default = true },
            new HttpMethod { Name = "POST", AllowBody = true },
            new HttpMethod { Name = "PUT", AllowBody = true },
            new HttpMethod { Name = "PATCH", AllowBody = true },
            new HttpMethod { Name = "DELETE", AllowBody = true },
            new HttpMethod { Name = "HEAD", AllowBody = false },
            new HttpMethod { Name = "OPTIONS", AllowBody = true },
            new HttpMethod { Name = "TRACE", AllowBody = false }
        };

        /// <summary>
        /// Protocol versions are told apart only by their Name text, such as "2.0", and no other
        /// field is set. 1.1 is the single entry with Default set.
        /// </summary>
        public static readonly List<HttpProtocol> HttpProtocols = new List<HttpProtocol>
        {
            new HttpProtocol { Name = "1.0" },
            new HttpProtocol { Name = "1.1", Default = true },
            new HttpProtocol { Name = "2.0" },
            new HttpProtocol { Name = "3.0" }
        };

        /// <summary>
        /// Only these two schemes count as valid. The entries are lowercase, and List.Contains
        /// compares strings case-sensitively, so "HTTPS" is not found unless the scheme is
        /// lowercased first.
        /// </summary>
        public static readonly List<string> ValidUrlSchemes = new List<string> { "http", "https" };

        /// <summary>
        /// The ids match ProjectItemUrlOptions entry for entry and in the same order, so an index
        /// into one picks the same option in the other. "none" is the entry shown with the global
        /// URL text. Only the Id suits storing, because the Name is a FormStrings text.
        /// </summary>
        public static readonly List<UrlType> UrlTypes = new List<UrlType>
        {
            new UrlType { Id = "absolute", Name = FormStrings.urlOptionAbsolute },
            new UrlType { Id = "relative", Name = FormStrings.urlOptionRelative },
            new UrlType { Id = "none", Name = FormStrings.urlOptionGlobal }
        };

        // The windows' radio buttons follow this order: absolute, relative, global only.
        public static readonly string[] ProjectItemUrlOptions = { "absolute", "relative", "none" };

        /// <summary>
        /// These entries have no Id, so they are told apart by Name or by position. Default is the
        /// one with RequiresCredentials false, and Network the one with it true.
        /// </summary>
        public static readonly List<AuthenticationCredentials> AuthenticationCredentials = new List<AuthenticationCredentials>
        {
            new AuthenticationCredentials { Name = "Default", RequiresCredentials = false },
            new AuthenticationCredentials { Name = "Network", RequiresCredentials = true }
        };

        /// <summary>
        /// Ids are standard encoding names, with utf-8 first. In .NET naming, utf-16 and utf-32
        /// without a suffix are the little-endian forms, and the BE entries are the big-endian
        /// ones. Each Name is a FormStrings text, so only the Id should be stored or compared.
        /// </summary>
        public static readonly List<CharacterEncoding> SupportedEncodings = new List<CharacterEncoding>
        {
            new CharacterEncoding { Id = "utf-8", Name = FormStrings.encUtf8 },
            new CharacterEncoding { Id = "utf-16", Name = FormStrings.encUtf16 },
            new CharacterEncoding { Id = "utf-16BE", Name = FormStrings.encUtf16Be },
            new CharacterEncoding { Id = "utf-32", Name = FormStrings.encUtf32 },
            new CharacterEncoding { Id = "utf-32BE", Name = FormStrings.encUtf32Be },
            new CharacterEncoding { Id = "us-ascii", Name = FormStrings.encUsAscii },
            new CharacterEncoding { Id = "iso-8859-1", Name = FormStrings.encIsoWesternEuropean },
            new CharacterEncoding { Id = "iso-8859-2", Name = FormStrings.encIsoCentralEuropean },
            new CharacterEncoding { Id = "iso-8859-3", Name = FormStrings.encIsoLatin3 },
            new CharacterEncoding { Id = "iso-8859-4", Name = FormStrings.encIsoBaltic },
            new CharacterEncoding { Id = "iso-8859-5", Name = FormStrings.encIsoCyrillic },
            new CharacterEncoding { Id = "iso-8859-6", Name = FormStrings.encIsoArabic },
            new CharacterEncoding { Id = "iso-8859-7", Name = FormStrings.encIsoGreek },
            new CharacterEncoding { Id = "iso-8859-8", Name = FormStrings.encIsoHebrew },
            new CharacterEncoding { Id = "iso-8859-9", Name = FormStrings.encIsoTurkish },
            new CharacterEncoding { Id = "iso-8859-13", Name = FormStrings.encIsoEstonian },
            new CharacterEncoding { Id = "iso-8859-15", Name = FormStrings.encIsoLatin9 },
            new CharacterEncoding { Id = "iso-2022-jp", Name = FormStrings.encIsoJapanese },
            new CharacterEncoding { Id = "iso-2022-kr", Name = FormStrings.encIsoKorean },
            new CharacterEncoding { Id = "shift_jis", Name = FormStrings.encShiftJis },
            new CharacterEncoding { Id = "gb2312", Name = FormStrings.encGb2312 },
            new CharacterEncoding { Id = "windows-1250", Name = FormStrings.encWin1250 },
            new CharacterEncoding { Id = "windows-1251", Name = FormStrings.encWin1251 },
            new CharacterEncoding { Id = "windows-1252", Name = FormStrings.encWin1252 },
            new CharacterEncoding { Id = "windows-1253", Name = FormStrings.encWin1253 },
            new CharacterEncoding { Id = "windows-1254", Name = FormStrings.encWin1254 },
            new CharacterEncoding { Id = "windows-1255", Name = FormStrings.encWin1255 },
            new CharacterEncoding { Id = "windows-1256", Name = FormStrings.encWin1256 },
            new CharacterEncoding { Id = "windows-1257", Name = FormStrings.encWin1257 },
            new CharacterEncoding { Id = "windows-1258", Name = FormStrings.encWin1258 }
        };

        // "Default" is the header of a list view's own group, so no display group may take it.
        public static readonly List<string> InvalidDisplayGroupName = new List<string> { "Default" };

        // The item list's column tags and sort orders.
        public static readonly List<string> ColumnKeys = new List<string> { "name", "url", "method", "executioncount", "executionorder", "createdate", "changedate" };
        /// <summary>
        /// The keys are lowercase. Index 0 is ascending and index 1 descending, so an order can be
        /// picked by position as well as matched by text.
        /// </summary>
        public static readonly List<string> SortOrderKeys = new List<string> { "asc", "desc" };
        #endregion

        #region request body
        /// <summary>
        /// Only the url-encoded form sets UrlEncode. Delimiter is BodyBuildDelimiter for key/value
        /// pairs, Environment.NewLine for multipart, and empty for JSON and XML. Every
        /// DefaultContentType also appears as a name in ContentTypes, which links the two tables.
        /// RequestBodyTypeEnum.Custom, which ContentTypes uses, has no entry here, so a lookup of
        /// it in this list finds nothing.
        /// </summary>
        public static readonly List<RequestBodyType> RequestBodyTypes = new List<RequestBodyType>
        {
            new RequestBodyType { Id = RequestBodyTypeEnum.FormUrlEncoded, Name = FormStrings.bodyTypeKeyValuePairs, UrlEncode = true, Delimiter = BodyBuildDelimiter, DefaultContentType = "application/x-www-form-urlencoded" },
            new RequestBodyType { Id = RequestBodyTypeEnum.FormMultiPart, Name = FormStrings.bodyTypeMultiPatFormData, UrlEncode = false, Delimiter = Environment.NewLine, DefaultContentType = "multipart/form-data" },
            new RequestBodyType { Id = RequestBodyTypeEnum.Json, Name = FormStrings.bodyTypeJson, UrlEncode = false, Delimiter = string.Empty, DefaultContentType = "application/json" },
            new RequestBodyType { Id = RequestBodyTypeEnum.Xml, Name = FormStrings.bodyTypeXml, UrlEncode = false, Delimiter = string.Empty, DefaultContentType = "application/xml" }
        };

        // The HTML form elements the body builder reads values from.
        public static readonly List<string> PrimaryHtmlElements = new List<string> { "input", "select", "textarea" };

        /// <summary>
        /// These are the same strings as the DefaultContentType of the two form body types above,
        /// so a change to one list needs the same change in the other.
        /// </summary>
        public static readonly List<string> FormContentTypes = new List<string> { "application/x-www-form-urlencoded", "multipart/form-data" };
        /// <summary>
        /// These are the two names under which a body counts as XML, matching the two ContentTypes
        /// entries that map to PrettyViewEnum.Xml. application/xml is the one that RequestBodyTypes
        /// uses as its default.
        /// </summary>
        public static readonly List<string> XmlContentTypes = new List<string> { "application/xml", "text/xml" };

        /// <summary>
        /// Looked up by the first name that the Content-Type contains, so the order counts.
        /// </summary>
        public static readonly List<ContentType> ContentTypes = new List<ContentType>
        {
            new ContentType { Name = "application/json", PrettyViewType = PrettyViewEnum.Json, RequestBodyEditor = (int)PrettyViewEnum.Json, RequestBodyType = RequestBodyTypeEnum.Json, BrowserViewType = BrowserViewEnum.Json },
            new ContentType { Name = "application/xml", PrettyViewType = PrettyViewEnum.Xml, RequestBodyEditor = (int)PrettyViewEnum.Xml, RequestBodyType = RequestBodyTypeEnum.Xml, BrowserViewType = BrowserViewEnum.Xml },
            new ContentType { Name = "text/xml", PrettyViewType = PrettyViewEnum.Xml, RequestBodyEditor = (int)PrettyViewEnum.Xml, RequestBodyType = RequestBodyTypeEnum.Xml, BrowserViewType = BrowserViewEnum.Xml },
            new ContentType { Name = "application/x-www-form-urlencoded", PrettyViewType = PrettyViewEnum.PlainText, RequestBodyType = RequestBodyTypeEnum.FormUrlEncoded, BrowserViewType = BrowserViewEnum.Text },
            new ContentType { Name = "multipart/form-data", PrettyViewType = PrettyViewEnum.PlainText, RequestBodyType = RequestBodyTypeEnum.FormMultiPart, BrowserViewType = BrowserViewEnum.Text },
            new ContentType { Name = "text/html", PrettyViewType = PrettyViewEnum.Html, RequestBodyType = RequestBodyTypeEnum.Custom, BrowserViewType = BrowserViewEnum.Html },
            new ContentType { Name = "text/css", PrettyViewType = PrettyViewEnum.Css, RequestBodyType = RequestBodyTypeEnum.Custom, BrowserViewType = BrowserViewEnum.Text },
            new ContentType { Name = "text/plain", PrettyViewType = PrettyViewEnum.PlainText, RequestBodyType = RequestBodyTypeEnum.Custom, BrowserViewType = BrowserViewEnum.Text },
            new ContentType { Name = "application/javascript", PrettyViewType = PrettyViewEnum.PlainText, RequestBodyType = RequestBodyTypeEnum.Custom, BrowserViewType = BrowserViewEnum.Text },
            new ContentType { Name = "image/png", PrettyViewType = PrettyViewEnum.PlainText, RequestBodyType = RequestBodyTypeEnum.Custom, BrowserViewType = BrowserViewEnum.Image },
            new ContentType { Name = "image/jpeg", PrettyViewType = PrettyViewEnum.PlainText, RequestBodyType = RequestBodyTypeEnum.Custom, BrowserViewType = BrowserViewEnum.Image },
            new ContentType { Name = "image/gif", PrettyViewType = PrettyViewEnum.PlainText, RequestBodyType = RequestBodyTypeEnum.Custom, BrowserViewType = BrowserViewEnum.Image },
            new ContentType { Name = "image/bmp", PrettyViewType = PrettyViewEnum.PlainText, RequestBodyType = RequestBodyTypeEnum.Custom, BrowserViewType = BrowserViewEnum.Image },
            new ContentType { Name = "application/octet-stream", PrettyViewType = PrettyViewEnum.PlainText, RequestBodyType = RequestBodyTypeEnum.Custom, BrowserViewType = BrowserViewEnum.Auto }
        };

        // ProjectItem.BodySource; 255 stands for no body (null).
        public static readonly List<UploadDataType> UploadDataTypes = new List<UploadDataType>
        {
            new UploadDataType { Id = 255, Name = FormStrings.uploadTypeNone },
            new UploadDataType { Id = (byte)RequestBodySource.Text, Name = FormStrings.uploadTypeString },
            new UploadDataType { Id = (byte)RequestBodySource.File, Name = FormStrings.uploadtypeFile },
            new UploadDataType { Id = (byte)RequestBodySource.MultiPart, Name = FormStrings.uploadTypeMultipart }
        };

        /// <summary>
        /// Choices for URL encoding: Id null defers to the project setting, true always encodes and
        /// false never does. UrlEncodeOptions holds the same three values in the same order, so an
        /// index into one list means the same choice in the other.
        /// </summary>
        public static List<UrlEncodeType> UrlEncodeTypes
        {
            // A new list each time, since a combo box renames its first entry.
            get
            {
                // Every get builds new entries and reads the FormStrings texts again, so two calls
                // never return the same objects. Match entries by Id, not by reference.
                return new List<UrlEncodeType>
                {
                    new UrlEncodeType { Id = null, Name = FormStrings.urlEncodeUseProjectSetting },
                    new UrlEncodeType { Id = true, Name = FormStrings.urlEncodeAlways },
                    new UrlEncodeType { Id = false, Name = FormStrings.urlEncodeNever }
                };
            }
        }

        /// <summary>
        /// Index 0 holds null, 1 holds true and 2 holds false, in step with UrlEncodeTypes.
        /// List.IndexOf finds null here, so a stored null setting maps back to index 0.
        /// </summary>
        public static readonly List<bool?> UrlEncodeOptions = new List<bool?> { null, true, false };

        /// <summary>
        /// The header names are in alphabetical order, and only Name is set, so no entry carries a
        /// default value. HTTP header names compare without regard to case, so a lookup of a typed
        /// name against these mixed-case texts should ignore case.
        /// </summary>
        public static readonly List<HttpHeader> HttpHeaders = new List<HttpHeader>
        {
            new HttpHeader { Name = "Accept" },
            new HttpHeader { Name = "Accept-Charset" },
            new HttpHeader { Name = "Accept-Encoding" },
            new HttpHeader { Name = "Accept-Language" },
            new HttpHeader { Name = "Authorization" },
            new HttpHeader { Name = "Cache-Control" },
            new HttpHeader { Name = "Connection" },
            new HttpHeader { Name = "Content-Type" },
            new HttpHeader { Name = "Cookie" },
            new HttpHeader { Name = "Date" },
            new HttpHeader { Name = "Expect" },
            new HttpHeader { Name = "From" },
            new HttpHeader { Name = "If-Match" },
            new HttpHeader { Name = "If-Modified-Since" },
            new HttpHeader { Name = "If-None-Match" },
            new HttpHeader { Name = "If-Range" },
            new HttpHeader { Name = "If-Unmodified-Since" },
            new HttpHeader { Name = "Max-Forwards" },
            new HttpHeader { Name = "Origin" },
            new HttpHeader { Name = "Pragma" },
            new HttpHeader { Name = "Range" },
            new HttpHeader { Name = "Referer" },
            new HttpHeader { Name = "User-Agent" },
            new HttpHeader { Name = "Via" }
        };
        #endregion

        #region dynamic data
        /// <summary>
        /// Manual is the one entry marked IsDefault. The ids are what gets stored, so renaming one
        /// would leave saved parameters with an id that matches no entry. Random, increment and
        /// list have counterparts in ParameterSourceTypeEnum below, while manual and file do not.
        /// </summary>
        public static readonly List<ParameterGenerationType> ParameterGenerationTypes = new List<ParameterGenerationType>
        {
            new ParameterGenerationType { Id = "manual", Name = FormStrings.manualGenerationType, IsDefault = true },
            new ParameterGenerationType { Id = "random", Name = FormStrings.randomGenerationType },
            new ParameterGenerationType { Id = "list", Name = FormStrings.listGenerationType },
            new ParameterGenerationType { Id = "increment", Name = FormStrings.incrementGenerationType },
            new ParameterGenerationType { Id = "file", Name = FormStrings.fileGenerationType }
        };

        /// <summary>
        /// ParameterSourceType joins with | the generation kinds each data type goes with. text has
        /// only List and guid only Random, while number and date have all three of Random,
        /// Increment and List.
        /// </summary>
        public static readonly List<ParameterDataType> ParameterDataTypes = new List<ParameterDataType>
        {
            new ParameterDataType { Id = "text", Name = FormStrings._string, ParameterSourceType = ParameterSourceTypeEnum.List },
            new ParameterDataType { Id = "number", Name = FormStrings.number, ParameterSourceType = ParameterSourceTypeEnum.Random | ParameterSourceTypeEnum.Increment | ParameterSourceTypeEnum.List },
            new ParameterDataType { Id = "date", Name = FormStrings.dateType, ParameterSourceType = ParameterSourceTypeEnum.Random | ParameterSourceTypeEnum.Increment | ParameterSourceTypeEnum.List },
            new ParameterDataType { Id = "guid", Name = FormStrings.guidType, ParameterSourceType = ParameterSourceTypeEnum.Random }
        };

        /// <summary>
        /// Number formats: "0" integers with an optional grouping symbol, "10" real numbers with
        /// their own symbols; "1" to "4" are older real formats that the project check rewrites to
        /// "10". Format gets the count of decimals in {0}.
        /// </summary>
        public static readonly List<NumberFormatType> NumberTypes = new List<NumberFormatType>
        {
            new NumberFormatType { Id = "0", Name = FormStrings.numericIntegerFormat, Format = "N0", Style = NumberStyles.Integer | NumberStyles.AllowThousands, ParameterSourceType = ParameterSourceTypeEnum.Random | ParameterSourceTypeEnum.Increment | ParameterSourceTypeEnum.List, DigitGroupingSymbolAllowed = true, IsDefault = true },
            new NumberFormatType { Id = "10", Name = FormStrings.numericRealFormat, Format = "N{0}", Style = NumberStyles.Number, ParameterSourceType = ParameterSourceTypeEnum.Increment | ParameterSourceTypeEnum.List, DecimalSymbolAllowed = true, DecimalSymbolMandatory = true, DigitGroupingSymbolAllowed = true },
            new NumberFormatType { Id = "1", Name = "0.00", Format = "N{0}", Style = NumberStyles.Number, Obsolete = true },
            new NumberFormatType { Id = "2", Name = "0,00", Format = "N{0}", Style = NumberStyles.Number, Obsolete = true },
            new NumberFormatType { Id = "3", Name = "0,000.00", Format = "N{0}", Style = NumberStyles.Number, Obsolete = true },
            new NumberFormatType { Id = "4", Name = "0.000,00", Format = "N{0}", Style = NumberStyles.Number, Obsolete = true }
        };

        /// <summary>
        /// Date parameter formats: the id is the format string the value is written with, and the
        /// name (the same pattern) is matched against the system's short date pattern.
        /// </summary>
        public static readonly List<DateTimeFormatType> ParameterDateTimeFormats = new List<DateTimeFormatType>
        {
            new DateTimeFormatType { Id = "yyyy-MM-dd", Name = "yyyy-MM-dd", FormatType = DateTimeFormatTypes.Date },
            new DateTimeFormatType { Id = "dd/MM/yyyy", Name = "dd/MM/yyyy", FormatType = DateTimeFormatTypes.Date },
            new DateTimeFormatType { Id = "MM/dd/yyyy", Name = "MM/dd/yyyy", FormatType = DateTimeFormatTypes.Date },
            new DateTimeFormatType { Id = "M/d/yyyy", Name = "M/d/yyyy", FormatType = DateTimeFormatTypes.Date },
            new DateTimeFormatType { Id = "dd.MM.yyyy", Name = "dd.MM.yyyy", FormatType = DateTimeFormatTypes.Date },
            new DateTimeFormatType { Id = "yyyyMMdd", Name = "yyyyMMdd", FormatType = DateTimeFormatTypes.Date },
            new DateTimeFormatType { Id = "yyyy-MM-ddTHH:mm:ss", Name = "yyyy-MM-ddTHH:mm:ss", FormatType = DateTimeFormatTypes.Date },
            new DateTimeFormatType { Id = "yyyy-MM-dd HH:mm:ss", Name = "yyyy-MM-dd HH:mm:ss", FormatType = DateTimeFormatTypes.Date },
            new DateTimeFormatType { Id = "HH:mm:ss", Name = "HH:mm:ss", FormatType = DateTimeFormatTypes.Time },
            new DateTimeFormatType { Id = "HH:mm", Name = "HH:mm", FormatType = DateTimeFormatTypes.Time }
        };

        /// <summary>
        /// These are the units for stepping a date value, from day up to year.
        /// </summary>
        public static readonly List<string> DateIncrements = new List<string> { "day", "month", "year" };
        /// <summary>
        /// These are the units for stepping a time value, from hour down to second, which is the
        /// reverse of the order in DateIncrements. The two lists share no entry, so a unit alone
        /// tells which list it belongs to.
        /// </summary>
        public static readonly List<string> TimeIncrements = new List<string> { "hour", "minute", "second" };

        /// <summary>
        /// These are Guid.ToString format specifiers. "D" is the default and gives 36 characters:
        /// 32 hex digits in 8-4-4-4-12 groups joined by hyphens. "N" gives the same 32 digits with
        /// no hyphens.
        /// </summary>
        public static readonly List<GuidFormatType> GuidFormats = new List<GuidFormatType>
        {
            new GuidFormatType { Id = "D", Name = FormStrings.guidWithHyphens, IsDefault = true },
            new GuidFormatType { Id = "N", Name = FormStrings.guidWithoutHyphens }
        };

        // The function names a parameter or chaining function expression may use.
        public static readonly List<string> FunctionTypes = new List<string>
        {
            "MD5", "SHA1", "SHA256", "SHA384", "SHA512", "BASE64ENCODE", "BASE64DECODE", "UPPER", "LOWER",
            "TRIM", "TRIMSTART", "TRIMEND", "HTMLENCODE", "HTMLDECODE", "URLENCODE", "URLDECODE"
        };

        /// <summary>
        /// Chaining types, matched by the start of the stored type, so the longer ids come first.
        /// Value marks the types that read a named value.
        /// </summary>
        public static readonly List<ChainingType> ChainingTypes = new List<ChainingType>
        {
            new ChainingType { Id = "responsebodyxpath", Name = FormStrings.chainingQuery + " (XPath)", SupportedData = ChainingSupportedDataEnum.Value },
            new ChainingType { Id = "responsebodyjsonpath", Name = FormStrings.chainingQuery + " (JSONPath)", SupportedData = ChainingSupportedDataEnum.Value },
            new ChainingType { Id = "requesturl", Name = FormStrings.chainingRequestUrl },
            new ChainingType { Id = "responseurl", Name = FormStrings.chainingResponseUrl },
            new ChainingType { Id = "requestbody", Name = FormStrings.chainingRequestBody },
            new ChainingType { Id = "responsebody", Name = FormStrings.chainingResponseBody, IsDefault = true },
            new ChainingType { Id = "requestheader", Name = FormStrings.chainingRequestHeader, SupportedData = ChainingSupportedDataEnum.Value },
            new ChainingType { Id = "responseheader", Name = FormStrings.chainingResponseHeader, SupportedData = ChainingSupportedDataEnum.Value }
        };

        /// <summary>
        /// Ids are lowercase keys stored in each rule, and bodycontains is IsDefault. SupportedData
        /// names the extra input a type takes: HttpCodes for statuscode, SizeRange for bodysize and
        /// requestduration, SizeRangeText for stringoccurrence, and List for the JSONPath, XPath
        /// and header value checks. The remaining types leave it unset.
        /// </summary>
        public static readonly List<ValidationType> ValidationTypes = new List<ValidationType>
        {
            new ValidationType { Id = "bodycontains", Name = FormStrings.validationTypeResponseBodyContains, IsDefault = true },
            new ValidationType { Id = "bodyis", Name = FormStrings.validationTypeResponseBodyIs },
            new ValidationType { Id = "bodystarts", Name = FormStrings.validationTypeResponseBodyStarts },
            new ValidationType { Id = "bodyends", Name = FormStrings.validationTypeResponseBodyEnds },
            new ValidationType { Id = "regexmatch", Name = FormStrings.validationTypeResponseBodyMatchesRegex },
            new ValidationType { Id = "bodyisvalidxml", Name = FormStrings.validationTypeResponseBodyIsValidXml },
            new ValidationType { Id = "bodyisvalidjson", Name = FormStrings.validationTypeResponseBodyIsValidJson },
            new ValidationType { Id = "statuscode", Name = FormStrings.validationTypeStatusCode, SupportedData = ValidationSupportedDataEnum.HttpCodes },
            new ValidationType { Id = "bodysize", Name = FormStrings.validationTypeResponseBodySize, SupportedData = ValidationSupportedDataEnum.SizeRange },
            new ValidationType { Id = "requestduration", Name = FormStrings.validationTypeRequestDuration, SupportedData = ValidationSupportedDataEnum.SizeRange },
            new ValidationType { Id = "stringoccurrence", Name = FormStrings.validationStringOccurrence, SupportedData = ValidationSupportedDataEnum.SizeRangeText },
            new ValidationType { Id = "bodyjsonpath", Name = FormStrings.validationQuery + " (JSONPath)", SupportedData = ValidationSupportedDataEnum.List },
            new ValidationType { Id = "bodyxpath", Name = FormStrings.validationQuery + " (XPath)", SupportedData = ValidationSupportedDataEnum.List },
            new ValidationType { Id = "headervalue", Name = FormStrings.validationTypeHeaderValue, SupportedData = ValidationSupportedDataEnum.List },
            new ValidationType { Id = "responseurlvalue", Name = FormStrings.validationTypeResponseUrl }
        };

        /// <summary>
        /// The operators of a validation rule: the id is stored in the rule, the name is its text.
        /// Only an empty operator or NOT may open a rule.
        /// </summary>
        public static readonly List<ValidationOperatorType> ValidationOperators = new List<ValidationOperatorType>
        {
            new ValidationOperatorType { Id = string.Empty, Name = string.Empty, FirstOnly = true, IsDefault = true },
            new ValidationOperatorType { Id = "!", Name = "NOT", FirstOnly = true, MenuShow = true },
            new ValidationOperatorType { Id = "&", Name = "AND", MenuShow = true },
            new ValidationOperatorType { Id = "|", Name = "OR", MenuShow = true },
            new ValidationOperatorType { Id = "$", Name = "AND NOT", MenuShow = true },
            new ValidationOperatorType { Id = "#", Name = "OR NOT", MenuShow = true }
        };

        // {id} in a URL, body or header is replaced with the project property's value.
        public static readonly List<InternalProjectVariable> InternalProjectVariables = new List<InternalProjectVariable>
        {
            new InternalProjectVariable { Id = "hm-authorization-code", Property = "AuthorizationCode" },
            new InternalProjectVariable { Id = "hm-access-token", Property = "AccessToken" },
            new InternalProjectVariable { Id = "hm-refresh-token", Property = "RefreshToken" }
        };
        #endregion

        #region execution
        /// <summary>
        /// Status codes; the ones below 400 count as success unless a validation says otherwise.
        /// </summary>
        public static readonly List<HttpCode> HttpStatusCodes = CreateHttpStatusCodes();

        // ExecutionGroupItem.Condition: 0 always, 1 never, 2-4 by the monitored item's result.
        public static readonly List<ExecutionConditionType> ExecutionConditionTypes = new List<ExecutionConditionType>
        {
            new ExecutionConditionType { Id = 0, Name = FormStrings.executionConditionTypeAlways, IsDefault = true },
            new ExecutionConditionType { Id = 1, Name = FormStrings.executionConditionTypeNever },
            new ExecutionConditionType { Id = 2, Name = FormStrings.executionConditionTypeSucceeded, MonitoredItemRequired = true },
            new ExecutionConditionType { Id = 3, Name = FormStrings.executionConditionTypeFailed, MonitoredItemRequired = true },
            new ExecutionConditionType { Id = 4, Name = FormStrings.executionConditionTypeSkipped, MonitoredItemRequired = true }
        };

        /// <summary>
        /// Ids are ActionConditionEnum values cast to byte. ActionType says where a condition may
        /// be chosen: Never and Always carry both PreAction and PostAction, while OnSuccess and
        /// OnFailure carry only PostAction. A list filtered for pre-actions therefore holds just
        /// the first two.
        /// </summary>
        public static readonly List<ExecutionActionConditionType> ExecutionActionConditionTypes = new List<ExecutionActionConditionType>
        {
            new ExecutionActionConditionType { Id = (byte)ActionConditionEnum.Never, Name = FormStrings.executionActionConditionNever, ActionType = ExecutionActionTypeEnum.PreAction | ExecutionActionTypeEnum.PostAction },
            new ExecutionActionConditionType { Id = (byte)ActionConditionEnum.Always, Name = FormStrings.executionActionConditionAlways, ActionType = ExecutionActionTypeEnum.PreAction | ExecutionActionTypeEnum.PostAction },
            new ExecutionActionConditionType { Id = (byte)ActionConditionEnum.OnSuccess, Name = FormStrings.executionActionConditionSuccess, ActionType = ExecutionActionTypeEnum.PostAction },
            new ExecutionActionConditionType { Id = (byte)ActionConditionEnum.OnFailure, Name = FormStrings.executionActionConditionFailure, ActionType = ExecutionActionTypeEnum.PostAction }
        };

        // PrePostAction.ActionSupport: 0 any application, else the ExecutionApp that may run it.
        public static readonly List<ExecutionActionSupportType> ExecutionActionSupportTypes = new List<ExecutionActionSupportType>
        {
            new ExecutionActionSupportType { Id = 0, Name = FormStrings.actionSupportAll },
            new ExecutionActionSupportType { Id = (byte)ExecutionApp.STU, Name = FormStrings.actionSupportGui },
            new ExecutionActionSupportType { Id = (byte)ExecutionApp.CommandLine, Name = FormStrings.actionSupportCli }
        };
        #endregion

        #region windows
        /// <summary>
        /// Each Id is the PrettyViewEnum value that ContentTypes sets as PrettyViewType. Html and
        /// Css, marked ResponseOnly, are the ones left out of PrettyViewers.
        /// </summary>
        public static readonly List<PrettyViewer> PrettyResponseViewers = new List<PrettyViewer>
        {
            new PrettyViewer { Id = PrettyViewEnum.PlainText, Name = FormStrings.viewerText },
            new PrettyViewer { Id = PrettyViewEnum.Json, Name = FormStrings.viewerJson },
            new PrettyViewer { Id = PrettyViewEnum.Xml, Name = FormStrings.viewerXml },
            new PrettyViewer { Id = PrettyViewEnum.Html, Name = FormStrings.viewerHtml, ResponseOnly = true },
            new PrettyViewer { Id = PrettyViewEnum.Css, Name = FormStrings.viewerCss, ResponseOnly = true }
        };

        /// <summary>
        /// This must stay below PrettyResponseViewers, because the static fields of this file are
        /// set in text order. Moved above it, this line would call FindAll on a null list and throw
        /// during type initialization. FindAll returns a new list that holds the same PlainText,
        /// Json and Xml objects, so a change to one of them shows in both lists.
        /// </summary>
        public static readonly List<PrettyViewer> PrettyViewers = PrettyResponseViewers.FindAll(x => !x.ResponseOnly);

        /// <summary>
        /// Search scopes by index: 0 searches everything, 1 the name only, 2 the URL only and 3 the
        /// method only. The ids equal the positions, so either one can select an entry.
        /// </summary>
        public static readonly List<FindItemType> FindRequestItemTypes = new List<FindItemType>
        {
            new FindItemType { Id = 0, Name = FormStrings.searchAll },
            new FindItemType { Id = 1, Name = FormStrings.searchNameOnly },
            new FindItemType { Id = 2, Name = FormStrings.searchUrlOnly },
            new FindItemType { Id = 3, Name = FormStrings.searchMethodOnly }
        };

        /// <summary>
        /// These are compared as System.Drawing ImageFormat values, with PNG first. PNG, JPEG, GIF
        /// and BMP also appear among the image content types in ContentTypes, while Icon and Tiff
        /// do not.
        /// </summary>
        public static readonly List<ImageFormat> SupportedImageFormats = new List<ImageFormat>
        {
            ImageFormat.Png, ImageFormat.Jpeg, ImageFormat.Gif, ImageFormat.Bmp, ImageFormat.Icon, ImageFormat.Tiff
        };

        // File dialog filters (the texts hold the whole filter).
        public static readonly string AllFilesDialogFilter = FormStrings.allDialogFiles;
        /// <summary>
        /// Like the other filter fields, this is read from FormStrings once when GlobalValues is
        /// initialized, so a later change in what FormStrings returns does not reach the field.
        /// </summary>
        public static readonly string ExecutionFilesDialogFilter = FormStrings.hmexDialogFiles;
        /// <summary>
        /// As with the field above, the project file filter text is captured once and kept for the
        /// life of the process.
        /// </summary>
        public static readonly string ProjecFilestDialogFilter = FormStrings.projectDialogFiles;

        /// <summary>
        /// Selected rows in data views use the system highlight pair. Keep this with
        /// DataViewSelectionForeColor, because HighlightText is the color meant to be read on
        /// Highlight.
        /// </summary>
        public static readonly Color DataViewSelectionBackColor = SystemColors.Highlight;
        /// <summary>
        /// Changing one of the pair without the other can leave selected text hard to read.
        /// </summary>
        public static readonly Color DataViewSelectionForeColor = SystemColors.HighlightText;
        #endregion

        /// <summary>
        /// Turns a code-to-phrase dictionary into HttpCode entries, one per key, and sets
        /// ErrorByDefault by a single threshold. No phrase or flag comes from anywhere else.
        /// </summary>
        private static List<HttpCode> CreateHttpStatusCodes()
        {
            // Codes that are not listed, such as 306, 418 or 509, get no HttpCode, so a lookup of
            // them in HttpStatusCodes finds nothing. A duplicate key here would make the
            // collection initializer throw while the class initializes.
            var codes = new Dictionary<int, string>
            {
                { 100, "Continue" }, { 101, "Switching Protocols" }, { 102, "Processing" }, { 103, "Early Hints" },
                { 200, "OK" }, { 201, "Created" }, { 202, "Accepted" }, { 203, "Non-Authoritative Information" },
                { 204, "No Content" }, { 205, "Reset Content" }, { 206, "Partial Content" }, { 207, "Multi-Status" },
                { 208, "Already Reported" }, { 226, "IM Used" },
                { 300, "Multiple Choices" }, { 301, "Moved Permanently" }, { 302, "Found" }, { 303, "See Other" },
                { 304, "Not Modified" }, { 305, "Use Proxy" }, { 307, "Temporary Redirect" }, { 308, "Permanent Redirect" },
                { 400, "Bad Request" }, { 401, "Unauthorized" }, { 402, "Payment Required" }, { 403, "Forbidden" },
                { 404, "Not Found" }, { 405, "Method Not Allowed" }, { 406, "Not Acceptable" }, { 407, "Proxy Authentication Required" },
                { 408, "Request Timeout" }, { 409, "Conflict" }, { 410, "Gone" }, { 411, "Length Required" },
                { 412, "Precondition Failed" }, { 413, "Content Too Large" }, { 414, "URI Too Long" }, { 415, "Unsupported Media Type" },
                { 416, "Range Not Satisfiable" }, { 417, "Expectation Failed" }, { 421, "Misdirected Request" }, { 422, "Unprocessable Content" },
                { 423, "Locked" }, { 424, "Failed Dependency" }, { 425, "Too Early" }, { 426, "Upgrade Required" },
                { 428, "Precondition Required" }, { 429, "Too Many Requests" }, { 431, "Request Header Fields Too Large" },
                { 451, "Unavailable For Legal Reasons" },
                { 500, "Internal Server Error" }, { 501, "Not Implemented" }, { 502, "Bad Gateway" }, { 503, "Service Unavailable" },
                { 504, "Gateway Timeout" }, { 505, "HTTP Version Not Supported" }, { 506, "Variant Also Negotiates" },
                { 507, "Insufficient Storage" }, { 508, "Loop Detected" }, { 510, "Not Extended" }, { 511, "Network Authentication Required" }
            };

            // Dictionary keys are unique, so the list ends with exactly one entry per code listed
            // above.
            var list = new List<HttpCode>();

            // The list follows the dictionary's enumeration order, which Dictionary does not
            // promise to be insertion order. A caller that needs codes in ascending order should
            // sort them.
            foreach (var code in codes)
            {
                // For example, 399 would give false and 400 true. So 404 becomes StatusCode 404,
                // StatusMessage "Not Found" and ErrorByDefault true, while 304 "Not Modified" gets
                // false.
                list.Add(new HttpCode { StatusCode = code.Key, StatusMessage = code.Value, ErrorByDefault = code.Key >= 400 });
            }

            // The list is handed to HttpStatusCodes, which keeps it for the life of the process.
            return list;
        }
    }
}
