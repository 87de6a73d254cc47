namespace CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus
{
    /// <summary>
    /// What happened to the record of a dispatcher bus payload (in no file; written from the parsers, which name each event
    /// under two names: Created/Added/Add, Updated/Update, Deleted/Delete, Unknown/None; one number each, chosen).
    /// </summary>
    public enum DispatcherEvent
    {
        /// <summary>No event the bus passes on.</summary>
        Unknown = 0,
        None = Unknown,

        Created = 1,
        Added = Created,
        Add = Created,

        Updated = 2,
        Update = Updated,

        Deleted = 3,
        Delete = Deleted,
    }
}
