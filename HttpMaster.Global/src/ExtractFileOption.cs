/*
 * Pairs an integer id with a display name for a file extraction option.
 */
namespace HttpMaster.Global
{
    public class ExtractFileOption
    {
        public int Id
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
