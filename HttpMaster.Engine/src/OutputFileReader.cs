/*
 * Reads values back from a binary file through a BinaryReader that decodes text as UTF-8.
 * Initialize must be called before any other member, and values must be read in the same order and
 * types as they were written. IsAtTheEnd peeks for one more character and is true once the stream
 * is exhausted.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace HttpMaster.Engine
{
    public class OutputFileReader : IDisposable
    {
        private FileStream _dataStream;
        private BinaryReader _streamReader;

        public void Initialize(string fileName)
        {
            _dataStream = File.OpenRead(fileName);
            _streamReader = new BinaryReader(_dataStream, Encoding.GetEncoding("utf-8"));
        }

        public bool IsAtTheEnd => _streamReader.PeekChar() is -1;
        
        public string ReadString()
        {
            return _streamReader.ReadString();
        }
        
        public byte ReadByte()
        {
            return _streamReader.ReadByte();
        }

        public int ReadInteger()
        {
            return _streamReader.ReadInt32();
        }
        
        public bool ReadBoolean()
        {
            return _streamReader.ReadBoolean();
        }

        public byte[] ReadByteArray(int size)
        {
            return _streamReader.ReadBytes(size);
        }

        /// <summary>
        /// Dates are stored as length-prefixed strings and parsed with the invariant culture.
        /// </summary>
        public DateTime ReadDateTime()
        {
            return Convert.ToDateTime(_streamReader.ReadString(), CultureInfo.InvariantCulture);
        }
        
        public void Dispose()
        {
            _streamReader?.Close();
            _dataStream?.Close();
        }
    }
}
