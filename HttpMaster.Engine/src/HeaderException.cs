/*
 * Internal exception whose text is kept in ExceptionMessage, not the base Message.
 */
using System;

namespace HttpMaster.Engine
{
    internal class HeaderException(string message) : Exception
    {
        public string ExceptionMessage { get; } = message;
    }
}
