namespace CYLATRO.Database
{
    /// <summary>
    /// Whether a statement is written to the database log; the connection keeps no log of its own, so only
    /// <see cref="None"/> is known.
    /// </summary>
    public enum DbLoggingOptions
    {
        /// <summary>The statement is not logged.</summary>
        None
    }
}
