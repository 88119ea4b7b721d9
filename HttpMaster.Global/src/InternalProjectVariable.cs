/*
 * Holds two strings, an Id and a Property, with no logic.
 */
namespace HttpMaster.Global
{
    public class InternalProjectVariable
    {
        public string Id { get; set; }
        public string Property { get; set; }
    }
}
