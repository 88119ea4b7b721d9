// Stand-in for the Newtonsoft.Json.Schema library (served only under the AGPL, so not used).
// Validation is handed on to NJsonSchema.
using Newtonsoft.Json.Linq;

namespace Newtonsoft.Json.Schema
{
    public static class SchemaExtensions
    {
        /// <summary>
        /// True when NJsonSchema finds no error validating the token against the schema.
        /// </summary>
        public static bool IsValid(this JToken source, JSchema schema)
        {
            return schema.Schema.Validate(source).Count == 0;
        }
    }
}
