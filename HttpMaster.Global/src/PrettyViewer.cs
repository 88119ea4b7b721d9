/*
 * Holds a PrettyViewEnum Id, a Name and a ResponseOnly flag; no logic.
 */
namespace HttpMaster.Global
{
    public class PrettyViewer
    {
        public GlobalValues.PrettyViewEnum Id { get; set; }
        public string Name { get; set; }
        public bool ResponseOnly { get; set; }
    }
}
