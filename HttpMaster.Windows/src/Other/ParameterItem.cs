/*
 * Plain holder for a name, a value and an IsIncluded flag.
 */
namespace HttpMaster.Windows.Other
{
    public class ParameterItem
    {
        public bool IsIncluded { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
