namespace CYLATRO.Framework.Core.Tools.Logging
{
    /// <summary>
    /// The severity of a log entry, from the least to the most severe.
    /// </summary>
    public enum LogeintragSchweregrad
    {
        Verbose,
        Debug,
        Info,
        Note,
        Warning,
        Error,
        Critical
    }
}
