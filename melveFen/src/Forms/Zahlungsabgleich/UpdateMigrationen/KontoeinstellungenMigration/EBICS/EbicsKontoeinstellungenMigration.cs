/*
 * Turns the stored EBICS settings into one account entity per distinct IBAN and a new settings
 * object. Existing entities are matched by identification, first against the IBAN and then against
 * the account number; missing ones are created and added. Bank data is copied onto each entity,
 * and per-account settings keyed by the account ID are copied where present. Contact, accounts,
 * fetch method, booking status and flags go into EbicsAccountSettingsAfterMigration, returned with
 * one migration item per processed entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Modules;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Shared.Extensions;
using prireTec.classes.solsaTec;
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.EBICS
{
    internal sealed class EbicsKontoeinstellungenMigration : IKontoeinstellungenMigration
    {
        /// <inheritdoc />
        public Guid ModulId => ZahlungsabgleichModulId.Ebics;

        private IEnumerable<EbicsAccountInfo> GetEbicsAccountInfos(EbicsAccountSettingsBeforeMigration settings)
        {
            // Null settings or a null account array give no accounts, so no entities are touched.
            if (settings?.Accounts == null) return [];

            string standardWaehrung = cylatroWaehrung.getStdWaehrung().cEAMapping;

            // Sorting puts accounts in the standard currency first, and OrderBy is stable, so for
            // each IBAN the group's first element is the standard-currency account. Example: USD
            // then EUR for one IBAN, EUR standard, keeps the EUR account.
            return settings.Accounts
                .OrderBy(x => string.Equals(x.Currency, standardWaehrung, StringComparison.OrdinalIgnoreCase) ? 1 : 2)
                .GroupBy(x => x.IBAN)
                .Select(g => g.First());
        }

        /// <inheritdoc />
        public KontoeinstellungenMigrationResult MigriereKontoeinstellungen(int kZahlungsabgleichModul, string modulSettingsDecrypted, BatchSyncDeltaBindingList<ZahlungsabgleichKontoEntity> accountEntities)
        {
            var migrationItems = new List<WorkflowMigrationItem>();
            var oldAccounts = EbicsAccountSettingsBeforeMigration.Deserialize(modulSettingsDecrypted);

            // ToDictionary throws if two entities have identifications that differ only in case or
            // are equal.
            IReadOnlyDictionary<string, ZahlungsabgleichKontoEntity> existingEntitiesByIban = accountEntities
                .ToDictionary(x => x.KontoIdentifikation, StringComparer.OrdinalIgnoreCase);

            var ebicsAccountInfos = GetEbicsAccountInfos(oldAccounts);

            foreach (var account in ebicsAccountInfos)
            {
                // Existing entities may be keyed by IBAN or by account number, so both are tried.
                var kontoentity = existingEntitiesByIban.GetValueOrDefaultNullSafe(account.IBAN)
                                ?? existingEntitiesByIban.GetValueOrDefaultNullSafe(account.AcctNo);

                if (kontoentity == null)
                {
                    // New entities are keyed by account number, or by IBAN when the number is
                    // blank.
                    kontoentity = new ZahlungsabgleichKontoEntity
                    {
                        ZahlungsabgleichModulId = kZahlungsabgleichModul,
                        KontoIdentifikation = string.IsNullOrWhiteSpace(account.AcctNo) ? account.IBAN : account.AcctNo,
                        Sichtbar = true
                    };
                    accountEntities.Add(kontoentity);
                }

                kontoentity.IBAN = account.IBAN;
                kontoentity.BIC = account.BIC;
                kontoentity.Inhaber = account.AccountHolder;
                kontoentity.Name = account.IBAN;
                kontoentity.Beschreibung = account.ID;

                migrationItems.Add(WorkflowMigrationItem.Create(kontoentity, kontoentity.KontoIdentifikation));

                // Without settings for this account ID, visibility and payment types keep their
                // current values (visible for new entities).
                var oldAccountSettings = oldAccounts.Kontoeinstellungen.GetValueOrDefaultNullSafe(account.ID);
                if (oldAccountSettings is not null)
                {
                    kontoentity.Sichtbar = oldAccountSettings.Visible;
                    kontoentity.AutomatischerAbgleichGesperrt = oldAccountSettings.AutomatischerAbgleichGesperrt;
                    kontoentity.ZahlungsartUeberweisungId = oldAccountSettings.InternerZahlungsartenschluesselUeberweisung;
                    kontoentity.ZahlungsartLastschriftId = oldAccountSettings.InternerZahlungsartenschluesselLastschrift;
                    kontoentity.ZahlungsartRueckbuchungId = oldAccountSettings.InternerZahlungsartenschluesselRueckbuchung;
                }
            }

            // The full Accounts array is passed on, including accounts whose IBAN was skipped as a
            // duplicate above.
            var newAccountSettings = new EbicsAccountSettingsAfterMigration(oldAccounts.Contact)
            {
                Contact = oldAccounts.Contact,
                Accounts = oldAccounts.Accounts,
                FetchMethod = oldAccounts.FetchMethod,
                BookingStatus = oldAccounts.BookingStatus,
                UseBatchBookings = oldAccounts.UseBatchBookings,
                UseDebug = oldAccounts.UseDebug,
            };

            return new KontoeinstellungenMigrationResult(newAccountSettings, migrationItems);
        }
    }
}
