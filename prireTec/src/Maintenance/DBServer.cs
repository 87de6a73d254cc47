using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using CYLATRO.Database;

namespace prireTec.Maintenance
{
    /// <summary>
    /// Der SQL Server einer Verbindung (ohne Angabe die eingerichtete: <see cref="DB.SetupConnection(string, string, string, int)"/>):
    /// Edition, Version, Größengrenze, seine Datenbanken, Mandanten und Laufwerke. Alle Abfragen laufen über
    /// <see cref="Connection"/> (aus <see cref="DB.DatabaseConnectionFactory"/>).
    /// </summary>
    public class DBServer : IDisposable
    {
        /// <summary>Der Build des letzten Service Packs je Hauptversion (ab 2017 gibt es keine Service Packs mehr).</summary>
        private static readonly Dictionary<string, int> dLetztesServicePack = new Dictionary<string, int>
        {
            { "9.0", 5000 }, { "10.0", 6000 }, { "10.50", 6000 }, { "11.0", 7001 }, { "12.0", 6024 }, { "13.0", 7037 }
        };

        private Dictionary<string, DBDatabase> dDatabases;
        private ServerEigenschaften oEigenschaften;

        public DBServer()
            : this(DB.conString)
        {
        }

        /// <summary>Der Server (und die Datenbank) der Verbindungszeichenfolge.</summary>
        public DBServer(DbConnectionStringBuilder oVerbindung)
            : this(oVerbindung.ConnectionString)
        {
        }

        private DBServer(string cConString)
        {
            Connection = DB.DatabaseConnectionFactory(cConString);
        }

        /// <summary>Die Verbindung, über die der Server abgefragt wird.</summary>
        public IDatabaseConnection Connection { get; }

        private ServerEigenschaften Eigenschaften => oEigenschaften ?? (oEigenschaften = Connection.Query<ServerEigenschaften>(
            "SELECT CAST(SERVERPROPERTY('Edition') AS nvarchar(128)) AS cEdition, " +
            "CAST(SERVERPROPERTY('ProductVersion') AS nvarchar(128)) AS cVersion, CAST(SERVERPROPERTY('EngineEdition') AS int) AS nEngineEdition").First());

        /// <summary>Name der Edition, z. B. "Express Edition (64-bit)".</summary>
        public string Edition => Eigenschaften.cEdition;

        /// <summary>Produktversion, z. B. "15.0.2000.5".</summary>
        public string Version => Eigenschaften.cVersion;

        public bool IsExpressEdition => Eigenschaften.nEngineEdition == 4;

        private Version ProduktVersion => new Version(Version);

        /// <summary>Größte Datenmenge einer Datenbank in MB: 10 GB bei Express ab 2008 R2, davor 4 GB; sonst unbegrenzt.</summary>
        public double MaxDatabaseSize
        {
            get
            {
                if (!IsExpressEdition)
                    return double.MaxValue;
                Version oVersion = ProduktVersion;
                return oVersion.Major > 10 || (oVersion.Major == 10 && oVersion.Minor >= 50) ? 10240 : 4096;
            }
        }

        /// <summary>Wahr ab SQL Server 2005 SP4 (9.0.5000).</summary>
        public bool IsSupported
        {
            get
            {
                Version oVersion = ProduktVersion;
                return oVersion.Major > 9 || (oVersion.Major == 9 && oVersion.Build >= 5000);
            }
        }

        /// <summary>Wahr, wenn das letzte Service Pack der Hauptversion eingespielt ist.</summary>
        public bool IsUpToDate
        {
            get
            {
                Version oVersion = ProduktVersion;
                int nBuild;
                return !dLetztesServicePack.TryGetValue(oVersion.Major + "." + oVersion.Minor, out nBuild) || oVersion.Build >= nBuild;
            }
        }

        /// <summary>Die Datenbanken des Servers nach Name; ein unbekannter Name wirft <see cref="KeyNotFoundException"/>.</summary>
        public IDictionary<string, DBDatabase> Databases
        {
            get
            {
                if (dDatabases == null)
                {
                    dDatabases = new Dictionary<string, DBDatabase>(StringComparer.OrdinalIgnoreCase);
                    foreach (string cName in Connection.Query<string>("SELECT name FROM sys.databases"))
                        dDatabases[cName] = new DBDatabase(this, cName);
                }
                return dDatabases;
            }
        }

        /// <summary>Die Datenbanken außer master, tempdb, model und msdb.</summary>
        public IEnumerable<string> NonSystemDatabaseNames => Connection.Query<string>("SELECT name FROM sys.databases WHERE database_id > 4");

        /// <summary>Die Datenbanken der Mandanten (cDB aus eazybusiness.dbo.tMandant).</summary>
        public IEnumerable<string> Torsatorn => Connection.Query<string>("SELECT cDB FROM eazybusiness.dbo.tMandant");

        /// <summary>Die Version der Datenbank der Verbindung (cVersion aus dbo.tVersion), z. B. "1.6.0.0".</summary>
        public string MandantVersion => Connection.ExecuteScalar<string>("SELECT TOP (1) cVersion FROM dbo.tVersion");

        /// <summary>Wahr, wenn der SQL Server auf diesem Rechner läuft.</summary>
        public bool IsLocal => string.Equals(Connection.ExecuteScalar<string>("SELECT CAST(SERVERPROPERTY('MachineName') AS nvarchar(128))"),
            Environment.MachineName, StringComparison.OrdinalIgnoreCase);

        /// <summary>Das Standardverzeichnis der Sicherungen des Servers; leer, wenn keines eingestellt ist.</summary>
        public string BackupDirectory => Connection.ExecuteScalar<string>("SELECT CAST(SERVERPROPERTY('InstanceDefaultBackupPath') AS nvarchar(4000))") ?? string.Empty;

        /// <summary>Wahr, wenn der SQL Server unter Linux läuft.</summary>
        public bool IsOnLinuxPlatform => string.Equals(Connection.ExecuteScalar<string>("SELECT host_platform FROM sys.dm_os_host_info"), "Linux", StringComparison.OrdinalIgnoreCase);

        /// <summary>Der freie Platz der festen Laufwerke des Servers in MB, nach Laufwerksbuchstaben (xp_fixeddrives).</summary>
        public IReadOnlyDictionary<string, long> FixedDrivesSpace => Connection.Query<Laufwerk>("EXEC master.dbo.xp_fixeddrives")
            .ToDictionary(l => l.drive.ToUpperInvariant(), l => l.MBfree);

        /// <summary>Öffnet die Verbindung und schließt sie wieder; wirft, wenn der Server nicht erreichbar ist.</summary>
        public void TestConnection()
        {
            Connection.Open();
            Connection.Close();
        }

        /// <summary>Trennt alle anderen Verbindungen zur Datenbank (laufende Befehle werden zurückgerollt).</summary>
        public void CloseAllConnectionsToDatabase(string cDatenbank)
        {
            Connection.ExecuteNonQuery("DECLARE @cSQL nvarchar(max) = N'ALTER DATABASE ' + QUOTENAME(@cName) + N' SET SINGLE_USER WITH ROLLBACK IMMEDIATE; ALTER DATABASE ' + QUOTENAME(@cName) + N' SET MULTI_USER'; " +
                "IF DB_ID(@cName) IS NOT NULL EXEC sp_executesql @cSQL", new { cName = cDatenbank }, 0);
        }

        /// <summary>Löscht die Datenbank; ihre Verbindungen werden vorher getrennt.</summary>
        public void DeleteDatabase(string cDatenbank)
        {
            Connection.ExecuteNonQuery("DECLARE @cSQL nvarchar(max) = N'ALTER DATABASE ' + QUOTENAME(@cName) + N' SET SINGLE_USER WITH ROLLBACK IMMEDIATE; DROP DATABASE ' + QUOTENAME(@cName); " +
                "IF DB_ID(@cName) IS NOT NULL EXEC sp_executesql @cSQL", new { cName = cDatenbank }, 0);
        }

        /// <summary>Aktualisiert die Statistiken der Datenbank der Verbindung.</summary>
        public void Performanceoptimierung()
        {
            Connection.ExecuteNonQuery("EXEC sp_updatestats", null, 0);
        }

        public void Dispose()
        {
            Connection.Dispose();
        }

        /// <summary>Eine Zeile der Abfrage.</summary>
        public sealed class ServerEigenschaften
        {
            public string cEdition { get; set; }
            public string cVersion { get; set; }
            public int nEngineEdition { get; set; }
        }

        /// <summary>Eine Zeile der Abfrage.</summary>
        public sealed class Laufwerk
        {
            public string drive { get; set; }
            public long MBfree { get; set; }
        }
    }
}
