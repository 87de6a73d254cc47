namespace System
{
    /// <summary>
    /// <c>ArgumentNullException.ThrowIfNull</c> of .NET 6, which the log4net provider calls, for the net48 build.
    /// </summary>
    internal static class ArgumentNullExceptionPolyfill
    {
        extension(ArgumentNullException)
        {
            public static void ThrowIfNull(object? argument, string? paramName = null)
            {
                if (argument == null)
                {
                    throw new ArgumentNullException(paramName);
                }
            }
        }
    }
}
