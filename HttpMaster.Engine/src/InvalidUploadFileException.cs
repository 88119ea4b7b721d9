/*
 * Exception for a rejected upload file that carries the given text in ExceptionMessage.
 */
using System;

namespace HttpMaster.Engine
{
    internal class InvalidUploadFileException : Exception
    {
        public string ExceptionMessage { get; }
        
        public InvalidUploadFileException(string message)
        {
            ExceptionMessage = message;
        }
    }
}
