namespace CYLATRO.Wawi.Kundenverwaltung.Core.Contracts.Common
{
    /// <summary>
    /// The changes a tab of the customer edit dialog collected, to be checked and saved together.
    /// </summary>
    public interface IChangeSet
    {
    }

    /// <summary>
    /// A change set of a known kind.
    /// </summary>
    public interface IChangeSet<TChangeSet> : IChangeSet
    {
    }
}
