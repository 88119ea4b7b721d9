/*
 * A name and value with flags marking it as title, break-before, bold, special name or error.
 */
namespace HttpMaster.Data;

public class ExecutionNameValuePair
{
    public string Name { get; set; }

    public string Value { get; set; }

    public bool IsTitle { get; set; }

    public bool BreakBefore { get; set; }

    public bool IsBold { get; set; }

    public bool IsSpecialName { get; set; }

    public bool IsError { get; set; }
}
