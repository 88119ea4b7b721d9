namespace HttpMaster.Windows.Other
{
    /// <summary>
    /// Event data for a change in a list view's selection.
    /// </summary>
    internal class ListViewSelectionChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Only this class can read the count back.
        /// </summary>
        public int SelectedItemsCount { private get; set; }
    }
}
