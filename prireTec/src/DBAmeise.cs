using System.Data.SqlClient;

namespace prireTec
{
    /// <summary>
    /// Zweite Verbindung neben <see cref="DB"/>, die der Artikelexport (die "Ameise") gegen die Hauptdatenbank nutzt.
    /// </summary>
    public static class DBAmeise
    {
        /// <summary>Verbindungszeichenfolge der Hauptdatenbank.</summary>
        public static string conString = "";

        /// <summary>Baut die Verbindungszeichenfolge aus Server, Datenbank, Benutzer und Passwort und merkt sie sich.</summary>
        public static string baueConString(string cServer, string cDatenbank, string cBenutzer, string cPasswort)
        {
            var oBuilder = new SqlConnectionStringBuilder
            {
                DataSource = cServer,
                InitialCatalog = cDatenbank,
                UserID = cBenutzer,
                Password = cPasswort,
                TrustServerCertificate = true
            };
            conString = oBuilder.ConnectionString;
            return conString;
        }
    }
}
