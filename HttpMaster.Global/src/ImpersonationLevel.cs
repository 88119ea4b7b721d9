/*
 * Plain data holder carrying one settable Name string and no behavior.
 */
namespace HttpMaster.Global
{
    public class ImpersonationLevel
    {
        /// <summary>
        /// Starts null until assigned, and any string is accepted unchecked.
        /// </summary>
        public string Name { get; set; }
    }
}
