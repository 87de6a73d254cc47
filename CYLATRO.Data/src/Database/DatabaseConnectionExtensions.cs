namespace CYLATRO.Database
{
    public static class DatabaseConnectionExtensions
    {
        /// <summary>
        /// A view on <paramref name="connection"/> that leaves it open when disposed, or, where it is null, a new
        /// connection from <see cref="DbConnectionManager.Current"/> that is closed when disposed.
        /// </summary>
        public static IDatabaseConnection GetOrCreate(this IDatabaseConnection connection) =>
            connection?.BeginSession() ?? DbConnectionManager.Current.GetDatabaseConnection();
    }
}
