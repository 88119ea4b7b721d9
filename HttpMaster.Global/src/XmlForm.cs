/*
 * Holds an integer Id and a Name; the class has no behaviour.
 */
namespace HttpMaster.Global
{
    public class XmlForm
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
