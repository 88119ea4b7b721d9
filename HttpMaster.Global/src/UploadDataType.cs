/*
 * Holds a byte Id and a Name; the class carries no logic.
 */
namespace HttpMaster.Global
{
    public class UploadDataType
    {
        public byte Id { get; set; }
        public string Name { get; set; }
    }
}
