using System.Data.SqlClient;

namespace prireTec
{
    /// <summary>
    /// Befehle auf einer Verbindung aus <see cref="DB.ConnectionFactory"/> mit Parametern von Microsoft.Data.SqlClient: sie
    /// laufen über eine eigene <see cref="CYLATRO.Database.IDatabaseConnection"/> aus <see cref="DB.DatabaseConnectionFactory"/>
    /// auf dieselbe Datenbank.
    /// </summary>
    public static class DBConnectionExtensions
    {
        /// <summary>Die erste Spalte der ersten Zeile von <paramref name="cSQL"/>, umgewandelt in <typeparamref name="T"/>.</summary>
        public static T ExecuteScalar<T>(this SqlConnection oConnection, string cSQL, params Microsoft.Data.SqlClient.SqlParameter[] aParameter)
        {
            using (var oVerbindung = DB.DatabaseConnectionFactory(oConnection.ConnectionString))
            {
                return oVerbindung.ExecuteScalar<T>(cSQL, (object)aParameter);
            }
        }

        /// <summary>Führt <paramref name="cSQL"/> aus; die Zahl der geänderten Zeilen.</summary>
        public static int ExecuteNonQuery(this SqlConnection oConnection, string cSQL, params Microsoft.Data.SqlClient.SqlParameter[] aParameter)
        {
            using (var oVerbindung = DB.DatabaseConnectionFactory(oConnection.ConnectionString))
            {
                return oVerbindung.ExecuteNonQuery(cSQL, (object)aParameter);
            }
        }
    }
}
