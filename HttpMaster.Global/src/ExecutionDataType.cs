/*
 * Pairs a display name with a bool id, so at most two entries can have distinct ids.
 */
namespace HttpMaster.Global
{
    public class ExecutionDataType
    {
        public bool Id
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
