namespace CYLATRO.Database.ResultSetReaders
{
    /// <summary>
    /// What a query does with properties of the result type that the result does not hold; by default they keep their
    /// default value.
    /// </summary>
    public enum MissingPropertiesAction
    {
        /// <summary>Properties that the result holds no column for keep their default value (the default).</summary>
        Ignore = 0,

        /// <summary>The command fails: the result must hold a column for every property of the result type.</summary>
        CommandError = 1
    }
}
