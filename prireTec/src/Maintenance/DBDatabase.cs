using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace prireTec.Maintenance
{
    /// <summary>
    /// Eine Datenbank eines <see cref="DBServer"/>.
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
        public double DataSize
        {
            get
            {
                return DBServer.AlsZahl(DB.getScalar("SELECT SUM(CAST(size AS bigint)) * 8 / 1024.0 FROM sys.master_files WHERE database_id = DB_ID(@cName) AND type = 0",
                    new pelriTix("@cName", Name)));
            }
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
                    return DB.getScalar("DECLARE @cSQL nvarchar(max) = N'SELECT CAST(value AS nvarchar(10)) FROM ' + QUOTENAME(@cName) + N'.sys.extended_properties WHERE class = 0 AND name = N''BackupErzwingen'''; " +
                        "EXEC sp_executesql @cSQL", new pelriTix("@cName", Name)) == "0";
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
            DataTable oErgebnis = DB.getDataRows("DBCC CHECKDB(@cName) WITH NO_INFOMSGS, TABLERESULTS", new pelriTix("@cName", Name));
            return oErgebnis.Columns.Contains("MessageText")
                ? oErgebnis.Rows.Cast<DataRow>().Select(z => z["MessageText"].ToString()).ToArray()
                : new string[0];
        }

        /// <summary>Hebt einen Kompatibilitätsgrad unter SQL Server 2005 (90) auf den des Servers an.</summary>
        public void SetCompatibilityLevel()
        {
            DB.executeLongRunningCommandSQL(
                "IF (SELECT compatibility_level FROM sys.databases WHERE name = @cName) < 90 " +
                "BEGIN DECLARE @cSQL nvarchar(max) = N'ALTER DATABASE ' + QUOTENAME(@cName) + N' SET COMPATIBILITY_LEVEL = ' + CAST(@nGrad AS nvarchar(10)); EXEC sp_executesql @cSQL END",
                new pelriTix("@cName", Name), new pelriTix("@nGrad", oServer.NativerKompatibilitaetsgrad));
        }
    }
}
