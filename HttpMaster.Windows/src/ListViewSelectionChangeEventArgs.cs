using System;

namespace HttpMaster.Windows
{
  /// <summary>
  /// Carries the number of selected items to handlers of the selection change.
  /// </summary>
  class ListViewSelectionChangeEventArgs : EventArgs
  {
    public int SelectedItemsCount { get; set; }
  }
}
