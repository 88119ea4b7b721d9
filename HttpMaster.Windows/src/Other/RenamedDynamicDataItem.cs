namespace HttpMaster.Windows.Other
{
    /// <summary>
    /// Helps to store renaming rules during renaming multiple
    /// objects at once. This helps with swapping names between tag
    /// sets, data sets and tags.
    /// </summary>
    public class RenamedDynamicDataItem
    {
        public string OriginalName { get; set; }
        public string NewName { get; set; }
        /// <summary>
        /// Holds a temporary name that lets two items exchange names without either one colliding
        /// with the other's current name.
        /// </summary>
        public string IntermediateName { get; set; }
    }
}
