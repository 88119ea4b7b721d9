/*
 * Describes a content type by name, together with how it is shown and edited: pretty and browser
 * view kinds, a request body editor number, a body type and a sample file string.
 */
namespace HttpMaster.Global
{
    public class ContentType
    {
        public string Name
        {
            get;
            set;
        }

        public GlobalValues.PrettyViewEnum PrettyViewType
        {
            get;
            set;
        }

        public int RequestBodyEditor
        {
            get;
            set;
        }

        public GlobalValues.RequestBodyTypeEnum RequestBodyType
        {
            get;
            set;
        }

        public string SampleFile
        {
            get;
            set;
        }

        public GlobalValues.BrowserViewEnum BrowserViewType
        {
            get;
            set;
        }
    }
}
