namespace System.Text.RegularExpressions
{
    /// <summary>
    /// The attribute of .NET 7's regex source generator, for the net48 build: it names the pattern, options and timeout
    /// of a partial method, whose body (written beside the method, as net48 has no generator) builds the Regex from them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    internal sealed class GeneratedRegexAttribute : Attribute
    {
        public GeneratedRegexAttribute(string pattern, RegexOptions options, int matchTimeoutMilliseconds)
        {
            Pattern = pattern;
            Options = options;
            MatchTimeoutMilliseconds = matchTimeoutMilliseconds;
        }

        public string Pattern { get; }

        public RegexOptions Options { get; }

        public int MatchTimeoutMilliseconds { get; }
    }
}
