namespace CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks
{
    /// <summary>
    /// Renames columns in the list layouts that the users saved, for an update that renames a list's columns.
    /// </summary>
    public interface IListViewColumnRenameService
    {
        /// <summary>Notes the rename of <paramref name="columnOld"/> to <paramref name="columnNew"/> in a list of a layout context.</summary>
        void Add(string context, string listView, string columnOld, string columnNew);

        /// <summary>Applies the renames noted to the saved layouts.</summary>
        void Run();
    }
}
