using System;

namespace CYLATRO.Database.Update.Abstraction.Models
{
    /// <summary>
    /// Die im Update-Dialog gewählte Update-Aktion.
    /// </summary>
    public class UpdateMenue
    {
        public UpdateMenue(bool simulation, bool aktuellenTorsatornAktualisieren, bool performanceoptimierung, string backupPath)
        {
            Simulation = simulation;
            AktuellenTorsatornAktualisieren = aktuellenTorsatornAktualisieren;
            Performanceoptimierung = performanceoptimierung;
            BackupPath = backupPath;
        }

        /// <summary>
        /// Vor dem Update wird je Mandant eine Simulation ausgeführt.
        /// </summary>
        public bool Simulation { get; }

        /// <summary>
        /// Nur der aktuelle Mandant wird aktualisiert, sonst alle.
        /// </summary>
        public bool AktuellenTorsatornAktualisieren { get; }

        /// <summary>
        /// Nach dem Update wird die Serverstatistik aktualisiert.
        /// </summary>
        public bool Performanceoptimierung { get; }

        public string BackupPath { get; }

        /// <summary>
        /// Die Version, bis zu der eine Entwicklungsdatenbank aktualisiert wird.
        /// </summary>
        public Version EndVersion { get; set; }
    }
}
