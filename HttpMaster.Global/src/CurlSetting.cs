/*
 * Pairs a string id with a display name for a curl setting.
 */
namespace HttpMaster.Global
{
    public class CurlSetting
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
