/*
 * Walks an exception's InnerException chain to its end. For example, A wrapping B wrapping C
 * returns C's message.
 */
using System;

namespace Velvator.Shared
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Message of the innermost exception.
        /// </summary>
        public static string GetInnerExceptionMessage(this Exception exception)
        {
            while (exception.InnerException != null)
            {
                exception = exception.InnerException;
            }

            return exception.Message;
        }
    }
}
