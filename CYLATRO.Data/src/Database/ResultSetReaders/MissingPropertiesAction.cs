namespace CYLATRO.Database.ResultSetReaders
{
    /// <summary>
    /// What a query does with properties of the result type that the result does not hold; only the default is known:
    /// they keep their default value.
    /// </summary>
    public enum MissingPropertiesAction
    {
    }
}
