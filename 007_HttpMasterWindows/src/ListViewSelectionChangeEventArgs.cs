using System;

namespace HttpMaster.Windows
{
  /// <summary>
  /// The count is write-only, so handlers here cannot read it back.
  /// </summary>
  class ListViewSelectionChangeEventArgs : EventArgs
  {
    public int SelectedItemsCount { private get; set; }
  }
}
