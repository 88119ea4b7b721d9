/*
 * Pairs a string id with a display name for a font color.
 */
namespace HttpMaster.Global
{
    public class FontColor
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
