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

        /// <summary>
        /// Sets the positions of the order that carry the one tax rate to the other, their prices kept net or gross by the
        /// mode (Verkauf.spMehrwertsteuerUeberschreiben); on the connection given, else on a new one.
        /// </summary>
        public static void Verkauf_spMehrwertsteuerUeberschreiben(int kAuftrag, decimal fVonSteuersatz, decimal fNachSteuersatz, int nModus,
            IDatabaseConnection connection)
        {
            Execute("EXEC Verkauf.spMehrwertsteuerUeberschreiben @kAuftrag, @fVonSteuersatz, @fNachSteuersatz, @nModus",
                new { kAuftrag, fVonSteuersatz, fNachSteuersatz, nModus }, connection);
        }

        /// <summary>
        /// Sets the state of the supplier order from its deliveries anew (Lieferantenbestellung.spLieferantenBestellungStatusUpdate);
        /// on the connection given, else on a new one.
        /// </summary>
        public static void Lieferantenbestellung_spLieferantenBestellungStatusUpdate(int kLieferantenBestellung, int nWert1, int nWert2,
            IDatabaseConnection connection)
        {
            Execute("EXEC Lieferantenbestellung.spLieferantenBestellungStatusUpdate @kLieferantenBestellung, @nWert1, @nWert2",
                new { kLieferantenBestellung, nWert1, nWert2 }, connection);
        }

        private static void Execute(string sql, object parameters = null, IDatabaseConnection connection = null)
        {
            if (connection != null)
            {
                connection.ExecuteNonQuery(sql, parameters);
                return;
            }

            using (var newConnection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                newConnection.ExecuteNonQuery(sql, parameters);
            }
        }
    }
}
