/*
 * Holds a protocol Name and a Default flag; no logic of its own.
 */
namespace HttpMaster.Global
{
    public class HttpProtocol
    {
        public string Name { get; set; }
        public bool Default { get; set; }
    }
}
