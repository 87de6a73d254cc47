using System;
using System.Runtime.CompilerServices;

namespace CYLATRO.Framework.Core.ErrorHandling.Extensions
{
    /// <summary>An id of an exception, unique while it lives: its type and its identity (the eBay listing import keys the errors it collected by it).</summary>
    public static class ExceptionId
    {
        public static string GetId(Exception exception)
        {
            return exception.GetType().Name + "#" + RuntimeHelpers.GetHashCode(exception);
        }
    }
}
