namespace CYLATRO.Framework.Core.Tools.Logging
{
    /// <summary>
    /// The severity of a log entry, from the least to the most severe.
    /// </summary>
    public enum LogeintragSchweregrad
    {
        Trace,
        Debug,
        Information,
        Note,
        Warning,
        Error,
        Critical
    }
}
