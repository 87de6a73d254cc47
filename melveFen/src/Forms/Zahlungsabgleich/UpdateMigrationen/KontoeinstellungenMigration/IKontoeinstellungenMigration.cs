/*
 * Migrates the account settings of the module identified by ModulId. It takes the module key,
 * decrypted settings that may be null and the account entity list, and returns a result.
 */
using CYLATRO.Entities.dbo.Table;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration
{
    interface IKontoeinstellungenMigration
    {
        Guid ModulId { get; }
        KontoeinstellungenMigrationResult MigriereKontoeinstellungen(int kZahlungsabgleichModul, string? modulSettingsDecrypted, BatchSyncDeltaBindingList<ZahlungsabgleichKontoEntity> accountEntities);
    }
}
