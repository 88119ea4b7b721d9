/*
 * Search event data holding query fields (Text, a raw byte Type, SearchDirection) and result
 * fields (FoundCount, FoundIds). FoundIds has no initializer, so it is null until a list is
 * assigned.
 */
using HttpMaster.Global;

namespace HttpMaster.Windows.Other
{
    public class SearchItemsEventArgs : EventArgs
    {
        public string Text
        {
            get;
            set;
        }
        public byte Type
        {
            get;
            set;
        }
        public int FoundCount
        {
            get;
            set;
        }
        public List<string> FoundIds
        {
            get;
            set;
        }
        public GlobalValues.SearchDirectionEnum SearchDirection
        {
            get;
            set;
        }
    }
}
