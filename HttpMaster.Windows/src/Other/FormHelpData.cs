/*
 * Pairs a form type with a list of text-and-number link tuples.
 */
namespace HttpMaster.Windows.Other
{
    internal class FormHelpData
    {
        internal Type FormType { get; set; }
        internal List<Tuple<string, int>> Links { get; set; }
    }
}
