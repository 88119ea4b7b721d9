/*
 * Serializes a request body as indented XML, without an XML declaration, into an in-memory
 * StringBuilder through XmlWriter. Each value write closes the element that WriteElementName
 * opened, so callers pair a name with exactly one value or null. Call FlushData before reading
 * Builder, because XmlWriter may still hold buffered output.
 */
using System.Text;
using System.Xml;

namespace HttpMaster.Engine
{
    internal class XmlBodyWriter : IBodyWriter
    {
        private readonly XmlWriter _xmlWriter;
        private readonly StringBuilder _stringBuilder;

        public StringBuilder Builder => _stringBuilder;

        /// <summary>
        /// stringSize is only the builder's initial capacity. requestEncoding must be a name that
        /// Encoding.GetEncoding recognizes, or construction throws.
        /// </summary>
        public XmlBodyWriter(string requestEncoding, int stringSize = 1000)
        {
            _stringBuilder = new StringBuilder(stringSize);
            var xmlSettings = new XmlWriterSettings
            {
                Indent = true,
                OmitXmlDeclaration = true,
                Encoding = Encoding.GetEncoding(requestEncoding)
            };
            _xmlWriter = XmlWriter.Create(_stringBuilder, xmlSettings);
        }

        public void Dispose()
        {
            _xmlWriter?.Dispose();
        }

        public void WriteObjectStart(string name)
        {
            // An empty or whitespace name opens no element, so the contents are written straight
            // into the enclosing element.
            if (!string.IsNullOrWhiteSpace(name))
            {
                _xmlWriter.WriteStartElement(name);
            }
        }

        public void WriteObjectEnd()
        {
            // WriteFullEndElement always writes a separate closing tag, so an empty element comes
            // out as <a></a> rather than <a />.
            _xmlWriter.WriteFullEndElement();
        }

        public void WriteArrayStart(string name)
        {
            if (!string.IsNullOrWhiteSpace(name))
            {
                _xmlWriter.WriteStartElement(name);
            }
        }

        public void WriteArrayEnd()
        {
            _xmlWriter.WriteFullEndElement();
        }

        public void WriteElementName(string name)
        {
            _xmlWriter.WriteStartElement(name);
        }

        public void WriteElementValue(string value)
        {
            _xmlWriter.WriteValue(value);
            WriteEnd();
        }

        public void WriteElementValue(bool value)
        {
            _xmlWriter.WriteValue(value);
            WriteEnd();
        }

        public void WriteElementValue(int value)
        {
            _xmlWriter.WriteValue(value);
            WriteEnd();
        }

        public void WriteElementValue(decimal value)
        {
            _xmlWriter.WriteValue(value);
            WriteEnd();
        }

        /// <summary>
        /// No text is written before the close, so a null value becomes an empty element pair.
        /// </summary>
        public void WriteNullValue()
        {
            WriteEnd();
        }

        public void FlushData()
        {
            _xmlWriter.Flush();
        }

        private void WriteEnd()
        {
            _xmlWriter.WriteFullEndElement();
        }
    }
}
