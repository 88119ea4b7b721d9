/*
 * Describes one chaining choice: a string id, a display name, a default flag, and the GlobalValues
 * enums for the data it supports and the family it belongs to.
 */
namespace HttpMaster.Global
{
    public class ChainingType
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

        public bool IsDefault
        {
            get;
            set;
        }

        public GlobalValues.ChainingSupportedDataEnum SupportedData
        {
            get;
            set;
        }

        public GlobalValues.ChainingFamilyEnum Family
        {
            get;
            set;
        }
    }
}
