using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace prireTec.Maintenance
{
    /// <summary>
    /// Der SQL Server der eingerichteten Verbindung (<see cref="DB.SetupConnection(string, string, string, int)"/>): Edition,
    /// Version, Größengrenze und seine Datenbanken.
    /// </summary>
    public class DBServer
    {
        /// <summary>Der Build des letzten Service Packs je Hauptversion (ab 2017 gibt es keine Service Packs mehr).</summary>
        private static readonly Dictionary<string, int> dLetztesServicePack = new Dictionary<string, int>
        {
            { "9.0", 5000 }, { "10.0", 6000 }, { "10.50", 6000 }, { "11.0", 7001 }, { "12.0", 6024 }, { "13.0", 7037 }
        };

        private Dictionary<string, DBDatabase> dDatabases;

        public DBServer()
        {
            DataRow oZeile = DB.getSingleDataRow("SELECT CAST(SERVERPROPERTY('Edition') AS nvarchar(128)) AS cEdition, " +
                "CAST(SERVERPROPERTY('ProductVersion') AS nvarchar(128)) AS cVersion, CAST(SERVERPROPERTY('EngineEdition') AS int) AS nEngineEdition");
            Edition = (string)oZeile["cEdition"];
            Version = (string)oZeile["cVersion"];
            IsExpressEdition = (int)oZeile["nEngineEdition"] == 4;
        }

        /// <summary>Name der Edition, z. B. "Express Edition (64-bit)".</summary>
        public string Edition { get; }

        /// <summary>Produktversion, z. B. "15.0.2000.5".</summary>
        public string Version { get; }

        public bool IsExpressEdition { get; }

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
                    foreach (DataRow oZeile in DB.getDataRows("SELECT name FROM sys.databases").Rows)
                        dDatabases[(string)oZeile[0]] = new DBDatabase(this, (string)oZeile[0]);
                }
                return dDatabases;
            }
        }

        /// <summary>Kompatibilitätsgrad der Hauptversion des Servers (z. B. 150 für 15.0).</summary>
        internal int NativerKompatibilitaetsgrad => ProduktVersion.Major * 10;

        internal static double AlsZahl(string cWert)
        {
            return string.IsNullOrEmpty(cWert) ? 0 : double.Parse(cWert, CultureInfo.CurrentCulture);
        }
    }
}
