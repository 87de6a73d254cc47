using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

namespace prireTec
{
    /// <summary>
    /// Zugriff auf die Datenbank (SQL Server). Jede Verbindung kommt aus <see cref="ConnectionFactory"/>.
    /// </summary>
    public static class DB
    {
        /// <summary>Verbindungszeichenfolge der angemeldeten Datenbank.</summary>
        public static string conString = "";

        /// <summary>Schlüssel des angemeldeten Benutzers.</summary>
        public static int kAngemeldeterBenutzer;

        /// <summary>Der angemeldete Benutzer, aus der Datenbank geladen.</summary>
        public static classes.solsaTec.cylatroBenutzer AngemeldeterBenutzer => new classes.solsaTec.cylatroBenutzer(kAngemeldeterBenutzer);

        /// <summary>Meldet, dass eine Verbindung zur Datenbank nicht (mehr) zustande kam.</summary>
        public static event EventHandler ConnectionLost;

        /// <summary>Name der angemeldeten Datenbank; leer, wenn nur der Server angemeldet ist.</summary>
        public static string Datenbank
        {
            get { return string.IsNullOrEmpty(conString) ? "" : new SqlConnectionStringBuilder(conString).InitialCatalog; }
        }

        /// <summary>Baut die Verbindungszeichenfolge aus Server, Datenbank, Benutzer und Passwort.</summary>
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

        /// <summary>Wie <see cref="baueConString(string, string, string, string)"/>; nReserviert geben alle Aufrufer als 0 mit, es wirkt nicht.</summary>
        public static string baueConString(string cServer, string cDatenbank, string cBenutzer, string cPasswort, int nReserviert)
        {
            return baueConString(cServer, cDatenbank, cBenutzer, cPasswort);
        }

        /// <summary>Richtet die Verbindung zur Datenbank ein (auch für <see cref="CYLATRO.Database.DbConnectionManager.Current"/>) und merkt sich den angemeldeten Benutzer.</summary>
        public static void SetupConnection(string cServer, string cDatenbank, string cBenutzer, string cPasswort, int kBenutzer = 0)
        {
            baueConString(cServer, cDatenbank, cBenutzer, cPasswort);
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString(conString));
            kAngemeldeterBenutzer = kBenutzer;
        }

        /// <summary>Wie <see cref="SetupConnection(string, string, string, string, int)"/>; nReserviert geben alle Aufrufer als 0 mit, es wirkt nicht.</summary>
        public static void SetupConnection(string cServer, string cDatenbank, string cBenutzer, string cPasswort, int kBenutzer, int nReserviert)
        {
            SetupConnection(cServer, cDatenbank, cBenutzer, cPasswort, kBenutzer);
        }

        /// <summary>Richtet eine Verbindung nur zum Server ein (ohne Datenbank, z. B. für <see cref="Maintenance.DBServer"/>).</summary>
        public static void SetupConnection(string cServer, string cBenutzer, string cPasswort, int kBenutzer = 0)
        {
            SetupConnection(cServer, "", cBenutzer, cPasswort, kBenutzer);
        }

        /// <summary>Öffnet eine Verbindung zur eingerichteten Datenbank und schließt sie wieder; wirft, wenn das nicht geht.</summary>
        public static void TestConnection()
        {
            using (DbConnection oConnection = Verbindung())
            {
                Open(oConnection);
            }
        }

        private static void Open(DbConnection oConnection)
        {
            try
            {
                oConnection.Open();
            }
            catch (SqlException)
            {
                ConnectionLost?.Invoke(null, EventArgs.Empty);
                throw;
            }
        }

        /// <summary>Neue, noch geschlossene Verbindung zur angemeldeten Datenbank.</summary>
        public static SqlConnection ConnectionFactory()
        {
            if (string.IsNullOrEmpty(conString))
                throw new InvalidOperationException("Keine Datenbankverbindung eingerichtet (DB.conString ist leer).");
            return new SqlConnection(conString);
        }

        /// <summary>
        /// Die Verbindung, über die die Abfragen und Befehle unten laufen: eine neue aus <see cref="ConnectionFactory"/>, wenn
        /// niemand eine andere setzt (ein Test setzt eine gefälschte).
        /// </summary>
        public static Func<DbConnection> Verbindung = ConnectionFactory;

        private static DbCommand CreateCommand(DbConnection oConnection, string cSQL, pelriTix[] aParameter)
        {
            DbCommand oCommand = oConnection.CreateCommand();
            oCommand.CommandText = cSQL;
            if (aParameter != null)
            {
                foreach (pelriTix oParameter in aParameter)
                {
                    DbParameter oDbParameter = oCommand.CreateParameter();
                    oDbParameter.ParameterName = oParameter.ParameterName;
                    oDbParameter.Value = oParameter.Wert ?? DBNull.Value;
                    oCommand.Parameters.Add(oDbParameter);
                }
            }
            return oCommand;
        }

        /// <summary>
        /// Je Wert ein Parameter, benannt @Präfix0, @Präfix1, …, z.B. für eine IN-Liste aus den Parameternamen.
        /// </summary>
        public static IEnumerable<pelriTix> CreateAnonymousParameters<T>(string cPraefix, IEnumerable<T> lWerte)
        {
            return lWerte.Select((oWert, i) => new pelriTix("@" + cPraefix + i, oWert));
        }

        /// <summary>Liest alle Zeilen einer Abfrage.</summary>
        public static DataTable getDataRows(string cSQL, params pelriTix[] aParameter)
        {
            using (DbConnection oConnection = Verbindung())
            using (DbCommand oCommand = CreateCommand(oConnection, cSQL, aParameter))
            {
                var oTable = new DataTable();
                Open(oConnection);
                using (DbDataReader oReader = oCommand.ExecuteReader())
                    oTable.Load(oReader);
                return oTable;
            }
        }

        /// <summary>
        /// Liest alle Zeilen einer Abfrage in Teilen: die Namen der Spalten und je Zeile ihre Werte (DBNull als null).
        /// </summary>
        public static Tuple<List<string>, List<object[]>> GetObjectParts(string cSQL, params pelriTix[] aParameter)
        {
            DataTable oTable = getDataRows(cSQL, aParameter);
            List<string> lSpalten = oTable.Columns.Cast<DataColumn>().Select(oSpalte => oSpalte.ColumnName).ToList();
            List<object[]> lZeilen = oTable.Rows.Cast<DataRow>()
                .Select(oZeile => oZeile.ItemArray.Select(oWert => oWert == DBNull.Value ? null : oWert).ToArray())
                .ToList();
            return Tuple.Create(lSpalten, lZeilen);
        }

        /// <summary>Die Werte der einen Spalte einer Abfrage, Zeile für Zeile.</summary>
        public static List<object> GetObjectsOfSingleColumnTable(string cSQL, params pelriTix[] aParameter)
        {
            return getDataRows(cSQL, aParameter).Rows.Cast<DataRow>().Select(oZeile => oZeile[0]).ToList();
        }

        /// <summary>Die erste Zeile einer Abfrage oder null.</summary>
        public static DataRow getSingleDataRow(string cSQL, params pelriTix[] aParameter)
        {
            DataTable oTable = getDataRows(cSQL, aParameter);
            return oTable.Rows.Count > 0 ? oTable.Rows[0] : null;
        }

        /// <summary>Der erste Wert der ersten Zeile als Text; leer, wenn es keinen gibt.</summary>
        public static string getScalar(string cSQL, params pelriTix[] aParameter)
        {
            using (DbConnection oConnection = Verbindung())
            using (DbCommand oCommand = CreateCommand(oConnection, cSQL, aParameter))
            {
                Open(oConnection);
                object oWert = oCommand.ExecuteScalar();
                return oWert == null || oWert == DBNull.Value ? "" : Convert.ToString(oWert);
            }
        }

        /// <summary>Der erste Wert der ersten Zeile als <typeparamref name="T"/>; der Standardwert, wenn es keinen gibt.</summary>
        public static T getScalar<T>(string cSQL, params pelriTix[] aParameter)
        {
            using (DbConnection oConnection = Verbindung())
            using (DbCommand oCommand = CreateCommand(oConnection, cSQL, aParameter))
            {
                Open(oConnection);
                object oWert = oCommand.ExecuteScalar();
                return oWert == null || oWert == DBNull.Value ? default(T) : (T)Convert.ChangeType(oWert, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Führt einen Befehl aus und gibt die Zahl der betroffenen Zeilen zurück.</summary>
        public static int executeCommandSQL(string cSQL, params pelriTix[] aParameter)
        {
            using (DbConnection oConnection = Verbindung())
            using (DbCommand oCommand = CreateCommand(oConnection, cSQL, aParameter))
            {
                Open(oConnection);
                return oCommand.ExecuteNonQuery();
            }
        }

        /// <summary>Wie <see cref="executeCommandSQL"/>.</summary>
        public static int executeNonQuery(string cSQL, params pelriTix[] aParameter)
        {
            return executeCommandSQL(cSQL, aParameter);
        }

        /// <summary>Führt einen fertigen Befehl (Text, Art und Parameter) über <see cref="Verbindung"/> auf der angemeldeten Datenbank aus.</summary>
        public static int executeNonQuery(SqlCommand oBefehl)
        {
            using (DbConnection oConnection = Verbindung())
            using (DbCommand oCommand = CreateCommand(oConnection, oBefehl.CommandText, oBefehl.Parameters.Cast<SqlParameter>().Select(oParameter => new pelriTix(oParameter.ParameterName, oParameter.Value)).ToArray()))
            {
                oCommand.CommandType = oBefehl.CommandType;
                Open(oConnection);
                return oCommand.ExecuteNonQuery();
            }
        }

        /// <summary>Führt einen fertigen Befehl eines anderen Anbieters (Text und Parameter) über <see cref="Verbindung"/> aus.</summary>
        public static int executeNonQuery(DbCommand oBefehl)
        {
            return executeCommandSQL(oBefehl.CommandText, oBefehl.Parameters.Cast<DbParameter>().Select(oParameter => new pelriTix(oParameter.ParameterName, oParameter.Value)).ToArray());
        }

        /// <summary>
        /// Öffnet eine <see cref="CYLATRO.Database.IDatabaseConnection"/> auf eine Verbindungszeichenfolge: die Verbindung,
        /// über die der Datenbankserver (<see cref="Maintenance.DBServer"/>) mit Sicherung und Wiederherstellung und das
        /// Datenbank-Update laufen; auf SQL Server eine eigene Verbindung, die beim Dispose schließt.
        /// </summary>
        public static Func<string, CYLATRO.Database.IDatabaseConnection> DatabaseConnectionFactory =
            cConString => new CYLATRO.Database.DatabaseConnection(new Microsoft.Data.SqlClient.SqlConnection(cConString), true);

        /// <summary>
        /// Eine Verbindung aus <see cref="DatabaseConnectionFactory"/> zur Datenbank von
        /// <see cref="CYLATRO.Database.DbConnectionManager.Current"/> (die angemeldete, während eines Updates die gerade aktualisierte).
        /// </summary>
        public static CYLATRO.Database.IDatabaseConnection DatabaseConnection()
        {
            return DatabaseConnectionFactory(CYLATRO.Database.DbConnectionManager.Current.ConnectionString);
        }

        /// <summary>Führt einen Befehl ohne Zeitlimit aus (Umbauten, Prozeduren über viele Daten).</summary>
        public static int executeLongRunningCommandSQL(string cSQL, params pelriTix[] aParameter)
        {
            using (DbConnection oConnection = Verbindung())
            using (DbCommand oCommand = CreateCommand(oConnection, cSQL, aParameter))
            {
                oCommand.CommandTimeout = 0;
                Open(oConnection);
                return oCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Richtet die Verbindung auf die Datenbank ein und hebt ihren Kompatibilitätsgrad unter SQL Server 2005 auf den des
        /// Servers an; die Verbindung bleibt danach auf dieser Datenbank.
        /// </summary>
        public static bool SetDbCompatibilityLevel(string cServer, string cDatenbank, string cBenutzer, string cPasswort)
        {
            SetupConnection(cServer, cDatenbank, cBenutzer, cPasswort, kAngemeldeterBenutzer);
            using (var oServer = new Maintenance.DBServer())
            {
                oServer.Databases[cDatenbank].SetCompatibilityLevel();
            }
            return true;
        }

        /// <summary>
        /// Hebt den Kompatibilitätsgrad der angemeldeten Datenbank (<see cref="Datenbank"/>) unter SQL Server 2005 auf den des
        /// Servers an, auf der eingerichteten Verbindung, wie die Form mit den Anmeldedaten.
        /// </summary>
        /// <param name="bSchalter">Keine Datei sagt, was er schaltet (der Aufrufer gibt false); nicht gelesen.</param>
        public static bool SetDbCompatibilityLevel(bool bSchalter)
        {
            // Stand-in: the flag, which no file explains, is not read.
            using (var oServer = new Maintenance.DBServer())
            {
                oServer.Databases[Datenbank].SetCompatibilityLevel();
            }
            return true;
        }

        /// <summary>Liest alle Zeilen einer Abfrage als Objekte des angegebenen Typs (ein <see cref="DBObjekt"/>).</summary>
        public static ArrayList getAllObjects(string cSQL, Type tObjekt)
        {
            var lObjekte = new ArrayList();
            foreach (DataRow oRow in getDataRows(cSQL).Rows)
            {
                var oObjekt = (DBObjekt)Activator.CreateInstance(tObjekt);
                oObjekt.fillFromDataRow(oRow);
                lObjekte.Add(oObjekt);
            }
            return lObjekte;
        }

        /// <summary>Führt einen fertigen Befehl (Text und Parameter) aus und gibt den ersten Wert der ersten Zeile zurück (null ohne).</summary>
        public static object ExecuteScalarSingle(SqlCommand oBefehl)
        {
            using (DbConnection oConnection = Verbindung())
            using (DbCommand oCommand = CreateCommand(oConnection, oBefehl.CommandText,
                oBefehl.Parameters.Cast<SqlParameter>().Select(p => new pelriTix(p.ParameterName, p.Value)).ToArray()))
            {
                Open(oConnection);
                return oCommand.ExecuteScalar();
            }
        }

        /// <summary>
        /// Schreibt alle Zeilen von <paramref name="oDaten"/> in einem Massenimport in <paramref name="cZieltabelle"/>, die Spalten
        /// in ihrer Reihenfolge, ohne Zeitlimit.
        /// </summary>
        public static void BulkCopy(DataTable oDaten, string cZieltabelle)
        {
            using (SqlConnection oConnection = ConnectionFactory())
            using (var oBulkCopy = new SqlBulkCopy(oConnection) { DestinationTableName = cZieltabelle, BulkCopyTimeout = 0 })
            {
                Open(oConnection);
                oBulkCopy.WriteToServer(oDaten);
            }
        }
    }
}
