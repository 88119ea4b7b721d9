namespace HttpMaster.Windows.Other
{
    /// <summary>
    /// An executed item offered for a report: its id is the item folder inside the execution
    /// folder, and Selected tells whether it starts checked.
    /// </summary>
    public class ExportRequestItem
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string ExecutionFolder { get; set; }

        public bool Selected { get; set; }
    }
}
