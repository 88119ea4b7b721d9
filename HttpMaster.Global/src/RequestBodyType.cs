/*
 * Holds one request body type's enum Id, Name, UrlEncode flag, Delimiter and DefaultContentType;
 * UrlUtils.ShouldUrlEncodeBody reads the flag.
 */
namespace HttpMaster.Global
{
    public class RequestBodyType
    {
        public GlobalValues.RequestBodyTypeEnum Id { get; set; }
        public string Name { get; set; }
        public bool UrlEncode { get; set; }
        public string Delimiter { get; set; }
        public string DefaultContentType { get; set; }
    }
}
