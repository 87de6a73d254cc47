namespace CYLATRO.Database
{
    /// <summary>
    /// How a query runs beyond its statement and values (the form of <see cref="DatabaseConnectionExtensions.Query{T}(IDatabaseConnection, string, object, DbQueryParameters, int?, DbLoggingOptions)"/>
    /// that names it). No caller sets any: the default runs the query as it is.
    /// </summary>
    public struct DbQueryParameters
    {
    }
}
