namespace CYLATRO.Database.Structure
{
    /// <summary>
    /// A unique constraint of a table by which a write finds an entity's row (<see cref="DatabaseConnectionExtensions.CreateOrUpdate{T}(IDatabaseConnection, System.Collections.Generic.IEnumerable{T}, IConstraint)" />);
    /// the callers pass none: the row is found by its key.
    /// </summary>
    public interface IConstraint
    {
    }
}
