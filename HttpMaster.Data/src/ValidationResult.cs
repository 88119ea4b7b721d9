/*
 * Record of one validation check: its id, name and pass flag.
 */
namespace HttpMaster.Data
{
	public class ValidationResult
  {
    public string Id { get; set; }
    public string Name { get; set; }
    public bool Successful { get; set; }
  }
}
