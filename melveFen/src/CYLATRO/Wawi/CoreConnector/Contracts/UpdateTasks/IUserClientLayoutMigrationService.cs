namespace CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks
{
    /// <summary>
    /// The migration of the list layouts kept per user and computer into the users' own layouts (update 1.4.7).
    /// </summary>
    public interface IUserClientLayoutMigrationService
    {
        /// <summary>
        /// Shows the dialog in which a computer is chosen for each user, and takes its layouts after OK.
        /// </summary>
        void Run();

        /// <summary>
        /// Takes the layouts without the dialog.
        /// </summary>
        void RunSilent();
    }
}
