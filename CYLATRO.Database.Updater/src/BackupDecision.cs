namespace CYLATRO.Database.Updater;

internal static class BackupDecision
{
    /// <summary>
    /// Determines whether the automatic mandant backup should be skipped.
    /// </summary>
    /// <param name="purpose">The purpose of the update run.</param>
    /// <param name="skipAutomaticBackup">The explicit user choice to skip the automatic mandant backup.</param>
    /// <returns>True, if the automatic mandant backup should be skipped.</returns>
    public static bool ShouldSkipBackup( BackupPurpose purpose, bool skipAutomaticBackup )
    {
        // Skipping is honoured only for a customer backup run; for any other purpose the flag is
        // ignored and the backup always happens.
        return purpose == BackupPurpose.Kundensicherung && skipAutomaticBackup;
    }

    /// <summary>
    /// Calculates the required additional disk space.
    /// </summary>
    /// <param name="dataSize">The current mandant data size.</param>
    /// <param name="purpose">The purpose of the update run.</param>
    /// <param name="skipAutomaticBackup">The explicit user choice to skip the automatic mandant backup.</param>
    /// <returns>The required backup space.</returns>
    public static long RequiredBackupSpace( long dataSize, BackupPurpose purpose, bool skipAutomaticBackup )
    {
        // Reserves a tenth more than the data size, e.g. 1,000,000 bytes needs 1,100,000; the
        // double result is truncated toward zero when cast back to long.
        return ShouldSkipBackup( purpose, skipAutomaticBackup ) ? 0L : (long)( dataSize * 1.1 );
    }
}
