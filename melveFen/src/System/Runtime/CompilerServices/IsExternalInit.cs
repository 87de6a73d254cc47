namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The type the compiler marks init-only setters (and so records' positional properties) with; .NET Framework 4.8
    /// lacks it, so it is declared here for the net48 build (the eBay user messages' records).
    /// </summary>
    internal static class IsExternalInit
    {
    }
}
