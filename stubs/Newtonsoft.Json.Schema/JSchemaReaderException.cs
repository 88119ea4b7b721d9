// Stand-in for the Newtonsoft.Json.Schema library (served only under the AGPL, so not used).
// Thrown when NJsonSchema, which does the work, cannot read a schema.
namespace Newtonsoft.Json.Schema
{
    public class JSchemaReaderException : JsonException
    {
        public JSchemaReaderException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
