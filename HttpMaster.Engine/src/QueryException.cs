/*
 * Defines an exception that carries only a caller-supplied message.
 */
using System;

namespace HttpMaster.Engine
{
    /// <summary>
    /// No access modifier, so it is visible only within this assembly.
    /// </summary>
    class QueryException : Exception
    {
        public QueryException(string message) : base(message)
        {
        }
    }
}
