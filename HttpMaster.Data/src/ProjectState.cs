/*
 * Holds per-project view state: project id, sort column and order, and selected items.
 */
namespace HttpMaster.Data
{
    public class ProjectState
    {
        public string ProjectId { get; set; }
        public string SortColumnKey { get; set; }
        public string SortColumnOrder { get; set; }
        public List<string> SelectedItems { get; set; }
    }
}
