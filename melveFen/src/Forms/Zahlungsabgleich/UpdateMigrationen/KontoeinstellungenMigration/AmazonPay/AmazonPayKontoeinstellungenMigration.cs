/*
 * Migrates the stored Amazon Pay module settings into the new account-based structure. It
 * deserializes the decrypted settings string and reuses the first account entity in the list, or
 * creates and adds one if the list is empty. It then copies the account flags, payment type keys,
 * title and description onto that entity. The remaining connection values go into a new settings
 * object, which is returned together with a single workflow migration item for the entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Modules;
using CYLATRO.Entities.dbo.Table;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.AmazonPay;

internal sealed class AmazonPayKontoeinstellungenMigration : IKontoeinstellungenMigration
{
    /// <inheritdoc />
    public Guid ModulId => ZahlungsabgleichModulId.AmazonPay;

    public KontoeinstellungenMigrationResult MigriereKontoeinstellungen(
        int kZahlungsabgleichModul,
        string? modulSettingsDecrypted,
        BatchSyncDeltaBindingList<ZahlungsabgleichKontoEntity> accountEntities)
    {
        // Konvertiert Settings-String in AmazonPaySettings-Struktur.
        var beforeSettings = AmazonPayAccountSettingsBeforeMigration.Deserialize(modulSettingsDecrypted);

        // Only the first entity is read and updated; any further entities in the list are left as
        // they are.
        var accountEntity = accountEntities.FirstOrDefault();
        if (accountEntity is null)
        {
            // The new entity is identified by the module Guid as a string. Its Sichtbar value of
            // true is overwritten a few lines below by the migrated Visible flag.
            accountEntity = new()
            {
                ZahlungsabgleichModulId = kZahlungsabgleichModul,
                KontoIdentifikation = ModulId.ToString(),
                Sichtbar = true
            };
            // The entity is added before its fields are filled; the assignments below still reach
            // it because the same reference is held in the list.
            accountEntities.Add(accountEntity);
        }

        var accountSettings = beforeSettings.Kontoeinstellungen;

        accountEntity.Sichtbar = accountSettings.Visible;
        accountEntity.AutomatischerAbgleichGesperrt = accountSettings.AutomatischerAbgleichGesperrt;
        accountEntity.ZahlungsartUeberweisungId = accountSettings.InternerZahlungsartenschluesselUeberweisung;
        accountEntity.ZahlungsartLastschriftId = accountSettings.InternerZahlungsartenschluesselLastschrift;
        accountEntity.ZahlungsartRueckbuchungId = accountSettings.InternerZahlungsartenschluesselRueckbuchung;

        accountEntity.Name = beforeSettings.Title;
        accountEntity.Beschreibung = beforeSettings.Description;

        // Only these four values move into the new module settings, since the account-level values
        // were already moved onto the entity above.
        var afterSettings = new AmazonPayAccountSettingsAfterMigration
        {
            PublicKeyId = beforeSettings.PublicKeyId,
            Region = beforeSettings.Region,
            UseSandbox = beforeSettings.UseSandbox,
            UseExtendedLogging = beforeSettings.UseExtendedLogging
        };

        var itemsToMigrate = new List<WorkflowMigrationItem>
        {
            WorkflowMigrationItem.Create(accountEntity, kontoidentifikation: null)
        };

        return new(afterSettings, itemsToMigrate);
    }
}
