/*
 * Holds a header Name and an InvalidValues array; the class carries no logic.
 */
namespace HttpMaster.Global
{
    public class HttpHeader
    {
        public string Name { get; set; }
        public string[] InvalidValues { get; set; }
    }
}
