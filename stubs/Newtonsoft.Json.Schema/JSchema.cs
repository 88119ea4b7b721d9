// Stand-in for the Newtonsoft.Json.Schema library (served only under the AGPL, so not used).
// It holds only what the program calls and hands the real work on to NJsonSchema.
using NJsonSchemaDocument = NJsonSchema.JsonSchema;

namespace Newtonsoft.Json.Schema
{
    /// <summary>
    /// A parsed JSON schema; the schema itself is an NJsonSchema schema.
    /// </summary>
    public class JSchema
    {
        private JSchema(NJsonSchemaDocument schema)
        {
            Schema = schema;
        }

        internal NJsonSchemaDocument Schema { get; }

        /// <summary>
        /// Reads a schema from its JSON text; text that is no valid schema throws JSchemaReaderException.
        /// </summary>
        public static JSchema Parse(string json)
        {
            try
            {
                return new JSchema(NJsonSchemaDocument.FromJsonAsync(json).GetAwaiter().GetResult());
            }
            catch (Exception ex)
            {
                throw new JSchemaReaderException(ex.Message, ex);
            }
        }
    }
}
