/*
 * Pairs a byte id and display name with the GlobalValues action type it belongs to.
 */
namespace HttpMaster.Global
{
    public class ExecutionActionConditionType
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

        public GlobalValues.ExecutionActionTypeEnum ActionType
        {
            get;
            set;
        }
    }
}
