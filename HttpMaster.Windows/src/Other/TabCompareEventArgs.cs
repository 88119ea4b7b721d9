using HttpMaster.Windows.Components;

namespace HttpMaster.Windows.Other
{
    /// <summary>
    /// Event data for comparing a tab: a handler fills Menus with the tabs it can be compared with.
    /// </summary>
    internal class TabCompareEventArgs : EventArgs
    {
        public string TabId
        {
            get;
            init;
        }

        public List<AppToolStripMenuItem> Menus
        {
            get;
            set;
        }
    }
}
