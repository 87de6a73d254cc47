using System.Linq;

namespace prireTec.Maintenance
{
    /// <summary>
    /// Eine Datenbank eines <see cref="DBServer"/>; abgefragt über die Verbindung des Servers.
    /// </summary>
    public class DBDatabase
    {
        private readonly DBServer oServer;

        internal DBDatabase(DBServer oServer, string cName)
        {
            this.oServer = oServer;
            Name = cName;
        }

        public string Name { get; }

        /// <summary>Größe der Datendateien in MB.</summary>
        public long DataSize => Dateigroesse(0);

        /// <summary>Größe der Protokolldateien in MB.</summary>
        public long LogSize => Dateigroesse(1);

        private long Dateigroesse(int nTyp)
        {
            return oServer.Connection.ExecuteScalar<long>("SELECT CAST(ISNULL(SUM(CAST(size AS bigint)) * 8 / 1024, 0) AS bigint) FROM sys.master_files WHERE database_id = DB_ID(@cName) AND type = @nTyp",
                new { cName = Name, nTyp });
        }

        /// <summary>
        /// Wahr, wenn die Datenbank nicht automatisch gesichert werden soll: ihre Eigenschaft BackupErzwingen ist "0", oder sie
        /// lässt sich nicht lesen.
        /// </summary>
        public bool SkipAutomaticBackup
        {
            get
            {
                try
                {
                    return oServer.Connection.ExecuteScalar<string>("DECLARE @cSQL nvarchar(max) = N'SELECT CAST(value AS nvarchar(10)) FROM ' + QUOTENAME(@cName) + N'.sys.extended_properties WHERE class = 0 AND name = N''BackupErzwingen'''; " +
                        "EXEC sp_executesql @cSQL", new { cName = Name }) == "0";
                }
                catch (System.Exception)
                {
                    return true;
                }
            }
        }

        /// <summary>Prüft die Datenbank mit DBCC CHECKDB und gibt die gefundenen Fehler zurück (leer: keine).</summary>
        public string[] CheckIntegrity()
        {
            return oServer.Connection.Query<CheckDbZeile>("DBCC CHECKDB(@cName) WITH NO_INFOMSGS, TABLERESULTS", new { cName = Name }, 0)
                .Select(z => z.MessageText).ToArray();
        }

        /// <summary>Hebt einen Kompatibilitätsgrad unter SQL Server 2005 (90) auf den der Hauptversion des Servers an (z. B. 150 für 15.0).</summary>
        public void SetCompatibilityLevel()
        {
            oServer.Connection.ExecuteNonQuery(
                "IF (SELECT compatibility_level FROM sys.databases WHERE name = @cName) < 90 " +
                "BEGIN DECLARE @cSQL nvarchar(max) = N'ALTER DATABASE ' + QUOTENAME(@cName) + N' SET COMPATIBILITY_LEVEL = ' + CAST(@@MICROSOFTVERSION / 16777216 * 10 AS nvarchar(10)); EXEC sp_executesql @cSQL END",
                new { cName = Name }, 0);
        }

        /// <summary>Eine Zeile der Abfrage.</summary>
        public sealed class CheckDbZeile
        {
            public string MessageText { get; set; }
        }
    }
}
