/*
 * Carries the tab a close request is for, a cancel flag, and a tab to leave out.
 */
using System;

namespace HttpMaster.Windows
{
    internal class TabCloseEventArgs : EventArgs
    {
        public string TabId { get; set; }

        public bool Cancel { get; set; }

        public string ExcludedTab { get; set; }
    }
}
