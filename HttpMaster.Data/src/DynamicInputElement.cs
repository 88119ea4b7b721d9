/*
 * Name, value and type strings for one dynamic input element.
 */
namespace HttpMaster.Data;

public class DynamicInputElement
{
    public string Name { get; set; }

    public string Value { get; set; }

    public string Type { get; set; }
}
