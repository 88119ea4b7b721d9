/*
 * Holds a string Id, a Name, an IsDefault flag and a ValidationSupportedDataEnum value; no logic.
 */
namespace HttpMaster.Global
{
    public class ValidationType
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool IsDefault { get; set; }
        public GlobalValues.ValidationSupportedDataEnum SupportedData { get; set; }
    }
}
