/*
 * Holds a mutable pair of strings, a name and a value, with no checks on either.
 */
namespace HttpMaster.Engine
{
    public class InputElement
    {
        #region Propriedades

        public string Name
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Sets nothing, so Name and Value stay null until a caller assigns them.
        /// </summary>
        public InputElement ()
        {
        }

        #endregion
    }
}
