/*
 * Pairs a byte id with a display name for an execution action support option.
 */
namespace HttpMaster.Global
{
    public class ExecutionActionSupportType
    {
        public byte Id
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
