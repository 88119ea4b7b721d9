/*
 * Writes an object to a file as XML or JSON, and reads an XML file or stream back into an object.
 * Callers first set the properties, then call one method: the file name (or, for XML reading only,
 * a stream), an encoding name, and the target type when reading. The serializers read the object
 * from SerializingObject, and XML reading stores its result back there. WriteCompact left false
 * gives indented output.
 */
using System;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using System.Text;
using System.Xml;

using System.Xml.Serialization;

namespace HttpMaster.Engine
{
    class Serializer
    {
        public string FileName { private get; set; }
        public Stream FileStream { private get; set; }
        public object SerializingObject { get; set; }
        public string SerializingEncoding { private get; set; }
        public Type ObjectType { private get; set; }
        public bool WriteCompact { private get; set; }

        public void SerializeXml()
        {
            XmlSerializer xmlSerializer = new XmlSerializer(SerializingObject.GetType());
            XmlSerializerNamespaces xmlNameSpaces = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding the
            // default xsi and xsd declarations to the root element.
            xmlNameSpaces.Add(string.Empty, string.Empty);

            using (XmlTextWriter xmlWriter = new XmlTextWriter(FileName, Encoding.GetEncoding(SerializingEncoding)))
            {
                if (!WriteCompact) xmlWriter.Formatting = System.Xml.Formatting.Indented;
                xmlSerializer.Serialize(xmlWriter, SerializingObject, xmlNameSpaces);
            }
        }

        public void DeserializeXml()
        {
            XmlSerializer xmlSerializer = new XmlSerializer(ObjectType);

            StreamReader reader = null;

            try
            {
                // A non-blank FileName takes precedence, so FileStream is read only when no file
                // name is set.
                if (string.IsNullOrWhiteSpace(FileName))
                {
                    // The false argument turns off byte-order-mark detection, so the text is
                    // always decoded with SerializingEncoding.
                    reader = new StreamReader(FileStream, Encoding.GetEncoding(SerializingEncoding), false);
                }
                else
                {
                    reader = new StreamReader(FileName, Encoding.GetEncoding(SerializingEncoding), false);
                }

                using (XmlTextReader xmlReader = new XmlTextReader(reader))
                {
                    // A document that contains a DTD makes reading throw rather than being
                    // processed.
                    xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                    SerializingObject = xmlSerializer.Deserialize(xmlReader);
                }
            }
            finally
            {
                // Disposing in finally releases the file even when deserializing throws; for the
                // stream branch, disposing the StreamReader also closes the caller's stream.
                reader?.Dispose();
            }
        }

        public void SerializeJson()
        {
            using (StreamWriter sw = new StreamWriter(FileName, false, Encoding.GetEncoding(SerializingEncoding)))
            {
                // The current culture governs how culture-sensitive values are written, so output
                // can differ between machines.
                JsonSerializer jsonSerializer = new JsonSerializer { Culture = CultureInfo.CurrentCulture };
                if (!WriteCompact) jsonSerializer.Formatting = Newtonsoft.Json.Formatting.Indented;
                   
                jsonSerializer.Serialize(sw, SerializingObject);
            }
        }
    }
}
