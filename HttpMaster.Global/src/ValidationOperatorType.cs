/*
 * Holds a string Id and Name plus FirstOnly, MenuShow and IsDefault flags; no logic.
 */
namespace HttpMaster.Global
{
    public class ValidationOperatorType
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool FirstOnly { get; set; }
        public bool MenuShow { get; set; }
        public bool IsDefault { get; set; }
    }
}
