/*
 * Exception type that adds no members or message of its own.
 */
using System;

namespace HttpMaster.Engine
{
    public class ExportPdfException : Exception
    {
    }
}
