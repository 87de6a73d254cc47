using CYLATRO.Database;

namespace CYLATRO.Entities
{
    /// <summary>
    /// Calls of the database's stored procedures (named schema_procedure), on a connection of
    /// <see cref="DbConnectionManager.Current"/>.
    /// </summary>
    public static class StoredProcedures
    {
        /// <summary>Clears the data left behind (Maintenance.spGarbageCollection).</summary>
        public static void Maintenance_spGarbageCollection()
        {
            Execute("EXEC Maintenance.spGarbageCollection");
        }

        /// <summary>Clears the data left behind by the workers (Maintenance.spGarbageCollector).</summary>
        public static void Maintenance_spGarbageCollector()
        {
            Execute("EXEC Maintenance.spGarbageCollector");
        }

        private static void Execute(string sql)
        {
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                connection.ExecuteNonQuery(sql);
            }
        }
    }
}
