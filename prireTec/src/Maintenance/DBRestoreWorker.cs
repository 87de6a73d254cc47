using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using prireTec.Maintenance.Exceptions;

namespace prireTec.Maintenance
{
    /// <summary>
    /// Stellt eine Datenbank eines <see cref="DBServer"/> aus einer Sicherungsdatei (auf dem Server) wieder her, auch unter
    /// einem anderen Namen: ihre Dateien kommen unter dem neuen Namen in die Standardverzeichnisse des Servers.
    /// </summary>
    public class DBRestoreWorker
    {
        private readonly DBServer oServer;

        public DBRestoreWorker(DBServer oServer)
        {
            this.oServer = oServer;
        }

        /// <summary>Meldet den Fortschritt in Prozent mit dem Namen der Datenbank.</summary>
        public event ProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Stellt <paramref name="cDatenbank"/> aus <paramref name="cSicherung"/> wieder her und ersetzt eine vorhandene;
        /// wirft <see cref="DBRestoreFailedException"/>, wenn der Server es ablehnt.
        /// </summary>
        public void Run(string cSicherung, string cDatenbank)
        {
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(0, cDatenbank));
            try
            {
                var oPfade = oServer.Connection.Query<Standardpfade>("SELECT CAST(SERVERPROPERTY('InstanceDefaultDataPath') AS nvarchar(4000)) AS cDaten, " +
                    "CAST(SERVERPROPERTY('InstanceDefaultLogPath') AS nvarchar(4000)) AS cProtokoll").First();
                var lDateien = oServer.Connection.Query<SicherungsDatei>("RESTORE FILELISTONLY FROM DISK = @cSicherung", new { cSicherung }).ToList();

                // Je Datei der Sicherung: MOVE @lN TO @pN, die Namen und Pfade als Parameter.
                var oParameter = new Dapper.DynamicParameters(new { cName = cDatenbank, cSicherung });
                string cMove = string.Concat(lDateien.Select((d, i) =>
                {
                    string cEndung = d.Type == "L" ? "_log.ldf" : (i == 0 ? ".mdf" : "_" + i + ".ndf");
                    oParameter.Add("@l" + i, d.LogicalName);
                    oParameter.Add("@p" + i, Path.Combine(d.Type == "L" ? oPfade.cProtokoll : oPfade.cDaten, cDatenbank + cEndung));
                    return ", MOVE @l" + i + " TO @p" + i;
                }));
                oServer.Connection.ExecuteNonQuery("RESTORE DATABASE @cName FROM DISK = @cSicherung WITH REPLACE" + cMove, oParameter, 0);
            }
            catch (Exception ex)
            {
                throw new DBRestoreFailedException(cDatenbank, ex);
            }

            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(100, cDatenbank));
        }

        /// <summary>Eine Zeile der Abfrage.</summary>
        public sealed class Standardpfade
        {
            public string cDaten { get; set; }
            public string cProtokoll { get; set; }
        }

        /// <summary>Eine Zeile der Abfrage.</summary>
        public sealed class SicherungsDatei
        {
            public string LogicalName { get; set; }
            public string Type { get; set; }
        }
    }
}
