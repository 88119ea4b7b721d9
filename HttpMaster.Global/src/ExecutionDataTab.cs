/*
 * Pairs a string id with a display name for an execution data tab.
 */
namespace HttpMaster.Global
{
    public class ExecutionDataTab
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
