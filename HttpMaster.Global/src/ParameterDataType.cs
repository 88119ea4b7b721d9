/*
 * Holds a string Id and Name plus a GlobalValues.ParameterSourceTypeEnum value; no logic.
 */
namespace HttpMaster.Global
{
    public class ParameterDataType
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public GlobalValues.ParameterSourceTypeEnum ParameterSourceType { get; set; }
    }
}
