/*
 * Event data holding a list view item's start and end indexes for a reorder.
 */
using System;

namespace HttpMaster.Windows
{
  class ListViewReorderItemEventArgs : EventArgs
  {
    public int StartIndex { get; set; }
    public int EndIndex { get; set; }
  }
}
