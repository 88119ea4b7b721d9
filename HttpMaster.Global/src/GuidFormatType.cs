/*
 * Holds a string Id, a Name and an IsDefault flag; no logic.
 */
namespace HttpMaster.Global
{
    public class GuidFormatType
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool IsDefault { get; set; }
    }
}
