using System;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Class describes parameters for reordering tabs
    /// </summary>
    class TabControlReorderTabEventArgs : EventArgs
    {
        /// <summary>
        /// Index of tab, when drag'n'drop was started
        /// </summary>
        public int StartIndex { get; set; }

        /// <summary>
        /// Index of tab, when drag'n'drop was ended
        /// </summary>
        public int EndIndex { get; set; }
    }
}
