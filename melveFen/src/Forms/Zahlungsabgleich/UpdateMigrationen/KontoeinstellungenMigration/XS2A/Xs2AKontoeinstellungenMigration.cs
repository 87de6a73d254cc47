/*
 * Migrates the stored XS2A module settings. The parsed old settings fill the first
 * ZahlungsabgleichKontoEntity, or a newly added one, and the remaining module-specific values go
 * into an Xs2aAccountSettingsAfterMigration. IBAN, BIC and account holder are written to both
 * places: onto the entity and into the new settings object. The result pairs that object with one
 * workflow item for the account.
 */
using CYLATRO;
using CYLATRO.Entities.dbo.Table;
using melveFen.Forms.Zahlungsabgleich.Modules;
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.XS2A;

internal sealed class Xs2aKontoeinstellungenMigration : IKontoeinstellungenMigration
{
    public Guid ModulId => ZahlungsabgleichModulId.Xs2A;

    public KontoeinstellungenMigrationResult MigriereKontoeinstellungen(
        int kZahlungsabgleichModul,
        string modulSettingsDecrypted,
        BatchSyncDeltaBindingList<ZahlungsabgleichKontoEntity> accountEntities)
    {
        var oldSettings = Xs2aAccountSettingsBeforeMigration.Deserialize(modulSettingsDecrypted);

        // Only the first entity is used. When the list is empty, one is created with the module
        // GUID string as its identification and added to the list.
        var zahlungsabgleichAccount = accountEntities.FirstOrDefault();
        if(zahlungsabgleichAccount is null)
        {
            zahlungsabgleichAccount = new ZahlungsabgleichKontoEntity
            {
                ZahlungsabgleichModulId = kZahlungsabgleichModul,
                KontoIdentifikation = ModulId.ToString(),
                Sichtbar = true,
            };
            accountEntities.Add(zahlungsabgleichAccount);
        }

        var oldKontoeinstellungen = oldSettings.Kontoeinstellungen;
        zahlungsabgleichAccount.Sichtbar = oldKontoeinstellungen.Visible;
        zahlungsabgleichAccount.AutomatischerAbgleichGesperrt = oldKontoeinstellungen.AutomatischerAbgleichGesperrt;
        zahlungsabgleichAccount.ZahlungsartUeberweisungId = oldKontoeinstellungen.InternerZahlungsartenschluesselUeberweisung;
        zahlungsabgleichAccount.ZahlungsartLastschriftId = oldKontoeinstellungen.InternerZahlungsartenschluesselLastschrift;
        zahlungsabgleichAccount.ZahlungsartRueckbuchungId = oldKontoeinstellungen.InternerZahlungsartenschluesselRueckbuchung;
        // Unlike the PayPal and XML migrations, this one also copies the bank details (IBAN, BIC
        // and holder) onto the entity, next to the shared settings.
        zahlungsabgleichAccount.IBAN = oldSettings.IBAN;
        zahlungsabgleichAccount.BIC = oldSettings.BIC;
        zahlungsabgleichAccount.Inhaber = oldSettings.AccountHolder;
        zahlungsabgleichAccount.Name = oldSettings.Title;
        zahlungsabgleichAccount.Beschreibung = oldSettings.Description;

        // Account type, currency, login data and the state flags stay module-specific. Title and
        // description are not carried over here because they are already on the entity.
        var accountSettingsAfterMigration = new Xs2aAccountSettingsAfterMigration
        {
            AccountType = oldSettings.AccountType,
            Currency = oldSettings.Currency,
            CreditCardNumber = oldSettings.CreditCardNumber,
            IBAN = oldSettings.IBAN,
            BIC = oldSettings.BIC,
            AccountHolder = oldSettings.AccountHolder,
            UserId = oldSettings.UserId,
            AdditionalLoginData = oldSettings.AdditionalLoginData,
            IsSynchronized = oldSettings.IsSynchronized,
            NeedsInteraction = oldSettings.NeedsInteraction,
            CanHandlePayments = oldSettings.CanHandlePayments,
        };
        List<WorkflowMigrationItem> workflowMigrationItems =
        [
            WorkflowMigrationItem.Create(zahlungsabgleichAccount, kontoidentifikation: null),
        ];
        return new KontoeinstellungenMigrationResult(accountSettingsAfterMigration, workflowMigrationItems);
    }
}
