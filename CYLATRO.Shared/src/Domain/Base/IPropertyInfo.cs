namespace CYLATRO.Domain.Base
{
    /// <summary>
    /// A named value of a record, e.g. a column of a row read from the database.
    /// </summary>
    public interface IPropertyInfo
    {
        string Name { get; }
    }
}
