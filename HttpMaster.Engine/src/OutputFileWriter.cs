using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace HttpMaster.Engine
{
    /// <summary>
    /// Writes the binary execution files read back by OutputFileReader: strings are length
    /// prefixed UTF-8, a null string is written empty and a date is written as an invariant string.
    /// </summary>
    public class OutputFileWriter : IDisposable
    {
        private FileStream _dataStream;
        private BinaryWriter _streamWriter;

        public void Create(string fileName)
        {
            Initialize(new FileStream(fileName, FileMode.Create, FileAccess.Write));
        }

        /// <summary>
        /// Opens an existing file and appends to its end.
        /// </summary>
        public void Open(string fileName)
        {
            Initialize(new FileStream(fileName, FileMode.Append, FileAccess.Write));
        }

        private void Initialize(FileStream dataStream)
        {
            _dataStream = dataStream;
            _streamWriter = new BinaryWriter(_dataStream, Encoding.GetEncoding("utf-8"));
        }

        public void Write(string value)
        {
            _streamWriter.Write(value ?? string.Empty);
        }

        public void Write(byte value)
        {
            _streamWriter.Write(value);
        }

        public void Write(int value)
        {
            _streamWriter.Write(value);
        }

        /// <summary>
        /// A missing value is written as 0, because the reader always reads four bytes.
        /// </summary>
        public void Write(int? value)
        {
            _streamWriter.Write(value ?? 0);
        }

        public void Write(bool value)
        {
            _streamWriter.Write(value);
        }

        /// <summary>
        /// Writes the bytes only; the caller writes their length before them.
        /// </summary>
        public void Write(byte[] value)
        {
            _streamWriter.Write(value ?? []);
        }

        public void Write(DateTime value)
        {
            _streamWriter.Write(value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A missing date is written as DateTime.MinValue, so the reader can still parse it.
        /// </summary>
        public void Write(DateTime? value)
        {
            Write(value ?? DateTime.MinValue);
        }

        public void Dispose()
        {
            _streamWriter?.Close();
            _dataStream?.Close();
        }
    }
}
