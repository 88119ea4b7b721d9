/*
 * Holds a nullable bool Id, giving three states including null, and a Name.
 */
namespace HttpMaster.Global
{
    public class UrlEncodeType
    {
        public bool? Id { get; set; }
        public string Name { get; set; }
    }
}
