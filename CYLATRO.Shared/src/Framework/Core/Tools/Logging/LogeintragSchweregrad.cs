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
        Critical,

        // The names that the payment matching's targets use for the same weights.
        Verbose = Trace,
        Info = Information,
        Notice = Note,
        Warnung = Warning,
        Fehler = Error,
        Schwerwiegend = Critical
    }
}
