using System;
using System.Collections.Generic;

namespace CYLATRO.Shared.Extensions
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// The exception itself, followed depth-first by its inner exceptions; an
        /// <see cref="AggregateException"/> is followed by each of its inner exceptions in turn.
        /// </summary>
        public static IEnumerable<Exception> FlattenInnerExceptions(this Exception exception)
        {
            if (exception == null)
            {
                yield break;
            }

            yield return exception;

            var innerExceptions = exception is AggregateException aggregateException
                ? (IEnumerable<Exception>)aggregateException.InnerExceptions
                : new[] { exception.InnerException };

            foreach (var innerException in innerExceptions)
            {
                foreach (var flattened in innerException.FlattenInnerExceptions())
                {
                    yield return flattened;
                }
            }
        }
    }
}
