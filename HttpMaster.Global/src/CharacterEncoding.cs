/*
 * Pairs a string id with a display name for a character encoding.
 */
namespace HttpMaster.Global
{
    public class CharacterEncoding
    {
        public string Id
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
