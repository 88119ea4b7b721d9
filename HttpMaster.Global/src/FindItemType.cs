/*
 * Pairs a byte id with a display name for a find item type.
 */
namespace HttpMaster.Global
{
    public class FindItemType
    {
        public byte Id
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }
    }
}
