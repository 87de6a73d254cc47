namespace CYLATRO.Database.Updater;

/// <summary>
/// Zweck des Backups - bestimmt den Backup-Pfad.
/// </summary>
internal enum BackupPurpose
{
    /// <summary>Standard-Kundensicherung - normaler Backup-Pfad.</summary>
    Kundensicherung,
    /// <summary>Arbeitskopie - optionaler zusätzlicher Backup-Pfad.</summary>
    Arbeitskopie
}
