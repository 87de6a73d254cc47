using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using prireTec.Maintenance.Exceptions;

namespace prireTec.Maintenance
{
    /// <summary>
    /// Sichert Datenbanken eines <see cref="DBServer"/> in Dateien im Verzeichnis <see cref="Location"/> (auf dem Server): je
    /// Datenbank erst die Integritätsprüfung, dann BACKUP DATABASE. <see cref="BackupFiles"/> nennt danach die Dateinamen.
    /// </summary>
    public class DBBackupWorker
    {
        private readonly DBServer oServer;
        private readonly List<string> lBackupFiles = new List<string>();

        public DBBackupWorker(DBServer oServer)
        {
            this.oServer = oServer;
        }

        /// <summary>Meldet den Fortschritt in Prozent mit dem Namen der Datenbank, die gerade gesichert wird.</summary>
        public event ProgressChangedEventHandler ProgressChanged;

        /// <summary>Die zu sichernden Datenbanken.</summary>
        public IList<string> Databases { get; set; } = new List<string>();

        /// <summary>Das Verzeichnis der Sicherungsdateien auf dem Server.</summary>
        public string Location { get; set; }

        /// <summary>Steht, wenn gesetzt, mit "_" vor dem Dateinamen.</summary>
        public string BackupPrefix { get; set; }

        /// <summary>Die Dateinamen (in <see cref="Location"/>) der Sicherungen des letzten Laufs.</summary>
        public IEnumerable<string> BackupFiles => lBackupFiles;

        /// <summary>
        /// Sichert jede Datenbank; eine Datenbank mit Integritätsfehlern wirft <see cref="DBIntegrityCheckFailedException"/>,
        /// eine fehlgeschlagene Sicherung <see cref="DatabaseException"/>.
        /// </summary>
        public void Run()
        {
            lBackupFiles.Clear();
            for (int i = 0; i < Databases.Count; i++)
            {
                string cDatenbank = Databases[i];
                ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(i * 100 / Databases.Count, cDatenbank));
                string[] aFehler = oServer.Databases[cDatenbank].CheckIntegrity();
                if (aFehler.Length > 0)
                {
                    throw new DBIntegrityCheckFailedException(cDatenbank, aFehler);
                }

                string cDatei = string.Format(CultureInfo.InvariantCulture, "{0}{1}_{2:yyyyMMdd_HHmmss}.bak",
                    string.IsNullOrEmpty(BackupPrefix) ? "" : BackupPrefix + "_", cDatenbank, DateTime.Now);
                try
                {
                    oServer.Connection.ExecuteNonQuery("BACKUP DATABASE @cName TO DISK = @cDatei WITH INIT",
                        new { cName = cDatenbank, cDatei = Path.Combine(Location, cDatei) }, 0);
                }
                catch (Exception ex)
                {
                    throw new DatabaseException("Die Datenbank " + cDatenbank + " konnte nicht gesichert werden: " + ex.Message, ex);
                }

                lBackupFiles.Add(cDatei);
            }

            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(100, string.Empty));
        }
    }
}
