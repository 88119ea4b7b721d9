/*
 * Pairs an integer id with a display name for an execution type.
 */
namespace HttpMaster.Global
{
    public class ExecutionType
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
