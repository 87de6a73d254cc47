namespace CYLATRO.Database
{
    /// <summary>
    /// Whether a statement is written to the database log; the connection keeps no log of its own, so only
    /// <see cref="None"/> is known.
    /// </summary>
    public enum DbLoggingOptions
    {
        /// <summary>The statement is not logged.</summary>
        None,

        /// <summary>The statement's data is written to the log as a warning where it fails; the connection keeps no log, so
        /// this runs as <see cref="None"/>.</summary>
        DataToWarn
    }
}
