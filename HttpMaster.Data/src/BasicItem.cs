/*
 * Plain id and name pair with no behavior of its own.
 */
namespace HttpMaster.Data;

public class BasicItem
{
    public string Id { get; set; }

    public string Name { get; set; }
}
