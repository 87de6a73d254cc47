/*
 * Moves FinTS per-account settings from the module's settings string onto account entities and
 * produces the post-migration module settings. Each entry in the old settings is matched
 * case-insensitively to an existing entity, or a new one is added. Its visibility, lock flag and
 * payment-type IDs are copied over. IBAN, BIC, holder, number and description are filled in from
 * the contact's account data when a matching account exists. Every processed entity yields a
 * workflow migration item. The module-wide flags are carried unchanged into
 * FinTsAccountSettingsAfterMigration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using CYLATRO.Shared.Extensions;
using melveFen.Forms.Zahlungsabgleich.Modules;
using prireTec.classes.solsaTec;
using Galvira.FinTS;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.FinTS;

internal sealed class FinTsKontoeinstellungenMigration : IKontoeinstellungenMigration
{
    public Guid ModulId => ZahlungsabgleichModulId.FinTs;

    public KontoeinstellungenMigrationResult MigriereKontoeinstellungen(
        int kZahlungsabgleichModul,
        string modulSettingsDecrypted,
        BatchSyncDeltaBindingList<CYLATRO.Entities.dbo.Table.ZahlungsabgleichKontoEntity> accountEntities)
    {
        var workflowItems   = new List<WorkflowMigrationItem>();
        var finTsSettings   = FinTsAccountSettingsBeforeMigration.Deserialize(modulSettingsDecrypted);
        // ToDictionary throws if two entities have identifiers that differ only by case.
        IDictionary<string, CYLATRO.Entities.dbo.Table.ZahlungsabgleichKontoEntity> entityByAccountNo = accountEntities.ToDictionary(x => x.KontoIdentifikation, StringComparer.OrdinalIgnoreCase);
        var finAccountsByNo   = GetFinAcctInfos(finTsSettings.Contact)
            .ToLookup(x => x.AcctNo, StringComparer.OrdinalIgnoreCase);

        foreach (var settingsFolder in finTsSettings.Kontoeinstellungen)
        {
            var entity = entityByAccountNo.GetValueOrDefaultNullSafe(settingsFolder.Key, null);
            if (entity == null)
            {
                entity = new CYLATRO.Entities.dbo.Table.ZahlungsabgleichKontoEntity
                {
                    ZahlungsabgleichModulId = kZahlungsabgleichModul,
                    KontoIdentifikation     = settingsFolder.Key,
                    Sichtbar                = true,
                };
                accountEntities.Add(entity);
                // Registering the new entity lets a later key that matches it case-insensitively
                // reuse it instead of adding a duplicate.
                entityByAccountNo[entity.KontoIdentifikation] = entity;
            }

            var kontoSettings = settingsFolder.Value;
            // Overwrites the Sichtbar value given at creation, so the stored visibility always
            // wins.
            entity.Sichtbar                     = kontoSettings.Visible;
            entity.AutomatischerAbgleichGesperrt = kontoSettings.AutomatischerAbgleichGesperrt;
            entity.ZahlungsartUeberweisungId     = kontoSettings.InternerZahlungsartenschluesselUeberweisung;
            entity.ZahlungsartLastschriftId      = kontoSettings.InternerZahlungsartenschluesselLastschrift;
            entity.ZahlungsartRueckbuchungId     = kontoSettings.InternerZahlungsartenschluesselRueckbuchung;

            // A key with no matching account gives an empty sequence, and the entity keeps its
            // earlier bank details.
            if (finAccountsByNo[settingsFolder.Key].FirstOrDefault() is var match && match != null)
            {
                entity.IBAN        = match.IBAN;
                entity.BIC         = match.BIC;
                entity.Inhaber     = match.AcctHolderName;
                entity.Name        = match.AcctNo;
                entity.Beschreibung = match.AcctName;
            }

            workflowItems.Add(WorkflowMigrationItem.Create(entity, entity.KontoIdentifikation));
        }

        // The contact object is passed on as it is, not copied or reserialized.
        var newSettings = new FinTsAccountSettingsAfterMigration(finTsSettings.Contact)
        {
            Contact                    = finTsSettings.Contact,
            FetchMethod                = finTsSettings.FetchMethod,
            FetchNonBookedTransactions = finTsSettings.FetchNonBookedTransactions,
            UseBatchBookings           = finTsSettings.UseBatchBookings,
            UseDebug                   = finTsSettings.UseDebug,
            UseScripting               = finTsSettings.UseScripting,
        };

        return new KontoeinstellungenMigrationResult(newSettings, workflowItems);
    }

    private static bool IsValidFinAcctTypeClass(FinAcctTypeClass acctTypeClass)
        => acctTypeClass is FinAcctTypeClass.DDACCOUNT or FinAcctTypeClass.SVACCOUNT;

    private IEnumerable<FinAcctInfo> GetFinAcctInfos(FinContact finContact)
    {
        // Without a contact or its UPD there is nothing to enrich, so every entity keeps its
        // existing bank details.
        if (finContact?.UPD == null)
        {
            return [];
        }

        var standardWaehrung = cylatroWaehrung.getStdWaehrung().cEAMapping;

        // Keeps checking and savings accounts that have a number. Accounts in the standard
        // currency sort first (key 1 before 2). OrderBy is stable and GroupBy keeps that order
        // inside a group, so First prefers the standard-currency entry. For example, with account
        // 123 in EUR and USD and EUR as standard, the EUR entry is kept.
        return finContact.UPD
            .Cast<FinAcctInfo>()
            .Where(x => !string.IsNullOrEmpty(x.AcctNo) && IsValidFinAcctTypeClass(x.AcctTypeClass))
            .OrderBy(x => string.Equals(x.AcctCcy, standardWaehrung, StringComparison.OrdinalIgnoreCase) ? 1 : 2)
            .GroupBy(x => x.AcctNo)
            .Select(g => g.First());
    }
}
