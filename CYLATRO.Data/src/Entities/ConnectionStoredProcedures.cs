using CYLATRO.Database;

namespace CYLATRO.Entities
{
    /// <summary>
    /// Calls of the database's stored procedures on one connection (a batch or session that the caller holds), as
    /// <c>connection.StoredProcedures().sp…(…)</c> names them; values as parameters.
    /// </summary>
    public sealed class ConnectionStoredProcedures
    {
        private readonly IDatabaseConnection _connection;

        public ConnectionStoredProcedures(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// Books the quantity out of the stock entry (a warehouse goods out of the type, with its reason, by the user, for
        /// the goods out or goods in where given) (dbo.spWarenlagerAusgangSchreiben).
        /// </summary>
        public void spWarenlagerAusgangSchreiben(string cVeranlasser, int kWarenLagerEingang, int kWarenLagerEingangSeriennummer, decimal fAnzahl,
            string cGrund, int kBenutzer, int kWarenLagerAusgangTyp, int kWarenAusgang, int kWarenEingang)
        {
            _connection.ExecuteNonQuery(
                "EXEC dbo.spWarenlagerAusgangSchreiben @cVeranlasser, @kWarenLagerEingang, @kWarenLagerEingangSeriennummer, @fAnzahl, @cGrund, @kBenutzer, @kWarenLagerAusgangTyp, @kWarenAusgang, @kWarenEingang",
                new { cVeranlasser, kWarenLagerEingang, kWarenLagerEingangSeriennummer, fAnzahl, cGrund, kBenutzer, kWarenLagerAusgangTyp, kWarenAusgang, kWarenEingang });
        }
    }
}
