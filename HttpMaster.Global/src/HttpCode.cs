/*
 * Holds a numeric status code, its message and an ErrorByDefault flag; no logic.
 */
namespace HttpMaster.Global
{
    public class HttpCode
    {
        public int StatusCode { get; set; }
        public bool ErrorByDefault { get; set; }
        public string StatusMessage { get; set; }
    }
}
