/*
 * Flattens an exception and its InnerException chain, outermost first, into newline-separated type
 * names or messages; a null exception gives an empty string. Only InnerException is followed, so
 * inner exceptions of an AggregateException beyond the first are not listed.
 */
using System;
using System.Collections.Generic;

namespace HttpMaster.Global
{
    public static class ExceptionUtils
    {
        public static string CombineExceptionType(Exception ex)
        {
            var exceptionList = new List<string>();

            while (ex != null)
            {
                exceptionList.Add(ex.GetType().ToString());
                ex = ex.InnerException;
            }

            return string.Join(Environment.NewLine, exceptionList.ToArray());
        }

        public static string CombineExceptionMessage(Exception ex)
        {
            var exceptionList = new List<string>();

            while (ex != null)
            {
                exceptionList.Add(ex.Message);
                ex = ex.InnerException;
            }

            return string.Join(Environment.NewLine, exceptionList.ToArray());
        }
    }
}
