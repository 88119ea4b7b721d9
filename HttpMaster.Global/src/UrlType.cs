/*
 * Holds a string Id and a Name; the class carries no logic.
 */
namespace HttpMaster.Global
{
    public class UrlType
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
