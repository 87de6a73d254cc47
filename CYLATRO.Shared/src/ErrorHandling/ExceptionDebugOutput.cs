using System;

namespace CYLATRO.Framework.Core.ErrorHandling.Extensions
{
    /// <summary>The text of an exception for the debug output: its type, message and stack, with its inner exceptions.</summary>
    public static class ExceptionDebugOutput
    {
        public static string ToDebugString(Exception exception)
        {
            return exception?.ToString() ?? string.Empty;
        }
    }
}
