namespace HttpMaster.Windows.Other
{
    /// <summary>
    /// Event data for a change in a list view's selection.
    /// </summary>
    internal class ListViewSelectionChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Carries the number of selected items to handlers of the selection change.
        /// </summary>
        public int SelectedItemsCount { get; set; }
    }
}
