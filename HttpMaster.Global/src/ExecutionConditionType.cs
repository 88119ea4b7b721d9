/*
 * Describes an execution condition by integer id and name, with flags for being the default and
 * for needing a monitored item.
 */
namespace HttpMaster.Global
{
    public class ExecutionConditionType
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

        public bool IsDefault
        {
            get;
            set;
        }

        public bool MonitoredItemRequired
        {
            get;
            set;
        }
    }
}
