/*
 * Validates and pretty-prints response bodies given as bytes plus an encoding name. Each entry
 * point decodes the bytes through DataConversionUtils, mostly with the BOM-stripping decoder, then
 * parses with XDocument or Newtonsoft JToken. The viewer methods return a success flag with either
 * the formatted text or the joined exception messages. IsValidFormat turns parse and schema
 * failures into false. FormatXml and FormatJson are the shared formatters, and the private helpers
 * validate against schemas with XmlSchemaSet and Newtonsoft.Json.Schema.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;

namespace HttpMaster.Global
{
    public static class DataFormattingUtils
    {
        /// <summary>
        /// A null body is false. An unknown format, or a requiredForm that a branch does not check,
        /// returns true after decoding. Only the listed JSON and XML exceptions are caught, so
        /// other failures, such as an unknown encoding name, propagate.
        /// </summary>
        public static bool IsValidFormat(this byte[] responseBody, string responseDataEncoding, string format, int requiredForm, string schema)
        {
            try
            {
                if (responseBody == null)
                {
                    return false;
                }

                string preparedResponseBody = PrepareResponseBody(responseBody, responseDataEncoding);
                
                switch (format)
                {
                    case "bodyisvalidxml":
                        // The parsed document is discarded; a malformed body throws XmlException,
                        // which the catch below turns into false.
                        if (requiredForm == (int)GlobalValues.ExecutionConditionBodyIsRequiredForm.ValidateSyntax)
                        {
                            _ = XDocument.Parse(preparedResponseBody);
                        }
                        
                        if (requiredForm == (int)GlobalValues.ExecutionConditionBodyIsRequiredForm.ValidateAgainstSchema)
                        {
                            return IsXmlValidAgainstSchema(preparedResponseBody, schema);
                        }

                        break;
                    case "bodyisvalidjson":
                        // Schema validation does its own parsing, so it runs before the general
                        // parse below.
                        if (requiredForm == (int)GlobalValues.ExecutionConditionBodyIsRequiredForm.ValidateAgainstSchema)
                        {
                            return IsJsonValidAgainstSchema(preparedResponseBody, schema);
                        }

                        // This parse is the syntax check for every other JSON form. For example, a
                        // body of [1,2] parses, then returns false for ObjectType and true for
                        // ArrayType.
                        var JToken = Newtonsoft.Json.Linq.JToken.Parse(preparedResponseBody);

                        if (requiredForm == (int)GlobalValues.ExecutionConditionBodyIsRequiredForm.ObjectType)
                        {
                            return JToken is JObject;
                        }
                        else if (requiredForm == (int)GlobalValues.ExecutionConditionBodyIsRequiredForm.ArrayType)
                        {
                            return JToken is JArray;
                        }

                        break;
                }

                return true;
            }
            catch (Newtonsoft.Json.JsonReaderException)
            {
                return false;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        /// <summary>
        /// Decodes with ConvertByteArrayToString, so unlike the other viewer methods the text may
        /// begin with U+FEFF when the body has a byte-order mark.
        /// </summary>
        public static string GetTextForViewer(byte[] responseBody, string responseDataEncoding)
        {
            if (responseBody == null)
            {
                return string.Empty;
            }
            else
            {
                return DataConversionUtils.ConvertByteArrayToString(responseBody, responseDataEncoding);
            }
        }

        /// <summary>
        /// Formats without the XML declaration and with HTML entities decoded. Only an XmlException
        /// is caught; it becomes false plus the messages of the exception chain.
        /// </summary>
        public static (bool Successful, string FormattedXml) GetXmlForViewer(byte[] responseBody, string responseDataEncoding)
        {
            try
            {
                if (responseBody == null)
                {
                    return (true, string.Empty);
                }
                else
                {
                    string preparedText = DataConversionUtils.ConvertByteArrayToStringWithoutBom(responseBody, responseDataEncoding);
                    return (true, DataFormattingUtils.FormatXml(preparedText, false));
                }
            }
            catch (XmlException ex)
            {
                return (false, ExceptionUtils.CombineExceptionMessage(ex));
            }
        }

        /// <summary>
        /// Follows the same pattern as GetXmlForViewer, catching only JsonReaderException.
        /// </summary>
        public static (bool Successful, string FormattedJson) GetJsonForViewer(byte[] responseBody, string responseDataEncoding)
        {
            try
            {
                if (responseBody == null)
                {
                    return (true, string.Empty);
                }
                else
                {
                    string preparedText = DataConversionUtils.ConvertByteArrayToStringWithoutBom(responseBody, responseDataEncoding);
                    return (true, FormatJson(preparedText));
                }
            }
            catch (Newtonsoft.Json.JsonReaderException ex)
            {
                return (false, ExceptionUtils.CombineExceptionMessage(ex));
            }
        }
        
        /// <summary>
        /// Returns the BOM-stripped body with HTML entities decoded, without checking that it
        /// actually is HTML.
        /// </summary>
        public static string GetHtmlForViewer(byte[] responseBody, string responseDataEncoding)
        {
            if (responseBody == null)
            {
                return string.Empty;
            }
            else
            {
                return DataConversionUtils.HtmlDecodeValue(DataConversionUtils.ConvertByteArrayToStringWithoutBom(responseBody, responseDataEncoding));
            }
        }

        /// <summary>
        /// XDocument.ToString leaves out the declaration, so it is prepended here when requested
        /// and present, followed by a newline unless indentation is removed. With htmlDecode,
        /// entity references such as &amp;amp; in the serialized text become literal characters.
        /// </summary>
        public static string FormatXml(string data, bool preserveDeclaration, bool htmlDecode = true, bool removeIndentation = false)
        {
            var xDocument = XDocument.Parse(data);
            string xmlString = string.Empty;

            if (preserveDeclaration == true && xDocument.Declaration != null)
            {
                xmlString = xDocument.Declaration?.ToString() + (removeIndentation == true ? string.Empty : Environment.NewLine);
            }

            xmlString += xDocument.ToString(removeIndentation == true ? SaveOptions.DisableFormatting : SaveOptions.None);

            if (htmlDecode == true)
            {
                return DataConversionUtils.HtmlDecodeValue(xmlString);
            }
            else
            {
                return xmlString;
            }
        }

        /// <summary>
        /// Reparses and reserializes the text: {"a":1} becomes an indented multi-line object, or a
        /// single line when removeIndentation is set.
        /// </summary>
        public static string FormatJson(string data, bool removeIndentation = false)
        {
            return JToken.Parse(data).ToString(removeIndentation == true ? Newtonsoft.Json.Formatting.None : Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Prefixes each occurrence with the escape text, so data "a-b" with characterToEscape "-"
        /// and escapeCharacter "!" gives "a!-b". Null or empty data is returned unchanged, and an
        /// empty characterToEscape makes string.Replace throw.
        /// </summary>
        public static string EscapeString(string data, string characterToEscape, string escapeCharacter)
        {
            if (string.IsNullOrEmpty(data) == true)
            {
                return data;
            }

            var characterToReplace = escapeCharacter + characterToEscape;

            return data.Replace(characterToEscape, characterToReplace);
        }

        /// <summary>
        /// Uses the BOM-stripping decoder so that a leading mark does not break XML or JSON
        /// parsing.
        /// </summary>
        private static string PrepareResponseBody(byte[] responseBody, string responseDataEncoding)
        {
            var preparedResponseBody = DataConversionUtils.ConvertByteArrayToStringWithoutBom(responseBody, responseDataEncoding);
            return preparedResponseBody;
        }

        /// <summary>
        /// Schema violations arrive through the callback, which clears the flag, instead of being
        /// thrown. A malformed body or schema throws XmlException or XmlSchemaException, and both
        /// count as invalid.
        /// </summary>
        private static bool IsXmlValidAgainstSchema(string responseBody, string schema)
        {
            try
            {
                var xDocument = XDocument.Parse(responseBody);

                using (var stringReader = new StringReader(schema))
                using (var reader = XmlReader.Create(stringReader))
                {
                    XmlSchemaSet schemaSet = new XmlSchemaSet();
                    schemaSet.Add("", reader);

                    bool isValid = true;
                    xDocument.Validate(schemaSet, (sender, args) =>
                    {
                        isValid = false;
                    });

                    return isValid;
                }
            }
            catch (XmlException)
            {
                return false;
            }
            catch (XmlSchemaException)
            {
                return false;
            }
        }

        /// <summary>
        /// Invalid JSON in either the body or the schema yields false rather than an exception.
        /// </summary>
        private static bool IsJsonValidAgainstSchema(string responseBody, string schema)
        {
            try
            {
                var parsedResponseBody = JToken.Parse(responseBody);
                var parsedSchema = JSchema.Parse(schema);
                return parsedResponseBody.IsValid(parsedSchema);
            }
            catch (Newtonsoft.Json.JsonReaderException)
            {
                return false;
            }
            catch (Newtonsoft.Json.Schema.JSchemaReaderException)
            {
                return false;
            }
        }
    }
}
