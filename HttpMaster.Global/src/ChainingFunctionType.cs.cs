/*
 * Plain data holder pairing an integer Id with a Name, without behavior.
 */
namespace HttpMaster.Global
{
    public class ChainingFunctionType
    {
        #region Properties
        public int Id { get; set; }
        public string Name { get; set; }
        #endregion
    }
}
