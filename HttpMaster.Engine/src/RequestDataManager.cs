using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;

namespace HttpMaster.Engine
{
    /// <summary>
    /// Handles data related to a request
    /// </summary>
    public class RequestDataManager
    {
        /// <summary>
        /// Holds the private business logic for the cookie handling
        /// </summary>
        private readonly CookieManager _cookieManager = new CookieManager();

        /// <summary>
        /// Holds a URL parameter id value
        /// </summary>
        private const int UrlPropertyId = 1;

        /// <summary>
        /// Holds a body parameter id value
        /// </summary>
        private const int BodyPropertyId = 2;

        /// <summary>
        /// Holds a header parameter id value
        /// </summary>
        private const int HeaderPropertyId = 3;
        
        /// <summary>
        /// Holds the original URL value
        /// </summary>
        private string _originalUrl;

        /// <summary>
        /// Holds the original body value
        /// </summary>
        private string _originalBody;

        /// <summary>
        /// Holds a list of headers to include in the request
        /// </summary>
        private List<Header> _headersToInclude;

        /// <summary>
        /// Handles the dynamic data logic
        /// </summary>
        private DynamicDataManager _dynamicDataManager;

        /// <summary>
        /// Handles the multi-part data
        /// </summary>
        private MultiPartDataManager _multiPartManager;

        /// <summary>
        /// Holds a list of all global chainings executed
        /// </summary>
        private List<GlobalChaining> _globalChainingData;

        /// <summary>
        /// Holds a list of the parameters added to the request
        /// </summary>
        private List<ParameterData> _parameterDataList;

        /// <summary>
        /// Holds the global value for identifying the order of the parameters
        /// </summary>
        private int _internalIdValue;

        /// <summary>
        /// Holds a reference to the project to extract all required data from
        /// </summary>
        public Project CurrentProject { get; set; }

        /// <summary>
        /// Holds a reference to the current project item to extract all required data from
        /// </summary>
        public ProjectItem CurrentProjectItem { get; set; }

        /// <summary>
        /// Holds a reference to the previous execution
        /// </summary>
        public ChainingData PreviousExecutionData { private get; set;  }

        /// <summary>
        /// Holds the execution data
        /// </summary>
        public ExecutionData ExecutionData { get; private set;  }

        /// <summary>
        /// Initializes the object values
        /// </summary>
        public void AddProjectData()
        {
            ExecutionData = new ExecutionData();

            // add the project values
            ExecutionData.RequestData.BasePath = string.IsNullOrEmpty(CurrentProject.FileLocation) ? 
                string.Empty : Path.GetDirectoryName(CurrentProject.FileLocation);
            ExecutionData.RequestData.Protocol = CurrentProject.HttpProtocol;
            ExecutionData.RequestData.ExactProtocolVersion = CurrentProject.ExactHttpProtocolVersion;
            ExecutionData.RequestData.Encoding = CurrentProject.RequestEncoding;
            ExecutionData.RequestData.Timeout = CurrentProject.Timeout;
            ExecutionData.RequestData.UseAuthentication = CurrentProject.ExecutionAuthenticationData.IsEnabled;
            ExecutionData.RequestData.AuthenticationCredentials = CurrentProject.ExecutionAuthenticationData.AuthenticationCredentials;
            ExecutionData.RequestData.AuthenticationUserName = CurrentProject.ExecutionAuthenticationData.AuthenticationUserName;
            // The stored password is decrypted here, so RequestData holds the plain value.
            ExecutionData.RequestData.AuthenticationPassword = 
                EncryptionUtils.Decrypt(CurrentProject.ExecutionAuthenticationData.AuthenticationPassword);
            ExecutionData.RequestData.AuthenticationDomain = CurrentProject.ExecutionAuthenticationData.AuthenticationDomain;
            ExecutionData.RequestData.AllowRedirect = CurrentProject.AllowRedirect;
            ExecutionData.RequestData.KeepAlive = CurrentProject.KeepAlive;
            ExecutionData.RequestData.EncodeQueryString = CurrentProject.EncodeUrl;
            ExecutionData.RequestData.EncodeForm = CurrentProject.EncodeForm;
            ExecutionData.RequestData.AutomaticDecompression = CurrentProject.AutomaticDecompression;

            // parse dynamic parameters id
            _dynamicDataManager = new DynamicDataManager
            {
                DynamicParameters = CurrentProject.DynamicParameters,
                Chainings = CurrentProject.Chainings
            };
            // Parameter and chaining ids are extracted once per project, before any item is added.
            _dynamicDataManager.ExtractDynamicDataIds(true, true);
        }

        /// <summary>
        /// Adds the item logic to an already initialized execution data object
        /// </summary>
        /// <param name="monitorExecutionBehavior">Flag that indicates if the on empty execution behavior should be checked</param>
        /// <param name="selectedGlobalUrl">Holds the selected global url value to base all requests on</param>
        /// <param name="ignoreManualParameters">Flag that indicates if manual parameters should be ignored</param>
        /// <returns>Flag that indicates if the execution should continue</returns>
        public bool AddItemData(bool monitorExecutionBehavior, string selectedGlobalUrl = null, bool ignoreManualParameters = false)
        {
            // add the item values
            ExecutionData.RequestData.Method = CurrentProjectItem.Method;
            ExecutionData.RequestData.ContentType = CurrentProjectItem.ContentType;
            ExecutionData.RequestData.BodySource = CurrentProjectItem.BodySource;
            ExecutionData.RequestData.UploadAsBase64 = CurrentProjectItem.UploadAsBase64;
            ExecutionData.RequestData.BodyViewer = CurrentProjectItem.BodyViewer;
            ExecutionData.RequestData.RunBeforeAndAfterActions = CurrentProjectItem.RunBeforeAndAfterActions;

            // calculate the url
            switch (CurrentProjectItem.UrlOption)
            {
                case "absolute":
                    // parse the item Url directly
                    _originalUrl = CurrentProjectItem.Url;
                    break;
                case "relative":
                    // parse the the project url and the item Url
                    _originalUrl = UrlUtils.ComposeAbsoluteAndRelativeUrl(!string.IsNullOrWhiteSpace(selectedGlobalUrl) ? 
                        selectedGlobalUrl : CurrentProject.Url, CurrentProjectItem.Url);
                    break;
                case "none":
                    // parse the project Url directly
                    _originalUrl = CurrentProject.Url;
                    break;
                // An unknown option keeps the URL left from the previous item.
                default:
                    // keep the current url
                    break;
            }
            // The global query string is appended after the URL is resolved, so it applies to any
            // URL option.
            if (CurrentProjectItem.AppendGlobalQueryString)
            {
                _originalUrl = UrlUtils.AppendQueryString(_originalUrl, CurrentProject.QueryString);
            }

            // calculate certificates
            var certificates = new List<Certificate>();
            // A null flag means the item picks certificates by id. true includes all project
            // certificates, and false includes none.
            if (CurrentProjectItem.IncludeProjectCertificates != null)
            {
                if ((bool) CurrentProjectItem.IncludeProjectCertificates)
                {
                    certificates.AddRange(CurrentProject.Certificates);
                }
            }
            else if (CurrentProject.Certificates != null && CurrentProjectItem.ItemCertificates != null)
            {
                certificates.AddRange(
                    CurrentProject.Certificates.Where(
                        x => CurrentProjectItem.ItemCertificates.Contains(x.Id, StringComparer.OrdinalIgnoreCase)).ToList()
                );
            }
            ExecutionData.RequestData.ItemCertificates = certificates;  

            // calculate headers
            _headersToInclude = new List<Header>();
            if (!string.IsNullOrEmpty(CurrentProjectItem.AdditionalHeaders))
            {
                // Lines are split on the first character of the platform newline only.
                _headersToInclude.AddRange(DataProcedures.CreateCustomHeaderList(CurrentProjectItem.AdditionalHeaders.Split(
                    new[] { Environment.NewLine[0] },
                    StringSplitOptions.None)));
            }

            var projectHeaders = new List<Header>();
            if (CurrentProjectItem.IncludeProjectHeaders != null)
            {
                if ((bool) CurrentProjectItem.IncludeProjectHeaders)
                {
                    projectHeaders.AddRange(CurrentProject.Headers);
                }
            }
            else
            {
                // With the flag unset, only project headers whose ids the item lists are taken,
                // compared without regard to case.
                projectHeaders.AddRange(
                    CurrentProject.Headers.Where(
                        x => CurrentProjectItem.ItemHeaders.Contains(x.Id, StringComparer.OrdinalIgnoreCase)).ToList()
                );
            }

            // remove project headers that were overridden
            projectHeaders.RemoveAll(ph => _headersToInclude.Select(ih => ih.Name).Contains(ph.Name, StringComparer.OrdinalIgnoreCase));
            // Copies, so the parameter values written into the headers of one execution do not replace
            // the project's placeholders for the next.
            _headersToInclude.AddRange(projectHeaders.Select(x => new Header { Id = x.Id, Name = x.Name, Value = x.Value }));

            // add authentication
            ExecutionData.RequestData.UseAuthentication = CurrentProjectItem.IncludeProjectAuthentication;

            // calculate if the url and body should be url encoded
            if (CurrentProjectItem.PercentEncodeParameters != null)
            {
                if ((bool)CurrentProjectItem.PercentEncodeParameters)
                {
                    ExecutionData.RequestData.EncodeQueryString = true;
                    ExecutionData.RequestData.EncodeForm = true;
                }
                else
                {
                    ExecutionData.RequestData.EncodeQueryString = false;
                    ExecutionData.RequestData.EncodeForm = false;
                }
            }

            // initialize the original body
            _originalBody = CurrentProjectItem.RequestBody;

            // add the dynamic parameter data
            _parameterDataList = new List<ParameterData>();
            _internalIdValue = 0;
            // Dynamic matches are gathered from the text before chaining runs. Chaining is then
            // applied, and only after that are the parameter placeholders swapped for internal
            // ids.
            _dynamicDataManager.GetDynamicDataMatches(_originalUrl);
            ChainingResult chainingResult = HandleChaining(_originalUrl, ExecutionData.RequestData.EncodeQueryString);
            // An early return leaves the body and the remaining headers unprocessed. Callers must
            // not continue with this item after a false result.
            if (monitorExecutionBehavior && chainingResult.StopExecution)
            {
                return false;
            }

            _originalUrl = chainingResult.PropertyValue;
            _originalUrl = InitializeParameters(UrlPropertyId, _originalUrl, ignoreManualParameters);

            _dynamicDataManager.GetDynamicDataMatches(_originalBody);
            chainingResult = HandleChaining(_originalBody, ExecutionData.RequestData.EncodeForm);
            if (monitorExecutionBehavior && chainingResult.StopExecution)
            {
                return false;
            }

            _originalBody = chainingResult.PropertyValue;
            _originalBody = InitializeParameters(BodyPropertyId, _originalBody, ignoreManualParameters);

            foreach (Header header in _headersToInclude)
            {
                _dynamicDataManager.GetDynamicDataMatches(header.Name);
                chainingResult = HandleChaining(header.Name, false);
                if (monitorExecutionBehavior && chainingResult.StopExecution)
                {
                    return false;
                }

                header.Name = chainingResult.PropertyValue;
                header.Name = InitializeParameters(HeaderPropertyId, header.Name, ignoreManualParameters);

                _dynamicDataManager.GetDynamicDataMatches(header.Value);
                chainingResult = HandleChaining(header.Value, false);
                if (monitorExecutionBehavior && chainingResult.StopExecution)
                {
                    return false;
                }

                header.Value = chainingResult.PropertyValue;
                header.Value = InitializeParameters(HeaderPropertyId, header.Value, ignoreManualParameters);
            }

            // reverse the order of multiple parameters
            if (CurrentProjectItem.ParameterOrder == 1)
            {
                // Reversing the list changes the Cartesian order used in GetNextRequestData, so
                // the first parameter found becomes the one that varies fastest.
                _parameterDataList.Reverse();
            }

            return true;
        }

        /// <summary>
        /// Prepares the cookie header
        /// </summary>
        public void PrepareCookieHeader()
        {
            // skip when a cookie header already exists or no cookies were added
            if (_headersToInclude.Select(x => x.Name).Contains("Cookie", StringComparer.OrdinalIgnoreCase) || 
                string.IsNullOrWhiteSpace(CurrentProjectItem.AddedCookies))
            {
               return;
            }

            // join the added cookies into a single value
            const string cookieSeparator = "; ";
            // Each line of the added cookies becomes one pair, joined with "; " as in a single
            // Cookie header. For example, "a=1" and "b=2" on two lines give "a=1; b=2".
            string mergedValue = CurrentProjectItem.AddedCookies.Replace(Environment.NewLine, cookieSeparator);

            // add the cookie header
            _headersToInclude.Add(new Header
            {
                Id = Guid.NewGuid().ToString(),
                Name = "Cookie",
                Value = mergedValue
            });
        }

        /// <summary>
        /// Adds the cookies to the request
        /// </summary>
        public void AddCookies()
        {
            // Cookies from an earlier item are cleared before each request builds its own set.
            _cookieManager.ClearCookies();

            // include previously received cookies
            if ((CurrentProjectItem.IncludeReceivedCookies == null && 
                 !string.IsNullOrWhiteSpace(CurrentProjectItem.IncludedCookies)) ||
                (CurrentProjectItem.IncludeReceivedCookies != null && CurrentProjectItem.IncludeReceivedCookies.Value))
            {
                _cookieManager.IncludedCookies = CurrentProjectItem.IncludedCookies;
                _cookieManager.ReceivedCookies = PreviousExecutionData.ReceivedCookies;
                _cookieManager.PreparePreviouslyReceivedCookies();
            }

            // add the new cookies
            _cookieManager.AddedCookies = CurrentProjectItem.AddedCookies;
            _cookieManager.PrepareAddedCookies();

            // add the cookies headers
            List<Header> cookieHeaders = ExecutionData.RequestData.ItemHeaders.Where(
                x => string.Compare(x.Name, "Cookie", StringComparison.InvariantCultureIgnoreCase) == 0).ToList();
            _cookieManager.CookieHeaders = cookieHeaders;
            _cookieManager.PrepareHeaderCookies();

            // remove the headers
            foreach (Header cookieHeader in cookieHeaders)
            {
                // Cookie headers are moved out of the header list and sent only through
                // CookiesToSend, so the same cookies are not sent twice.
                ExecutionData.RequestData.ItemHeaders.Remove(cookieHeader);
            }

            // store the cookies to send
            ExecutionData.RequestData.CookiesToSend = _cookieManager.CookiesToSend;
        }

        /// <summary>
        /// Represents a global chaining 
        /// </summary>
        private class GlobalChaining
        {
            /// <summary>
            /// Holds the chaining id
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Holds the created replacement value
            /// </summary>
            public string ReplacementValue { get; set; }

            /// <summary>
            /// Holds the created function
            /// </summary>
            public string Function { get; set; }

            /// <summary>
            /// Holds the created function encoding
            /// </summary>
            public string FunctionEncoding { get; set; }
        }

        /// <summary>
        /// Represents a chaining parameter
        /// </summary>
        private class ChainingResult
        {
            /// <summary>
            /// Gets or sets the flag indicating if the execution should be stopped
            /// </summary>
            public bool StopExecution { get; set; }

            /// <summary>
            /// Gets or sets the property value after the operation
            /// </summary>
            public string PropertyValue { get; set; }
        }

        /// <summary>
        /// Represents the data related to a dynamic parameter
        /// </summary>
        private class ParameterData
        {
            /// <summary>
            /// Gets or sets the internal parameter id assigned to the parameter
            /// </summary>
            public string InternalParameterId { get; set; }

            /// <summary>
            /// Gets or sets the property id where the id was found
            /// </summary>
            public int PropertyId { get; set; }

            /// <summary>
            /// Gets or sets the parameter id
            /// </summary>
            public string ParameterId { get; set; }

            /// <summary>
            /// Gets or sets the parameter value
            /// </summary>
            public string OriginalValue { get; set; }

            /// <summary>
            /// Gets or sets the url encoded parameter value
            /// </summary>
            public string EncodedValue { get; set; }

            /// <summary>
            /// Gets or sets the total number of values of the parameter
            /// </summary>
            public int ValuesCount { get; set; }

            /// <summary>
            /// Gets or sets the flag indicating if the parameter value should be url encoded
            /// </summary>
            public bool? UrlEncode { get; set; }

            /// <summary>
            /// Gets or sets a flag indicating when the value of the parameter was determined
            /// </summary>
            public bool IsValueDetermined { get; set; }
        }

        #region initialize, calculate and replace parameter data and values

        /// <summary>
        /// Handles all dynamic data parameters
        /// </summary>
        /// <param name="propertyId">Holds the property id where the dynamic data should be found</param>
        /// <param name="propertyValue">The property value</param>
        /// <param name="ignoreManualParameters">Flag that indicates if manual parameters should be ignored or not</param>
        private string InitializeParameters(int propertyId, string propertyValue, bool ignoreManualParameters)
        {
            // Works on the ids matched by the last GetDynamicDataMatches call, so each call must
            // come right after the matches for the same text are gathered.
            foreach (string parameterId in _dynamicDataManager.GetUsedDynamicParameterIds())
            {
                DynamicParameter matchedDynamicParameter = CurrentProject.DynamicParameters.First(
                    x => string.Compare(x.Id, parameterId, StringComparison.OrdinalIgnoreCase) == 0);

                // adjust the value if needed
                var regex = new Regex(string.Format("{{{0}}}", parameterId));
                // With manual parameters ignored, the placeholder is rewritten to the parameter
                // name and no entry is added to _parameterDataList, so it takes no part in the
                // value combinations.
                if (ignoreManualParameters && 
                    "manual".Equals(matchedDynamicParameter.GenerationType, StringComparison.OrdinalIgnoreCase))
                {
                    propertyValue = regex.Replace(propertyValue, string.Format("{{{0}}}", matchedDynamicParameter.Name));
                    continue;
                }

                // Each occurrence gets its own internal placeholder, such as "{id-0}", "{id-1}".
                // The counter runs across the URL, body and headers, so the placeholders are
                // unique within the request and each can take its own value.
                var internalParameterIdValue = string.Format("{{{0}}}", matchedDynamicParameter.Id + "-" + _internalIdValue.ToString(CultureInfo.InvariantCulture));
                ParameterData parameterData = new ParameterData
                {
                    InternalParameterId = internalParameterIdValue,
                    ParameterId = matchedDynamicParameter.Id,
                    PropertyId = propertyId,
                    ValuesCount = matchedDynamicParameter.ValuesCount,
                    UrlEncode = matchedDynamicParameter.PercentEncode
                };
                // Only the first remaining occurrence is replaced. A parameter used twice in one
                // text appears twice in the used ids and is consumed once per loop pass.
                propertyValue = regex.Replace(propertyValue, internalParameterIdValue, 1);

                _parameterDataList.Add(parameterData);
                _internalIdValue++;
            }

            return propertyValue;
        }

        /// <summary>
        /// Handles the chainings
        /// </summary>
        /// <param name="propertyValue">The property value</param>
        /// <param name="globalEncodingEnabled">Flag that indicates if the url encoded option is enabled for the parameter</param>
        private ChainingResult HandleChaining(string propertyValue, bool globalEncodingEnabled)
        {
            List<string> usedChainingIds = _dynamicDataManager.GetUsedChainingIds();
            bool stopExecution = false;
            foreach (string chainingId in usedChainingIds)
            {
                // First throws when a used chaining id has no entry in the project chainings.
                Chaining projectChaining = CurrentProject.Chainings.First(x => string.Compare(x.Id, chainingId, StringComparison.OrdinalIgnoreCase) == 0);

                string propertyNewValue = string.Empty;
                string replacementDataFunction = projectChaining.Function;
                string replacementDataFunctionEncoding = string.Empty;
                bool globalChainingApplied = false;

                // check for global chaining value
                if (projectChaining.IsGlobal && _globalChainingData != null)
                {
                    var globalChaining = _globalChainingData.FirstOrDefault(x => string.Compare(x.Id, projectChaining.Id, StringComparison.OrdinalIgnoreCase) == 0);
                    if (globalChaining != null)
                    {
                        propertyNewValue = globalChaining.ReplacementValue;
                        replacementDataFunction = globalChaining.Function;
                        replacementDataFunctionEncoding = globalChaining.FunctionEncoding;
                        globalChainingApplied = true;
                    }
                }

                // extract the chaining data
                if (!globalChainingApplied)
                {
                    switch (projectChaining.Type)
                    {
                        case "requesturl":
                        case "requesturlp":
                            // URL regex or entire Url
                            propertyNewValue = string.IsNullOrEmpty(projectChaining.Regex)
                                                   ? PreviousExecutionData.RequestUrl
                                                   : ExtractRegexGroupValue(
                                                       PreviousExecutionData.RequestUrl, projectChaining.Regex,
                                                       projectChaining.MatchCase);
                            replacementDataFunctionEncoding = PreviousExecutionData.RequestEncoding;
                            break;
                        case "responseurl":
                        case "responseurlp":
                            // url regex or entire url
                            propertyNewValue = string.IsNullOrEmpty(projectChaining.Regex)
                                                   ? PreviousExecutionData.ResponseUrl
                                                   : ExtractRegexGroupValue(
                                                       PreviousExecutionData.ResponseUrl, projectChaining.Regex,
                                                       projectChaining.MatchCase);
                            replacementDataFunctionEncoding = PreviousExecutionData.ResponseEncoding;
                            break;
                        case "requestbody":
                        case "requestbodyp":
                            // requestbodp regex or entire requestbody
                            propertyNewValue = string.IsNullOrEmpty(projectChaining.Regex)
                                                   ? PreviousExecutionData.RequestBody
                                                   : ExtractRegexGroupValue(
                                                       PreviousExecutionData.RequestBody, projectChaining.Regex,
                                                       projectChaining.MatchCase);
                            replacementDataFunctionEncoding = PreviousExecutionData.RequestEncoding;
                            break;
                        case "responsebody":
                        case "responsebodyp":
                            // The response body is converted with the response encoding before the
                            // regex is applied.
                            string responseBody = DataConversionUtils.PrepareResponseBody(
                                PreviousExecutionData.ResponseBody, PreviousExecutionData.ResponseEncoding);
                            propertyNewValue = string.IsNullOrEmpty(projectChaining.Regex)
                                                   ? responseBody
                                                   : ExtractRegexGroupValue(
                                                       responseBody, projectChaining.Regex,
                                                       projectChaining.MatchCase);
                            replacementDataFunctionEncoding = PreviousExecutionData.ResponseEncoding;
                            break;
                        case "requestheader":
                        case "requestheaderp":
                            // requestheader regex or entire header
                            string headerValue = ObtainHeaderValue(
                                PreviousExecutionData.RequestHeaders, projectChaining.ItemName);
                            propertyNewValue = string.IsNullOrEmpty(projectChaining.Regex)
                                                   ? headerValue
                                                   : ExtractRegexGroupValue(
                                                       headerValue, projectChaining.Regex,
                                                       projectChaining.MatchCase);
                            replacementDataFunctionEncoding = PreviousExecutionData.RequestEncoding;
                            break;
                        case "responseheader":
                        case "responseheaderp":
                            // responseheader regex or entire header
                            headerValue = ObtainHeaderValue(
                                PreviousExecutionData.ResponseHeaders, projectChaining.ItemName);
                            propertyNewValue = string.IsNullOrEmpty(projectChaining.Regex)
                                                   ? headerValue
                                                   : ExtractRegexGroupValue(
                                                       headerValue, projectChaining.Regex,
                                                       projectChaining.MatchCase);
                            replacementDataFunctionEncoding = PreviousExecutionData.ResponseEncoding;
                            break;
                        case "responsebodyxpath":
                            // responsexpath xpath or entire body
                            responseBody = DataConversionUtils.PrepareResponseBody(
                                PreviousExecutionData.ResponseBody, PreviousExecutionData.ResponseEncoding, true);
                            propertyNewValue =
                                EngineProcedures.ExtractValueWithQuery(
                                    responseBody, projectChaining.ItemName,
                                    projectChaining.NsPrefix, projectChaining.NsUri,
                                    GlobalValues.QueryTypeEnum.Xpath, true);
                            replacementDataFunctionEncoding = PreviousExecutionData.ResponseEncoding;
                            break;
                        case "responsebodyjsonpath":
                            // responsejsonpath json path or entire body
                            responseBody = DataConversionUtils.PrepareResponseBody(
                                PreviousExecutionData.ResponseBody, PreviousExecutionData.ResponseEncoding, true);
                            propertyNewValue =
                                EngineProcedures.ExtractValueWithQuery(
                                    responseBody, projectChaining.ItemName, string.Empty,
                                    string.Empty, GlobalValues.QueryTypeEnum.JsonPath, true);
                            replacementDataFunctionEncoding = PreviousExecutionData.ResponseEncoding;
                            break;
                    }

                    // add default value
                    propertyNewValue = string.IsNullOrEmpty(propertyNewValue)
                                           ? projectChaining.DefaultValue
                                           : propertyNewValue;

                    // handle empty values
                    propertyNewValue = propertyNewValue ?? string.Empty;

                    // store global chaining data
                    if (projectChaining.IsGlobal)
                    {
                        if (_globalChainingData == null)
                        {
                            _globalChainingData = new List<GlobalChaining>();
                        }
                        var globalChaining = new GlobalChaining
                        {
                            Id = projectChaining.Id,
                            ReplacementValue = propertyNewValue,
                            Function = replacementDataFunction,
                            FunctionEncoding = replacementDataFunctionEncoding
                        };
                        _globalChainingData.Add(globalChaining);
                    }
                }

                // apply function
                if (!string.IsNullOrWhiteSpace(replacementDataFunction))
                {
                    // The function passed here is the project chaining's own, while the check
                    // above uses the function stored with the global entry.
                    propertyNewValue = ApplyFunctionToData(propertyNewValue, projectChaining.Function, replacementDataFunctionEncoding);
                }

                // url encode if needed
                if (globalEncodingEnabled && projectChaining.PercentEncode == null ||
                     (projectChaining.PercentEncode != null && (bool) projectChaining.PercentEncode))
                {
                    propertyNewValue = UrlUtils.UrlEncodeValue(propertyNewValue, CurrentProject.RequestEncoding);
                }

                // monitor stop execution
                if (string.IsNullOrEmpty(propertyNewValue) && projectChaining.ExecutionBehavior == (int)GlobalValues.ChainingBehavior.StopOnEmpty)
                {
                    stopExecution = true;
                }

                // replace the chaining value
                propertyValue = ReplaceChainingWithData(chainingId, propertyValue, propertyNewValue);
            }

            return new ChainingResult { PropertyValue = propertyValue, StopExecution = stopExecution };
        }

        ///<summary>
        /// Extracts the value of the first group of the value based on the given regex
        ///</summary>
        ///<param name="data">The data</param>
        ///<param name="regex">The regex pattern</param>
        ///<param name="matchCase">Flag that indicates if the match should consider case</param>
        ///<returns>Returns a string with the value of the group 1</returns>
        private string ExtractRegexGroupValue(string data, string regex, bool matchCase)
        {
            return ExtractRegexGroupValue(data, regex, matchCase, 1);
        }

        ///<summary>
        /// Applies the given function to the given data
        ///</summary>
        ///<param name="data">The data to apply the function to</param>
        ///<param name="expression">The expression to apply</param>
        ///<param name="dataEncoding">Holds the data encoding value</param>
        ///<returns>Returns a string with the data parsed according to the given expression</returns>
        private string ApplyFunctionToData(string data, string expression, string dataEncoding)
        {
            // Empty data and a blank expression are returned unchanged, so a null input stays null
            // here.
            if (string.IsNullOrEmpty(data) || string.IsNullOrWhiteSpace(expression))
            {
                return data;
            }

            // The encoding falls back to utf-8 when the recorded encoding is not supported, so the
            // conversions below always have a usable encoding.
            string encoding = OtherUtils.IsEncodingSupported(dataEncoding) ? dataEncoding : "utf-8";

            string[] functions = expression.Split(new[] { '(' }, StringSplitOptions.None);
            // The function chain is written as nested calls, such as "UPPER(TRIM(x))". Splitting
            // on '(' gives ["UPPER", "TRIM", "x))"]. The last piece is the argument text and is
            // dropped, and the rest run innermost first: TRIM, then UPPER.
            foreach (var function in functions.Take(functions.Length - 1).Reverse())
            {
                switch (function.ToUpperInvariant())
                {
                    case "BASE64ENCODE":
                        data = DataConversionUtils.ConvertStringToBase64(data, encoding);
                        break;
                    case "BASE64DECODE":
                        try
                        {
                            data = DataConversionUtils.ConvertStringFromBase64(data, encoding);
                        }
                        catch (FormatException)
                        {
                            // A value that is not valid base64 becomes empty instead of failing
                            // the request, so a stop-on-empty check can still act on it.
                            data = string.Empty;
                        }
                        break;
                    case "UPPER":
                        data = DataConversionUtils.ToUpper(data);
                        break;
                    case "LOWER":
                        data = DataConversionUtils.ToLower(data);
                        break;
                    case "TRIM":
                        data = DataConversionUtils.Trim(data);
                        break;
                    case "TRIMSTART":
                        data = DataConversionUtils.TrimStart(data);
                        break;
                    case "TRIMEND":
                        data = DataConversionUtils.TrimEnd(data);
                        break;
                    case "HTMLENCODE":
                        data = DataConversionUtils.HtmlEncodeValue(data);
                        break;
                    case "HTMLDECODE":
                        data = DataConversionUtils.HtmlDecodeValue(data);
                        break;
                    case "URLENCODE":
                        data = UrlUtils.UrlEncodeValue(data, encoding);
                        break;
                    case "URLDECODE":
                        data = UrlUtils.UrlDecodeValue(data, encoding);
                        break;
                    default:
                        // Any name that is not a built-in function is passed on as the hash
                        // algorithm name.
                        data = EncryptionUtils.HashData(data, function, encoding);
                        break;
                }
            }

            return data;
        }

        /// <summary>
        /// Obtains the header value for the given header name
        /// </summary>
        /// <param name="headers">Holds the header list</param>
        /// <param name="headerName">Holds the header name</param>
        /// <returns>Returns the string vallue or empty if not found</returns>
        private string ObtainHeaderValue(IEnumerable<ExecutionHeader> headers, string headerName)
        {
            if (headers == null)
            {
                return string.Empty;
            }

            ExecutionHeader header = headers.FirstOrDefault(
                x => string.Compare(x.Name, headerName, StringComparison.OrdinalIgnoreCase) == 0);
            if (header != null)
            {
                return header.Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Replaces the chaining with the replacement value
        /// </summary>
        /// <param name="chainingId">Holds the chaining id</param>
        /// <param name="propertyValue">The property value</param>
        /// <param name="replacementValue">The replacement value</param>
        /// <returns>Returns the updated value</returns>
        private string ReplaceChainingWithData(string chainingId, string propertyValue, string replacementValue)
        {
            return CreateChainingIdRegex(chainingId).Replace(propertyValue, replacementValue);
        }

        /// <summary>
        /// Extracts the value of the string based on the given regex and index
        /// </summary>
        /// <param name="value">Holds the value to search</param>
        /// <param name="regexPattern">Holds the regex pattern</param>
        /// <param name="matchCase">Flag that indicates if the case should be matched</param>
        /// <param name="groupIndex">Holds the group to return</param>
        /// <returns>Returns the value of the group</returns>
        private string ExtractRegexGroupValue(string value, string regexPattern, bool matchCase, int groupIndex)
        {
            RegexOptions options = RegexOptions.None;
            if (!matchCase)
            {
                options |= RegexOptions.IgnoreCase;
            }

            var regex = new Regex(regexPattern, options);
            // Null input is matched as an empty string.
            Match match = regex.Match(value ?? string.Empty);
            // No match, or a group index past the groups in the pattern, yields an empty string
            // rather than an exception.
            if (!match.Success || match.Groups.Count <= groupIndex)
            {
                return string.Empty;
            }

            return match.Groups[groupIndex].Value;
        }

        /// <summary>
        /// Creates a chaining id regex used to find parameters to replace
        /// </summary>
        /// <param name="chainingId">The chaining id</param>
        /// <returns>Returns a regex replacement object</returns>
        private Regex CreateChainingIdRegex(string chainingId)
        {
            return new Regex(string.Format("{{{0}}}", chainingId));
        }
        #endregion

        #region calculate and replace parameter value
        /// <summary>
        /// Calculates the Cartesian Product value for the current execution index
        /// </summary>
        /// <param name="parameterLengths">Holds the list of array lengths of each data to include</param>
        /// <param name="executionIndex">Holds the execution (request) index</param>
        /// <returns>Returns an integer array with the value of each request data array</returns>
        private int[] CalculateCartesianProductValue(IList<int> parameterLengths, int executionIndex)
        {
            // Mixed-radix decomposition where the last parameter varies fastest. For lengths [2,
            // 3] and index 4: the first digit is floor(4 / 3) % 2 = 1 and the second is floor(4 /
            // 1) % 3 = 1, giving [1, 1]. Indexes at or above the product of all lengths wrap
            // around through the modulo.
            double boundedValue = executionIndex;
            int total = parameterLengths.Count;
            var currentValues = new int[total];
            for (int i = 0; i < total; i++)
            {
                // The divisor is the product of the lengths of every later parameter, or 1 for the
                // last one. A zero length makes this divisor zero, so the double division yields
                // infinity or NaN before the int cast.
                int difference = i == total - 1 ? 1 : parameterLengths.Skip(i + 1).Aggregate(
                    (totalValue, nextValue) => totalValue * nextValue);
                currentValues[i] = (int)Math.Floor(boundedValue / difference) % parameterLengths[i];
            }

            return currentValues;
        }

        /// <summary>
        /// Gets the next parameter execution data
        /// </summary>
        /// <param name="executionIndex">Holds the execution index</param>
        public void GetNextRequestData(int executionIndex)
        {
            string propertyBodyValue;
            if (_parameterDataList.Count > 0)
            {
                // The lengths are taken in list order, so the reversal done in AddItemData decides
                // which parameter varies fastest across executions.
                int[] currentIdValues = CalculateCartesianProductValue(
                    _parameterDataList.Select(x => x.ValuesCount).ToArray(), executionIndex);
                int totalValues = 0;

                foreach (ParameterData parameterData in _parameterDataList)
                {
                    DynamicParameter matchedDynamicParameter = CurrentProject.DynamicParameters.First(
                        x => string.Compare(x.Id, parameterData.ParameterId, StringComparison.OrdinalIgnoreCase) == 0);

                    // check for the value of the parameter to be reused
                    if (string.Compare(matchedDynamicParameter.GenerationType, "random", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // A random parameter that appears more than once gets one shared value:
                        // the first entry already marked as determined supplies it. This makes
                        // every occurrence in the URL, body and headers carry the same random
                        // value.
                        var findParameterData = _parameterDataList.FirstOrDefault(p => p.ParameterId == matchedDynamicParameter.Id && p.IsValueDetermined);
                        if (findParameterData != null)
                        {
                            parameterData.OriginalValue = findParameterData.OriginalValue;
                            parameterData.EncodedValue = findParameterData.EncodedValue;
                            parameterData.IsValueDetermined = true;
                            // The value index advances even on the reuse path, so currentIdValues
                            // stays aligned with the entries of _parameterDataList.
                            totalValues++;
                            continue;
                        }
                    }

                    // calculate the parameter value
                    parameterData.OriginalValue = CalculateCurrentParameterValue(
                        matchedDynamicParameter, currentIdValues[totalValues], true);

                    // check if there is a function to apply
                    if (!string.IsNullOrWhiteSpace(matchedDynamicParameter.Function))
                    {
                        parameterData.OriginalValue = ApplyFunctionToData(parameterData.OriginalValue, matchedDynamicParameter.Function, CurrentProject.RequestEncoding);
                    }

                    // url encode the value
                    parameterData.EncodedValue = UrlUtils.UrlEncodeValue(parameterData.OriginalValue, CurrentProject.RequestEncoding);
                    parameterData.IsValueDetermined = true;
                    totalValues++;
                }

                // process url parameters
                ExecutionData.RequestData.Url = ReplaceParametersWithCurrentValues(UrlPropertyId,
                    _originalUrl, ExecutionData.RequestData.EncodeQueryString);

                // add display url
                ExecutionData.DisplayUrl = ExecutionData.RequestData.Url;

                // process body parameters
                propertyBodyValue = ReplaceParametersWithCurrentValues(BodyPropertyId,
                    _originalBody, ExecutionData.RequestData.EncodeForm);

                // process header parameters
                foreach (Header header in _headersToInclude)
                {
                    // Headers are updated in place on the same objects that are set as ItemHeaders
                    // below.
                    header.Name = ReplaceParametersWithCurrentValues(HeaderPropertyId, header.Name, false);
                    header.Value = ReplaceParametersWithCurrentValues(HeaderPropertyId, header.Value, false);
                }
            }
            else
            {
                // no dynamic parameter have been used
                ExecutionData.RequestData.Url = _originalUrl;
                propertyBodyValue = _originalBody;
                ExecutionData.DisplayUrl = _originalUrl;
            }

            // prepend the URL scheme with HTTP:// if needed
            ExecutionData.RequestData.Url = UrlUtils.PrependUrlScheme(ExecutionData.RequestData.Url);
            ExecutionData.DisplayUrl = UrlUtils.PrependUrlScheme(ExecutionData.DisplayUrl);

            // add display values
            ExecutionData.RequestData.DisplayBody = propertyBodyValue;

            // handle multi-part data
            if (ExecutionData.RequestData.BodySource == (int) GlobalValues.BodySourceType.MultiPart)
            {
                // The multi-part manager is created once and reused for every execution of this
                // manager.
                if (_multiPartManager == null)
                {
                    _multiPartManager = new MultiPartDataManager();
                }
                _multiPartManager.BasePath = ExecutionData.RequestData.BasePath;
                _multiPartManager.Body = propertyBodyValue;
                _multiPartManager.ParseMultiPartData();
                ExecutionData.RequestData.BodyMultiPart = _multiPartManager.MultiPartData;
            }

            // add headers
            ExecutionData.RequestData.ItemHeaders = _headersToInclude;
        }

        /// <summary>
        /// Handles the logic for internal project variables for properties not handled by the dynamic data logic
        /// </summary>  
        public void HandleInternalProjectVariables()
        {
            // Runs on the already built request values, so GetNextRequestData must have set the
            // URL, the body and the headers before this is called.
            foreach (InternalProjectVariable data in GlobalValues.InternalProjectVariables)
            {
                ExecutionData.RequestData.Url = ReplaceInternalVariableWithValue(data.Id, data.Property, ExecutionData.RequestData.Url);
                // The display URL is kept equal to the request URL after each variable
                // replacement.
                ExecutionData.DisplayUrl = ExecutionData.RequestData.Url;
                ExecutionData.RequestData.DisplayBody = ReplaceInternalVariableWithValue(data.Id, data.Property, ExecutionData.RequestData.DisplayBody);
                foreach (Header header in ExecutionData.RequestData.ItemHeaders)
                {
                    header.Name = ReplaceInternalVariableWithValue(data.Id, data.Property, header.Name);
                    header.Value = ReplaceInternalVariableWithValue(data.Id, data.Property, header.Value);
                }
            }
        }

        /// <summary>
        /// Obtains the default parameter value
        /// </summary>
        /// <param name="parameterId">Holds the parameter id</param>
        /// <param name="parameterValue">Holds the current parameter value</param>
        /// <param name="executionIndex">Holds the execution index value</param>
        /// <returns>Returns a string with the default value of the parameter</returns>
        public string GetDefaultParameterValue(string parameterId, string parameterValue = null, int executionIndex = 0)
        {
            DynamicParameter matchedDynamicParameter = CurrentProject.DynamicParameters.First(
                        x => string.Compare(x.Id, parameterId, StringComparison.OrdinalIgnoreCase) == 0);

            // A given value skips generation, but the parameter's function is still applied to it.
            // Generation here uses the project file location rather than the execution base path.
            string propertyValue = parameterValue ?? CalculateCurrentParameterValue(matchedDynamicParameter, executionIndex, false);
            propertyValue = ApplyFunctionToData(propertyValue, matchedDynamicParameter.Function, CurrentProject.RequestEncoding);

            return propertyValue;
        }

        /// <summary>
        /// Replaces the data parameter with the corresponding values
        /// </summary>
        /// <param name="propertyId">Holds the property id to process</param>
        /// <param name="value">Holds the value to process</param>
        /// <param name="globalEncodingEnabled">Flag that indicates if the url encoding option is enabled</param>
        private string ReplaceParametersWithCurrentValues(int propertyId, string value, bool globalEncodingEnabled)
        {
            // Only the placeholders recorded for this property are replaced. An explicit UrlEncode
            // setting on the parameter overrides the property's global encoding flag, and missing
            // values become empty.
            return _parameterDataList.Where(x => x.PropertyId == propertyId).Aggregate(
                value,
                (current, parameter) => Regex.Replace(
                    current,
                    parameter.InternalParameterId,
                    (globalEncodingEnabled && parameter.UrlEncode == null) ||
                     (parameter.UrlEncode != null && (bool)parameter.UrlEncode)
                        ? parameter.EncodedValue ?? string.Empty
                        : parameter.OriginalValue ?? string.Empty, RegexOptions.IgnoreCase));
        }

        /// <summary>
        /// Replaces the given variable with the actual value of the project
        /// </summary>
        /// <param name="internalVariableId">Holds the id of the internal variable</param>
        /// <param name="projectPropertyName">Holds the name of the project property that holds the data</param>
        /// <param name="executionPropertyValue">Holds the value for the property to process where the variable will be updated</param>
        /// <returns>Returns the value of the property with the variable updated</returns>
        private string ReplaceInternalVariableWithValue(string internalVariableId, string projectPropertyName, string executionPropertyValue)
        {
            string match = "{" + internalVariableId + "}";
            string replacementValue = string.Empty;

            // obtain the value to replace
            PropertyInfo propertyInfo = CurrentProject.GetType().GetProperty(projectPropertyName);
            // A property name not found on the project, or a null property value, replaces the
            // variable with an empty string.
            if (propertyInfo != null)
            {
                object value = propertyInfo.GetValue(CurrentProject, null);
                if (value != null)
                {
                    replacementValue = value.ToString();
                }
            }
            
            // The variable id is used as a regex pattern and matched without regard to case.
            return Regex.Replace(executionPropertyValue, match, replacementValue, RegexOptions.IgnoreCase);
        }
        #endregion

        #region helper
        /// <summary>
        /// Calculates the current parameter value
        /// </summary>
        /// <param name="parameter">Holds the dynamic data</param>
        /// <param name="valueIndex">Holds the index value to use</param>
        /// <param name="isExecution">Flag indicating if the request is for an execution</param>
        private string CalculateCurrentParameterValue(DynamicParameter parameter, int valueIndex, bool isExecution)
        {
            string propertyValue = string.Empty;
            
            // process based on the generation logic of the parameter
            switch (parameter.GenerationType)
            {
                // return a static list value
                case "list":
                    // order based on the behavior of the list
                    if (parameter.ListBehavior == (int) GlobalValues.ParameterListBehavior.InOrder)
                    {
                        // in order
                        propertyValue = parameter.ListValues[valueIndex];
                    }
                    if (parameter.ListBehavior == (int) GlobalValues.ParameterListBehavior.Random)
                    {
                        // random
                        int minValue = 0;
                        // The count is passed as the upper bound. The random number case passes
                        // maximum + 1, so the upper bound is treated as exclusive and every list
                        // index is reachable.
                        int maxValue = parameter.ListValues.Count;
                        int randomIndex = NumericUtils.GenerateRandomInteger(minValue, maxValue);
                        propertyValue = parameter.ListValues[randomIndex];
                    }
                    break;
                // return an incremental value
                case "increment":
                    switch (parameter.DataType)
                    {
                        case "number":
                            // Linear progression from the minimum. With minimum 10, increment 5
                            // and index 3, the value is 10 + 5 * 3 = 25.
                            var numericValue = 
                                decimal.Parse(parameter.MinimumValue, CultureInfo.InvariantCulture) + 
                                decimal.Parse(parameter.Increment, CultureInfo.InvariantCulture) * valueIndex;
                            propertyValue = GetDisplayValue(numericValue, parameter.NumberType, parameter.NumberFormat);
                            break;
                        case "date":
                            // An unknown increment unit leaves the default DateTime value.
                            DateTime dateTimeValue = new DateTime();
                            DateTime minValue = DateTime.Parse(parameter.MinimumValue, CultureInfo.InvariantCulture);
                            // The step is the increment times the index in the chosen unit, so
                            // index 2 with increment 7 in days adds 14 days.
                            int increment = Convert.ToInt32(parameter.Increment) * valueIndex;
                            switch (parameter.DateIncrementType)
                            {
                                case "day":
                                    dateTimeValue = minValue.AddDays(increment);
                                    break;
                                case "month":
                                    dateTimeValue = minValue.AddMonths(increment);
                                    break;
                                case "year":
                                    dateTimeValue = minValue.AddYears(increment);
                                    break;
                                case "second":
                                    dateTimeValue = minValue.AddSeconds(increment);
                                    break;
                                case "minute":
                                    dateTimeValue = minValue.AddMinutes(increment);
                                    break;
                                case "hour":
                                    dateTimeValue = minValue.AddHours(increment);
                                    break;
                            }
                            propertyValue = GetDisplayValue(dateTimeValue, parameter.DateFormat);
                            break;
                    }
                    break;
                // read the value from a local file
                case "file":
                    string path = string.Empty;
                    // During execution the base path set in AddProjectData is used. Otherwise the
                    // path is taken from the project file location directly, which stays empty for
                    // an unsaved project.
                    if (isExecution)
                    {
                        path = ExecutionData.RequestData.BasePath;
                    }
                    else if (!string.IsNullOrEmpty(CurrentProject.FileLocation))
                    {
                        path = Path.GetDirectoryName(CurrentProject.FileLocation);
                    }

                    // compose full path
                    string fullFilePath = InputOutputUtils.CreateFullFilePath(path, parameter.Filename);
                    // An empty path means no file could be resolved, and the value stays empty.
                    if (string.IsNullOrEmpty(fullFilePath)) break;

                    // handle potential BOM for XPath and JsonPath detection
                    bool hasXpathToApply = !string.IsNullOrWhiteSpace(parameter.XpathExpression);
                    bool hasJsonPathToApply = !string.IsNullOrWhiteSpace(parameter.JsonPathExpression);
                    bool hasRegexToApply = !string.IsNullOrWhiteSpace(parameter.Regex);
                    try
                    {
                        using (var sr = new StreamReader(fullFilePath, Encoding.GetEncoding(parameter.FileEncoding)))
                        {
                            propertyValue = sr.ReadToEnd();

                            // handle the BOM is found
                            if (hasJsonPathToApply || hasXpathToApply)
                            {
                                propertyValue = propertyValue.RemoveBomFromString(parameter.FileEncoding);
                            }

                            // handle regex if present
                            if (hasRegexToApply)
                            {
                                // For file parameters the value index selects the regex group,
                                // offset by one because group 0 is the whole match. Index 0 reads
                                // group 1, index 1 reads group 2.
                                propertyValue = ExtractRegexGroupValue(propertyValue, parameter.Regex, parameter.MatchCase, valueIndex + 1);
                            }

                            // handle json path if present
                            if (hasJsonPathToApply)
                            {
                                propertyValue = EngineProcedures.ExtractValueWithQuery(
                                    propertyValue, parameter.JsonPathExpression, null, null,
                                    GlobalValues.QueryTypeEnum.JsonPath, true);
                            }

                            // handle xpath if present
                            if (hasXpathToApply)
                            {
                                propertyValue = EngineProcedures.ExtractValueWithQuery(
                                    propertyValue, parameter.XpathExpression,
                                    parameter.NsPrefix, parameter.NsUri,
                                    GlobalValues.QueryTypeEnum.Xpath, true);
                            }
                        }
                    }
                    catch (IOException ioe)
                    {
                        // IO failures are rethrown with the file path in the message, and the
                        // inner exception is not kept.
                        throw new IOException(string.Format(Messages.readFileParameterError, fullFilePath, ioe.Message));
                    }
                    break;
                // set the manual value
                case "manual":
                    ManualParameter findValue = CurrentProject.ManualParameters.FirstOrDefault(
                        x => string.Compare(x.Id, parameter.Id, StringComparison.OrdinalIgnoreCase) == 0);
                    // A value saved in the project's manual parameters wins over the parameter's
                    // single value. When neither exists, the result is empty.
                    propertyValue = findValue != null ? findValue.Value : parameter.SingleValue ?? string.Empty;
                    break;
                // random value
                case "random":
                    switch (parameter.DataType)
                    {
                        case "number":
                            int minimum = int.Parse(parameter.MinimumValue, CultureInfo.InvariantCulture);
                            int maximum = int.Parse(parameter.MaximumValue, CultureInfo.InvariantCulture);
                            // The maximum is made inclusive by passing maximum + 1 as the upper
                            // bound.
                            int generatedValue = NumericUtils.GenerateRandomInteger(minimum, maximum + 1);
                            propertyValue = GetDisplayValue(generatedValue, parameter.NumberType, parameter.NumberFormat);
                            break;
                        case "date":
                            DateTime minDate = DateTime.Parse(parameter.MinimumValue, CultureInfo.InvariantCulture);
                            DateTime maxDate = DateTime.Parse(parameter.MaximumValue, CultureInfo.InvariantCulture);
                            // First throws when the date format id is not among the known
                            // parameter date formats.
                            DateTimeFormatType parameterDataFormat =
                                GlobalValues.ParameterDateTimeFormats.First(
                                    x => x.Id.Equals(parameter.DateFormat, StringComparison.OrdinalIgnoreCase));
                            DateTime generateDate = DateTimeUtils.GenerateRandomDateTime(minDate, maxDate, parameterDataFormat.FormatType);
                            propertyValue = GetDisplayValue(generateDate, parameter.DateFormat);
                            break;
                        case "guid":
                            propertyValue = OtherUtils.GenerateGuid(parameter.GuidFormat);
                            break;
                    }
                    break;
            }

            // return generated value
            return propertyValue;
        }

        /// <summary>
        /// Obtains the value formatted according to the number format
        /// </summary>
        /// <param name="value">Holds the value to format</param>
        /// <param name="parameterNumberType">Holds the number type</param>
        /// <param name="numberFormat">Holds a reference to the number format</param>
        /// <returns>Returns the formatted value according to the format</returns>
        private string GetDisplayValue(decimal value, string parameterNumberType, IFormatProvider numberFormat)
        {
            // First throws when the number type id is not among the known number types.
            NumberFormatType matchedNumberFormat = GlobalValues.NumberTypes.First(
                x => string.Compare(x.Id, parameterNumberType, StringComparison.OrdinalIgnoreCase) == 0);
            string format = NumericUtils.DetermineDecimalFormat(matchedNumberFormat.Format, value);
            return value.ToString(format, numberFormat);
        }

        /// <summary>
        /// Formats the value according to the date format
        /// </summary>
        /// <param name="value">Holds the value to format</param>
        /// <param name="dateFormat">Holds the date format value</param>
        /// <returns>Returns the formatted value</returns>
        private string GetDisplayValue(DateTime value, string dateFormat)
        {
            return value.ToString(dateFormat);
        }
        #endregion
    }
}
