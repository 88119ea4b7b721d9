/*
 * Pairs an integer id with a display name for an execution behavior.
 */
namespace HttpMaster.Global
{
    public class ExecutionBehaviorType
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
