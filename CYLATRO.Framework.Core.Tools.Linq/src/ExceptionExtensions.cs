using CYLATRO.Shared.Extensions;

namespace CYLATRO.Framework.Core.Tools.Linq
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// A class containing conveniece extensions for <see cref="Exception"/>.
    /// </summary>
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Filters an <see cref="IEnumerable{T}"/> of <see cref="Exception"/>s so that <see cref="AggregateException"/>s are skipped.
        /// </summary>
        /// <param name="exceptions">The <see cref="Exception"/> to be filtered.</param>
        /// <returns>The <see cref="Exception"/>s without <see cref="AggregateException"/>s.</returns>
        public static IEnumerable<Exception> SkipAggregateExceptions(this IEnumerable<Exception> exceptions)
        {
            // ReSharper disable once PossibleMultipleEnumeration
            return exceptions?.NotOfType<Exception, AggregateException>() ?? Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Filters an <see cref="IEnumerable{T}"/> of <see cref="Exception"/>s so that wrapping exceptions like <see cref="AggregateException"/>s or <see cref="TargetInvocationException"/>s are skipped.
        /// </summary>
        /// <param name="exceptions">The <see cref="Exception"/> to be filtered.</param>
        /// <returns>The <see cref="Exception"/> without the wrapping exceptions.</returns>
        public static IEnumerable<Exception> SkipWrappingExceptions(this IEnumerable<Exception> exceptions)
        {
            // ReSharper disable once PossibleMultipleEnumeration
            return exceptions?.NotOfType<Exception, AggregateException>().NotOfType<Exception, TargetInvocationException>() ?? Enumerable.Empty<Exception>();
        }

        /// <summary>
        /// Returns the first <see cref="Exception"/> that is neither a <see cref="TargetInvocationException"/> nor an <see cref="AggregateException"/>.
        /// </summary>
        /// <param name="exception">The <see cref="Exception"/>.</param>
        /// <returns>The first non-wrapping <see cref="Exception"/> or <see langword="null"/> if all exceptions are of type <see cref="AggregateException"/> or <see cref="TargetInvocationException"/>.</returns>
        public static Exception FirstNonWrappingException(this Exception exception)
        {
            // Returns null when the exception list is empty or holds only wrapping exceptions.
            return exception.FlattenInnerExceptions().SkipWrappingExceptions().FirstOrDefault();
        }

        /// <summary>
        /// Gets the message of the exceptions.
        /// </summary>
        /// <param name="exception">The exceptions.</param>
        /// <returns>The messages of the exceptions.</returns>
        public static string GetMessage(this Exception exception)
        {
            // ReSharper disable once PossibleMultipleEnumeration
            var exceptions = exception.FlattenInnerExceptions().SkipWrappingExceptions().ToList();

            // The wording depends on how many non-wrapping exceptions remain: none gives a generic
            // text, one gives its own message, several give a summary text rather than the
            // individual messages.
            switch (exceptions.Count)
            {
                case 0:
                    return "Es ist ein unbekannter Fehler aufgetreten.";

                case 1:
                    return exceptions.First().Message;

                default:
                    return "Es sind mehrere Fehler aufgetreten.";
            }
        }

        /// <summary>
        /// Gets the message of the exceptions.
        /// </summary>
        /// <param name="exception">The exceptions.</param>
        /// <returns>The messages of the exceptions.</returns>
        public static string GetAllMessages(this Exception exception)
        {
            // Unlike GetMessage, wrapping exceptions are not skipped here, so their messages
            // appear in the joined text as well.
            return string.Join(" || ", exception.FlattenInnerExceptions().Select(ex => ex.Message));
        }
    }
}
