/*
 * Holds the original, intermediate and new names of one renamed dynamic data item.
 */
namespace HttpMaster.Data
{
    public class RenamedDynamicDataItem
    {
        public string OriginalName { get; set; }
        public string NewName { get; set; }
        public string IntermediateName { get; set; }
    }
}
