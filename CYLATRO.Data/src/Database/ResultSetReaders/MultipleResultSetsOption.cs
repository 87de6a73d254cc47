namespace CYLATRO.Database.ResultSetReaders
{
    /// <summary>
    /// How a query reads a result with several sets; only the default is known: the first set is read.
    /// </summary>
    public enum MultipleResultSetsOption
    {
    }
}
