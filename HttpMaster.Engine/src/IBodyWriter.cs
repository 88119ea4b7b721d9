/*
 * Defines a streaming contract for serializing a request body as nested objects, arrays and named
 * elements with typed or null values, exposing the accumulated text through Builder.
 */
using System;
using System.Text;

namespace HttpMaster.Engine
{
    internal interface IBodyWriter : IDisposable
    {
        void WriteObjectStart(string name);
        void WriteObjectEnd();
        void WriteArrayStart(string name);
        void WriteArrayEnd();
        void WriteElementName(string name);
        void WriteElementValue(string value);
        void WriteElementValue(bool value);
        void WriteElementValue(int value);
        void WriteElementValue(decimal value);
        void WriteNullValue();
        void FlushData();
        StringBuilder Builder { get; }
    }
}
