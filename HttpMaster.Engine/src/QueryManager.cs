/*
 * Runs one query against text held in Data, either XPath over XML or JSONPath over JSON, and
 * leaves the outcome as a string in Value. Callers set Data, Expression and, for XML, the optional
 * namespace pair, then call QueryXml or QueryJson. Empty data, a query with no match, and, when
 * ReturnEmptyStringOnError is set, any parse or expression failure all give an empty Value.
 * Otherwise a failure puts a formatted error message in Value instead of throwing, so Value holds
 * either a result or an error text.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Xml;
using System.Xml.XPath;
using HttpMaster.Texts;

namespace HttpMaster.Engine
{
    /// <summary>
    /// The class that exposes the functionality for querying XML data using XPath and JSON data using JSONPath
    /// </summary>
    public class QueryManager
    {
        /// <summary>
        /// The inputs can be set from outside but not read back; only the two query methods read
        /// them.
        /// </summary>
        public string Data { private get; set; }
        public string Expression { private get; set; }
        public string NamespacePrefix { private get; set; }
        public string NamespaceUri { private get; set; }
        /// <summary>
        /// When true, failures give an empty Value just like a query that matched nothing, so the
        /// caller cannot tell them apart.
        /// </summary>
        public bool ReturnEmptyStringOnError { private get; set; }
        public string Value { get; private set; }

        /// <summary>
        /// This method executes an XPath Query against specified XML data
        /// </summary>
        public void QueryXml()
        {
            // Null or empty data is not an error: Value becomes empty and no error message is
            // produced.
            if (string.IsNullOrEmpty(Data))
            {
                Value = string.Empty;
                return;
            }
            using (var stringReader = new StringReader(Data))
            {
                try
                {
                    var xmlDocument = new XPathDocument(stringReader);
                    var xDoc = xmlDocument.CreateNavigator();
                    // A namespace manager is used if either the prefix or the URI is given; the
                    // missing one is registered as an empty string.
                    var useNamespace = !string.IsNullOrEmpty(NamespacePrefix) || !string.IsNullOrEmpty(NamespaceUri);
                    XmlNamespaceManager nsManager = null;
                    if (useNamespace)
                    {
                        nsManager = new XmlNamespaceManager(xDoc.NameTable);
                        nsManager.AddNamespace(NamespacePrefix ?? string.Empty, NamespaceUri ?? string.Empty);
                    }
                    // SelectSingleNode returns only the first match, and its InnerXml is the
                    // markup inside it: for "<a><b>x</b></a>", "/a/b" gives "x" and "/a" gives
                    // "<b>x</b>".
                    var tempValue = useNamespace ? xDoc.SelectSingleNode(Expression, nsManager) : xDoc.SelectSingleNode(Expression);
                    Value = tempValue == null ? string.Empty : tempValue.InnerXml;
                }
                catch (XmlException xmlEx)
                {
                    Value = ReturnEmptyStringOnError ? string.Empty : string.Format(Messages.invalidDataToParse, FormStrings.xml, xmlEx.Message);
                }
                catch (XPathException xpathEx)
                {
                    // Covers malformed expressions, including a prefix that is used in the
                    // expression but was never registered.
                    Value = ReturnEmptyStringOnError ? string.Empty : string.Format(Messages.invalidQueryExpression, FormStrings.xpath, xpathEx.Message);
                }
                catch (ArgumentException argEx)
                {
                    // A null Expression raises ArgumentNullException, which this handler catches
                    // because it derives from ArgumentException.
                    Value = ReturnEmptyStringOnError ? string.Empty : string.Format(Messages.invalidQueryExpression, FormStrings.xpath, argEx.Message);
                }
            }
        }

        /// <summary>
        /// This method executes a JSONPath Query against specified JSON data
        /// </summary>
        public void QueryJson()
        {
            if (string.IsNullOrEmpty(Data))
            {
                Value = string.Empty;
                return;
            }
            try
            {
                // Bad JSON throws JsonReaderException here, which the first handler below reports
                // as a data error.
                var dataToken = JToken.Parse(Data);
                JToken resultToken = null;
                var arrayToken = dataToken as JArray;
                if (arrayToken != null)
                {
                    resultToken = arrayToken.SelectToken(Expression);
                }
                var objectToken = dataToken as JObject;
                if (objectToken != null)
                {
                    resultToken = objectToken.SelectToken(Expression);
                }
                var propertyToken = dataToken as JProperty;
                if (propertyToken != null)
                {
                    resultToken = propertyToken.SelectToken(Expression);
                }
                var valueToken = dataToken as JValue;
                if (valueToken != null)
                {
                    resultToken = valueToken.SelectToken(Expression);
                }
                // ToString gives indented JSON for objects and arrays and raw text for scalars:
                // with {"a":{"b":1}}, "$.a.b" gives "1". A path with no match gives an empty
                // Value.
                Value = resultToken?.ToString() ?? string.Empty;
            }
            catch (JsonReaderException jsonReaderEx)
            {
                // This handler must stay before the JsonException one, because JsonReaderException
                // derives from JsonException and would otherwise be reported as an expression
                // error.
                Value = ReturnEmptyStringOnError ? string.Empty : string.Format(Messages.invalidDataToParse, FormStrings.json, jsonReaderEx.Message);
            }
            catch (JsonException jsonEx)
            {
                Value = ReturnEmptyStringOnError ? string.Empty : string.Format(Messages.invalidQueryExpression, FormStrings.jsonPath, jsonEx.Message);
            }

        }
    }
}
