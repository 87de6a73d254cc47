namespace CYLATRO.Database.ResultSetReaders
{
    /// <summary>
    /// How a query reads a result with several sets; by default the first set is read.
    /// </summary>
    public enum MultipleResultSetsOption
    {
        /// <summary>The first set is read, the others are left (the default).</summary>
        FirstResultSetOnly = 0,

        /// <summary>The command fails where the result holds more than one set.</summary>
        Throw = 1
    }
}
