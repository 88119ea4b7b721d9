/*
 * Tab-close event data with a TabId, a CloseTabsType value and a settable Cancel flag that starts
 * false.
 */
using HttpMaster.Global;

namespace HttpMaster.Windows.Other
{
    internal class TabCloseEventArgs : EventArgs
    {
        public string TabId
        {
            get;
            set;
        }

        public bool Cancel
        {
            get;
            set;
        }

        public GlobalValues.CloseTabsTypeEnum CloseTabsType
        {
            get;
            set;
        }
    }
}
