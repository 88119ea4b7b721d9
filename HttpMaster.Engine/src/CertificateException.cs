/*
 * Exception that keeps its text in its own ExceptionMessage property.
 */
namespace HttpMaster.Engine
{
    internal class CertificateException : Exception
    {
        public string ExceptionMessage { get; }

        public CertificateException(string message)
        {
            ExceptionMessage = message;
        }
    }
}
