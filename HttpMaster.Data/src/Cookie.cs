/*
 * Name and value of one cookie, with no other cookie attributes.
 */
namespace HttpMaster.Data;

public class Cookie
{
    public string Name { get; set; }

    public string Value { get; set; }
}
