namespace CYLATRO.Database.Update.Abstraction.Interfaces
{
    /// <summary>
    /// A task of a database update; tasks of the same version run in the order of <see cref="Sort"/>.
    /// </summary>
    public interface IUpdateTask
    {
        int Sort { get; }
    }
}
