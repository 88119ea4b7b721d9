/*
 * Plain holder for a parameter's id, name, value, generation type, list values and local flag;
 * reference properties stay null unless assigned.
 */
namespace HttpMaster.Windows.Other
{
    internal class ParameterForMenu
    {
        internal string Id { get; set; }
        internal string Name { get; set; }
        internal string Value { get; set; }
        internal string GenerationType { get; set; }
        internal List<string> ListValues { get; set; }
        internal bool IsLocal { get; set; }
    }
}
