/*
 * Holds a method Name with AllowBody and Default flags; no logic of its own.
 */
namespace HttpMaster.Global
{
    public class HttpMethod
    {
        public string Name { get; set; }
        public bool AllowBody { get; set; }
        public bool Default { get; set; }
    }
}
