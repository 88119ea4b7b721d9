/*
 * Converts between a request body and an editable list of name/value input elements, and can also
 * build that list from the fields of HTML forms read from a file or a URL. ParseHtml and ParseBody
 * fill InputElements, either from form fields or by splitting an existing form, query, multipart,
 * JSON or XML body, and the elements can be edited in between. ComposeBody then writes them back
 * into RequestBody in the format chosen by RequestBodyType. Elements with a DynamicParameterName
 * are written as "{name}" placeholders, and ComposeBody adds a matching project parameter for each
 * one that does not reuse an existing one, setting ProjectChanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;
using HtmlAgilityPack;
using HttpMaster.Data;
using HttpMaster.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net;
using System.Xml.Linq;
using System.Xml;

namespace HttpMaster.Engine
{
    public class RequestBodyBuilder
    {
        public string InternetAddress { private get; set; }
        public string DiskLocation { private get; set; }
        public string RequestEncoding { private get; set; }
        public Proxy Proxy { private get; set; }
        /// <summary>
        /// ParseHtml and ParseBody replace this list, and ComposeBody and the duplicate checks read
        /// it.
        /// </summary>
        public List<InputElement> InputElements { get; set; }
        public Project Project { private get; set; }
        /// <summary>
        /// Becomes true once ComposeBody has added at least one parameter to Project, and is never
        /// reset here.
        /// </summary>
        public bool ProjectChanged { get; private set; }
        public GlobalValues.RequestBodyTypeEnum RequestBodyType { private get; set; }
        /// <summary>
        /// ParseBody reads this as input and ComposeBody overwrites it as output.
        /// </summary>
        public string RequestBody { get; set; }
        /// <summary>
        /// ParseXml sets this from the root element it parses, and ComposeBody reads it, using
        /// "data" when it is blank.
        /// </summary>
        public string RootElement { get; set; }
        public int Timeout { get; set; }

        /// <summary>
        /// Returns false when the file is missing, the address is not an absolute URI, or the
        /// request fails with one of the filtered exceptions. On those early exits InputElements is
        /// left unchanged.
        /// </summary>
        public bool ParseHtml()
        {
            try
            {
                string htmlPageContent;
                if (!string.IsNullOrEmpty(DiskLocation))
                {
                    if (!File.Exists(DiskLocation))
                    {
                        return false;
                    }
                    // A local file takes precedence over InternetAddress. An unknown encoding name
                    // throws ArgumentException, which the exception filter below does not catch.
                    htmlPageContent = File.ReadAllText(DiskLocation, Encoding.GetEncoding(RequestEncoding));
                }
                else
                {
                    if (!Uri.TryCreate(InternetAddress, UriKind.Absolute, out var uri))
                    {
                        return false;
                    }
                    var urlCaller = new UrlCaller
                    {
                        InternetAddress = uri,
                        ResponseEncoding = RequestEncoding,
                        Proxy = Proxy,
                        Method = "GET",
                        Timeout = Timeout
                    };
                    urlCaller.CallUrl();
                    htmlPageContent = urlCaller.ResponseContent;
                }

                // The flag table is static, so this affects every later HtmlDocument in the
                // process. It makes the parser keep a form's fields nested under the form node,
                // which the Descendants lookups below depend on.
                HtmlNode.ElementsFlags.Remove("form");
                var document = new HtmlDocument();
                document.LoadHtml(htmlPageContent);

                var parentNodes = document.DocumentNode.Descendants("form");

                InputElements = new List<InputElement>();

                foreach (var parentNode in parentNodes)
                {
                    // Each form gets its own list of checkbox, radio and select values, so values
                    // with the same name are merged only inside one form.
                    if (parentNode.HasChildNodes)
                    {
                        var dynamicInputElements = new List<DynamicInputElement>();
                        foreach (var primaryHtmlElement in GlobalValues.PrimaryHtmlElements)
                        {
                            foreach (var childNode in parentNode.Descendants(primaryHtmlElement))
                            {
                                var name = GetAttributeValue("name", childNode);
                                if (string.IsNullOrEmpty(name))
                                {
                                    // A field with neither a name nor an id is skipped.
                                    name = GetAttributeValue("id", childNode);
                                }
                                if (!string.IsNullOrEmpty(name))
                                {
                                    switch (primaryHtmlElement)
                                    {
                                        case "input":
                                            {
                                                var type = GetAttributeValue("type", childNode);
                                                if (string.IsNullOrEmpty(type))
                                                {
                                                    // An input with no type counts as text, and the type
                                                    // is lowercased, so "TEXT" matches too. Types that
                                                    // are not listed, such as submit or button, are
                                                    // ignored.
                                                    type = "text";
                                                }
                                                type = type.ToLowerInvariant();
                                                switch (type)
                                                {
                                                    case "text":
                                                    case "date":
                                                    case "week":
                                                    case "time":
                                                    case "file":
                                                    case "password":
                                                    case "datetime":
                                                    case "hidden":
                                                    case "number":
                                                    case "search":
                                                    case "color":
                                                    case "month":
                                                    case "email":
                                                    case "range":
                                                    case "datetime-local":
                                                    case "tel":
                                                    case "url":
                                                        // A missing value attribute gives an empty string,
                                                        // because GetAttributeValue never returns null.
                                                        InputElements.Add(new InputElement
                                                        {
                                                            ElementName = name,
                                                            ElementType = type,
                                                            ElementValues = new List<string> { GetAttributeValue("value", childNode) },
                                                            UrlEncode = UrlUtils.ShouldUrlEncodeBody(RequestBodyType),
                                                        });
                                                        break;
                                                    case "checkbox":
                                                    case "radio":
                                                        // Checkboxes and radios are only collected here.
                                                        // They become a single element per name after the
                                                        // loop, once all of their values are known.
                                                        dynamicInputElements.Add(new DynamicInputElement
                                                        {
                                                            Name = name,
                                                            Value = GetAttributeValue("value", childNode),
                                                            Type = type
                                                        });
                                                        break;
                                                }
                                                break;
                                            }
                                        case "select":
                                            {
                                                var options = childNode.Descendants("option");
                                                // Each option adds its value attribute, not its
                                                // text, so an option with no value attribute
                                                // contributes an empty string.
                                                dynamicInputElements.AddRange(options.Select(optionElement => new DynamicInputElement
                                                {
                                                    Name = name,
                                                    Value = GetAttributeValue("value", optionElement),
                                                    Type = primaryHtmlElement
                                                }));
                                                break;
                                            }
                                        case "textarea":
                                            // A textarea's value is its inner HTML.
                                            InputElements.Add(new InputElement
                                            {
                                                ElementName = name,
                                                ElementType = primaryHtmlElement,
                                                ElementValues = new List<string> { childNode.InnerHtml },
                                                UrlEncode = UrlUtils.ShouldUrlEncodeBody(RequestBodyType)
                                            });
                                            break;
                                    }
                                }
                            }
                        }

                        // Names are grouped case-insensitively. For example, radios "Size" with S
                        // and "size" with M become one element named "Size" with the values [S,
                        // M], using the key and type of the first entry.
                        var groups = dynamicInputElements.GroupBy(x => x.Name, StringComparer.OrdinalIgnoreCase);

                        foreach (var group in groups)
                        {
                            InputElements.Add(new InputElement
                            {
                                ElementName = group.Key,
                                ElementType = group.First().Type,
                                ElementValues = new List<string>(group.Select(x => x.Value).ToList()),
                                UrlEncode = UrlUtils.ShouldUrlEncodeBody(RequestBodyType)
                            });
                        }
                    }
                }
                // The final list is sorted by name with the current culture, so elements from
                // different forms and tags are mixed into one alphabetical list.
                InputElements = InputElements.OrderBy(x => x.ElementName, StringComparer.CurrentCulture).ToList();
                return true;
            }
            catch (Exception ex) when (ex is WebException || ex is HttpRequestException || ex is TaskCanceledException)
            {
                return false;
            }
        }

        /// <summary>
        /// Only elements that will create a new parameter are checked. Names are compared
        /// case-insensitively, so "Id" and "ID" count as duplicates. Returns the first clashing
        /// group, or null if there is none.
        /// </summary>
        public IGrouping<string, InputElement> CheckForDuplicateParameter()
        {
            var q = InputElements
                .Where(y => !string.IsNullOrWhiteSpace(y.DynamicParameterName) && !y.ExistingProjectParameterNameSpecified)
                .GroupBy(y => y.DynamicParameterName, StringComparer.CurrentCultureIgnoreCase);
            return q.FirstOrDefault(grp => grp.Count() > 1);
        }

        public bool AreNamesInUseWithExistingProjectParameters()
        {
            return InputElements.Any(e => e.ExistingProjectParameterNameSpecified);
        }

        public void ComposeBody()
        {
            // Only JSON and XML use a writer; the other types append straight into a plain
            // StringBuilder.
            IBodyWriter bodyWriter = null;
            switch (RequestBodyType)
            {
                case GlobalValues.RequestBodyTypeEnum.Json:
                    bodyWriter = new JsonBodyWriter(1000);
                    break;
                case GlobalValues.RequestBodyTypeEnum.Xml:
                    bodyWriter = new XmlBodyWriter(RequestEncoding, 1000);
                    break;
            }
            // For JSON and XML the builder belongs to the writer, so RequestBody is read from it
            // after FlushData.
            var builder = bodyWriter == null ? new StringBuilder(1000) : bodyWriter.Builder;
            try
            {
                var formPostIsFirstLine = true;
                foreach (var item in InputElements)
                {
                    var elementName = item.ElementName;
                    var elementValue = item.ElementValue;
                    var nameUrlEncode = item.UrlEncode;
                    var valueUrlEncode = item.UrlEncode;
                    if (!string.IsNullOrWhiteSpace(item.DynamicParameterName))
                    {
                        if (!item.ExistingProjectParameterNameSpecified)
                        {
                            // Each element that is not marked as using an existing project
                            // parameter adds a new parameter to Project before its placeholder is
                            // written.
                            CreateParameter(item);
                        }
                        // A parameter element is written as the placeholder "{Name}" in place of
                        // its value, and the placeholder is never URL-encoded, so the braces stay
                        // intact.
                        elementValue = string.Format("{{{0}}}", item.DynamicParameterName);
                        valueUrlEncode = false;
                    }

                    elementName = PrepareElementString(elementName, nameUrlEncode);
                    elementValue = PrepareElementString(elementValue, valueUrlEncode);

                    // Custom matches neither this branch nor the writer branch below, so a Custom
                    // body always comes out empty.
                    if (RequestBodyType == GlobalValues.RequestBodyTypeEnum.Form ||
                        RequestBodyType == GlobalValues.RequestBodyTypeEnum.Query ||
                        RequestBodyType == GlobalValues.RequestBodyTypeEnum.FormMultiPart)
                    {
                        // The delimiter goes before every pair except the first, so "a=1", "b=2"
                        // joined with "&" gives "a=1&b=2"; a multipart body has a pair a line.
                        if (!formPostIsFirstLine)
                        {
                            var delimiter = GetDelimiter();
                            builder.Append(delimiter);
                        }
                        builder.Append(elementName);
                        builder.Append("=");
                        builder.Append(elementValue);
                    }
                    if (bodyWriter != null)
                    {
                        if (RequestBodyType == GlobalValues.RequestBodyTypeEnum.Xml || RequestBodyType == GlobalValues.RequestBodyTypeEnum.Json)
                        {
                            if (formPostIsFirstLine)
                            {
                                // The root object is opened before the first element, so an empty
                                // InputElements list produces no object at all and an empty body.
                                bodyWriter.WriteObjectStart(string.IsNullOrWhiteSpace(RootElement) ? "data" : RootElement);
                            }
                            bodyWriter.WriteElementName(elementName);
                            if (RequestBodyType == GlobalValues.RequestBodyTypeEnum.Xml)
                            {
                                bodyWriter.WriteElementValue(elementValue);
                            }
                            if (RequestBodyType == GlobalValues.RequestBodyTypeEnum.Json)
                            {
                                // The checks run in order: "true" is written as a boolean, "42" as
                                // an int, and "4.5" as a decimal. Because NumberStyles.Any allows
                                // group separators, "1,000" is written as the number 1000.
                                var boolValidation = IsValidBool(elementValue);
                                var intValidation = IsValidInteger(elementValue);
                                var decimalValidation = IsValidDecimal(elementValue);

                                if (boolValidation.IsValid)
                                {
                                    bodyWriter.WriteElementValue(boolValidation.Content);
                                }
                                else if (intValidation.IsValid)
                                {
                                    bodyWriter.WriteElementValue(intValidation.Content);
                                }
                                else if (decimalValidation.IsValid)
                                {
                                    bodyWriter.WriteElementValue(decimalValidation.Content);
                                }
                                else if ("null".Equals(elementValue, StringComparison.OrdinalIgnoreCase))
                                {
                                    // The text "null", in any case, becomes a JSON null. This
                                    // matches how ParseJson turns a null back into the text
                                    // "null".
                                    bodyWriter.WriteNullValue();
                                }
                                else
                                {
                                    // Anything else, including a "{Name}" placeholder, is written
                                    // as a string.
                                    bodyWriter.WriteElementValue(elementValue);
                                }
                            }
                            // The object is closed when the current item is the same instance as
                            // the list's last element.
                            if (item == InputElements.Last())
                            {
                                bodyWriter.WriteObjectEnd();
                                bodyWriter.FlushData();
                            }
                        }
                    }
                    formPostIsFirstLine = false;
                }

                RequestBody = builder.ToString();
            }
            finally
            {
                // The writer is disposed even if composing throws, and in that case RequestBody
                // keeps its previous value.
                bodyWriter?.Dispose();
            }
        }

        private string PrepareElementString(string name, bool urlEncode)
        {
            return !urlEncode ? name : UrlUtils.UrlEncodeValue(name, RequestEncoding);
        }

        private string GetAttributeValue(string name, HtmlNode element)
        {
            var property = element.Attributes.FirstOrDefault(x => string.Compare(x.Name, name, StringComparison.OrdinalIgnoreCase) == 0);
            return property == null ? string.Empty : property.Value;
        }

        /// <summary>
        /// The element's value is split on commas: "a,b,c" creates a list parameter with three
        /// values, while "a" creates a default parameter holding that value. Each call takes a new
        /// item id from the ProjectManager.
        /// </summary>
        private void CreateParameter(InputElement inputElement)
        {
            var projectAdmin = new ProjectManager
            {
                CurrentProject = Project
            };
            var newParameterItemId = projectAdmin.GetNewItemId();
            var elementValues = inputElement.ElementValue.Split(',').ToList();
            if (elementValues.Count > 1)
            {
                projectAdmin.AddListParameter(newParameterItemId, inputElement.DynamicParameterName, elementValues);
            }
            else
            {
                projectAdmin.AddDefaultParameter(newParameterItemId, inputElement.DynamicParameterName, inputElement.ElementValue);
            }
            projectAdmin.UpdateAfterSave();
            ProjectChanged = true;
        }

        public void ParseBody()
        {
            // The list is cleared first, so a blank body or a Custom body both leave it empty.
            InputElements = new List<InputElement>();
            if (string.IsNullOrWhiteSpace(RequestBody))
            {
                return;
            }
            var list = new List<(string Item1, string Item2)>();
            switch (RequestBodyType)
            {
                case GlobalValues.RequestBodyTypeEnum.Custom:
                    return;
                case GlobalValues.RequestBodyTypeEnum.Form:
                case GlobalValues.RequestBodyTypeEnum.Query:
                case GlobalValues.RequestBodyTypeEnum.FormMultiPart:
                    {
                        var delimiter = GetDelimiter();
                        list = ParseFormPost(delimiter);
                        break;
                    }
                case GlobalValues.RequestBodyTypeEnum.Json:
                    list = ParseJson();
                    break;
                case GlobalValues.RequestBodyTypeEnum.Xml:
                    list = ParseXml();
                    break;
            }

            foreach (var item in list)
            {
                // Names and values are stored exactly as they appear in the body and are not
                // URL-decoded. UrlEncode is false so that ComposeBody writes them back unchanged.
                InputElements.Add(new InputElement
                {
                    ElementName = item.Item1,
                    ElementValue = item.Item2,
                    ElementType = "N/A",
                    UrlEncode = false
                });
            }
        }

        private List<(string Item1, string Item2)> ParseFormPost(string delimiter)
        {
            var list = new List<(string Item1, string Item2)>();
            // Empty pieces are dropped, so "a=1&&b=2" gives two pairs.
            var formPostElements = RequestBody.Split(new[] { delimiter }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var element in formPostElements)
            {
                if (string.IsNullOrWhiteSpace(element))
                {
                    continue;
                }
                var splitElements = element.Split(new[] { "=" }, StringSplitOptions.None);
                // Only the text between the first and second "=" is kept. For "a=1&b=&c", this
                // gives (a,1), (b,"") and (c,"").
                list.Add((splitElements[0], splitElements.Length > 1 ? splitElements[1] ?? string.Empty : string.Empty));
            }
            return list;
        }

        private List<(string Item1, string Item2)> ParseJson()
        {
            try
            {
                var manager = new ProjectManager
                {
                    CurrentProject = Project
                };
                var result = new List<(string Item1, string Item2)>();
                var hasProject = Project != null;
                // When there is a project, the text produced by the DynamicDataManager is parsed
                // instead of the raw body. Integers in it may map to parameter items, which the
                // loop below turns back into "{Name}".
                using (var reader = new StringReader(hasProject ? HandleParametersInJson() : RequestBody))
                {
                    using (var jsonReader =
                new JsonTextReader(reader) { DateParseHandling = DateParseHandling.None })
                    {
                        // With DateParseHandling.None, date-like strings stay as they were typed
                        // instead of being turned into dates.
                        var jsonRootElement = JToken.ReadFrom(jsonReader);
                        if (jsonRootElement.Type != JTokenType.Object)
                        {
                            // A root that is not an object, such as an array, gives no elements.
                            return result;
                        }
                        foreach (var jsonProperty in ((JObject)jsonRootElement).Properties())
                        {
                            var value = string.Empty;
                            if (jsonProperty.Value != null)
                            {
                                switch (jsonProperty.Value.Type)
                                {
                                    case JTokenType.Float:
                                    case JTokenType.Integer:
                                    case JTokenType.String:
                                    case JTokenType.Date:
                                        {
                                            // Numbers are formatted with the invariant culture, so
                                            // 1.5 becomes "1.5" whatever the current culture is.
                                            value = ((JValue)jsonProperty.Value).ToString(CultureInfo.InvariantCulture);
                                            // check if we have a parameter in the data
                                            var integerValidation = IsValidBigInteger(value);
                                            if (integerValidation.IsValid)
                                            {
                                                // An integer value is looked up as a dynamic data
                                                // item through its GUID form. If an item is found,
                                                // the value becomes that item's "{Name}"
                                                // placeholder.
                                                var id = DataConversionUtils.ConvertIntegerToGuid(integerValidation.Content);
                                                var parameter = hasProject ? manager.GetDynamicDataItem(id, true, false, true) : null;
                                                if (parameter is not null)
                                                {
                                                    value = string.Format("{{{0}}}", parameter.Name);
                                                }
                                            }
                                            break;
                                        }
                                    case JTokenType.Boolean:
                                        // bool.ToString gives "True" or "False", so lowercasing
                                        // gives "true" or "false", which ComposeBody's bool check
                                        // reads back as a JSON boolean.
                                        value = jsonProperty.Value.Value<bool>().ToString().ToLowerInvariant();
                                        break;
                                    case JTokenType.Null:
                                        value = "null";
                                        break;
                                    default:
                                        // A nested object or array makes the whole body
                                        // unparseable. The handler below then returns an empty
                                        // list, not a partial one.
                                        throw new JsonReaderException();
                                }
                            }
                            result.Add((jsonProperty.Name, value));
                        }
                        return result;
                    }
                }
            }
            catch (JsonReaderException)
            {
                return new List<(string Item1, string Item2)>();
            }
        }

        private List<(string Item1, string Item2)> ParseXml()
        {
            try
            {
                var result = new List<(string Item1, string Item2)>();
                var document = XDocument.Parse(RequestBody);
                if (document.NodeType != XmlNodeType.Document)
                {
                    return result;
                }
                var rootElement = document.Root;
                // The root name is saved as a side effect, so a later ComposeBody writes the same
                // root element again.
                RootElement = rootElement.Name.LocalName;
                foreach (var childElement in rootElement.Elements())
                {
                    if (childElement.NodeType == XmlNodeType.Element)
                    {
                        if (childElement.HasElements)
                        {
                            // A child element with its own children aborts the parse, and the
                            // handler returns an empty list. Only flat elements directly under the
                            // root are supported, and their namespaces are dropped by LocalName.
                            throw new XmlException();
                        }
                        result.Add((childElement.Name.LocalName, childElement.Value));
                    }
                }
                return result;
            }
            catch (XmlException)
            {
                return new List<(string Item1, string Item2)>();
            }
        }

        private string GetDelimiter()
        {
            // First throws if RequestBodyTypes has no entry for the current type. ParseBody only
            // calls this for form, query and multipart bodies.
            return GlobalValues.RequestBodyTypes.First(x => x.Id == RequestBodyType).Delimiter;
        }

        private (bool IsValid, bool Content) IsValidBool(string value)
        {
            var validation = bool.TryParse(value, out var content);
            return (validation, content);
        }

        private (bool IsValid, int Content) IsValidInteger(string value)
        {
            var validation = int.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var content);
            return (validation, content);
        }

        private (bool IsValid, decimal Content) IsValidDecimal(string value)
        {
            var validation = decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var content);
            return (validation, content);
        }

        private (bool IsValid, BigInteger Content) IsValidBigInteger(string value)
        {
            // BigInteger is used so that integers too large for long can still be turned into
            // GUIDs by ConvertIntegerToGuid.
            var validation = BigInteger.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var content);
            return (validation, content);
        }

        private string HandleParametersInJson()
        {
            var manager = new DynamicDataManager
            {
                DynamicParameters = Project.DynamicParameters,
                Chainings = Project.Chainings
            };
            // The manager is loaded with all of the project's parameters and chainings before the
            // body is converted, and ParseJson parses its OutputPropertyValue instead of
            // RequestBody.
            manager.ExtractDynamicDataIds(true, true);
            manager.CreateDynamicDataUnion(true, true);
            manager.InputPropertyValue = RequestBody;
            manager.ReplaceNamesWithNumericIds();
            return manager.OutputPropertyValue;
        }
    }
}
