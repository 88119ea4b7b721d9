/*
 * Builds indented JSON text in memory through Newtonsoft's JsonTextWriter and exposes the result
 * as the StringBuilder in Builder. Each IBodyWriter call maps onto exactly one writer call, so
 * callers must keep JSON order themselves: a property name before each value inside an object, and
 * a matching end call for every start call.
 */
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace HttpMaster.Engine
{
    internal class JsonBodyWriter : IBodyWriter, IDisposable
    {
        private readonly JsonWriter _jsonWriter;
        private readonly StringWriter _stringWriter;
        private readonly StringBuilder _stringBuilder;
        
        public StringBuilder Builder => _stringBuilder;
        
        /// <summary>
        /// stringSize only sets the builder's starting capacity; the builder grows past it as
        /// needed.
        /// </summary>
        public JsonBodyWriter(int stringSize = 1000)
        {
            _stringBuilder = new StringBuilder(stringSize);
            _stringWriter = new StringWriter(_stringBuilder);
            
            _jsonWriter = new JsonTextWriter(_stringWriter)
            {
                Formatting = Formatting.Indented
            };
        }
        
        /// <summary>
        /// The text stays in the builder after closing, so Builder can still be read once the
        /// writer is disposed.
        /// </summary>
        public void Dispose()
        {
            _jsonWriter?.Close();
            _stringWriter?.Close();
        }
        
        /// <summary>
        /// The name argument is not written; in JSON a member's name comes from a preceding
        /// WriteElementName call.
        /// </summary>
        public void WriteObjectStart(string name)
        {
            _jsonWriter.WriteStartObject();
        }
        
        public void WriteObjectEnd()
        {
            _jsonWriter.WriteEndObject();
        }
        
        /// <summary>
        /// As with objects, name is not written.
        /// </summary>
        public void WriteArrayStart(string name)
        {
            _jsonWriter.WriteStartArray();
        }
        
        public void WriteArrayEnd()
        {
            _jsonWriter.WriteEndArray();
        }
        
        public void WriteElementName(string name)
        {
            _jsonWriter.WritePropertyName(name);
        }
        
        public void WriteElementValue(string value)
        {
            _jsonWriter.WriteValue(value);
        }
        
        public void WriteElementValue(bool value)
        {
            _jsonWriter.WriteValue(value);
        }
        
        public void WriteElementValue(int value)
        {
            _jsonWriter.WriteValue(value);
        }
        
        public void WriteElementValue(decimal value)
        {
            _jsonWriter.WriteValue(value);
        }
        
        public void WriteNullValue()
        {
            _jsonWriter.WriteNull();
        }
        
        public void FlushData()
        {
            // JsonWriter doesn't need explicit flushing since we use StringWriter
        }
    }
}
