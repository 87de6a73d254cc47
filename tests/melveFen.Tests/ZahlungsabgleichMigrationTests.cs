/*
 * Runs the FinTS and EBICS settings migrations on old module settings JSON and checks the
 * resulting account entities and migrated module settings. Each test sets `DB.Verbindung` to a
 * `FakeConnection` that answers only the standard currency query, and restores the factory in
 * `finally`. The standard currency is what picks one entry when the bank lists the same account in
 * two currencies.
 */
using System.Linq;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.CoreConnector.Contracts.Zahlungen;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration;
using melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.EBICS;
using melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.FinTS;
using melveFen.WawiKern;
using Newtonsoft.Json.Linq;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The migration of the payment matching modules' old settings (Forms/Zahlungsabgleich/UpdateMigrationen): each
    /// account's settings of a bank module become an account record, with the bank data that the contact lists for it.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichMigrationTests
    {
        [Test]
        public void FinTsMigration_MakesARecordOfEachAccountsSettings_WithTheBankDataTheContactListsInTheStandardCurrency()
        {
            // Only the standard currency row is answered, with EUR as its mapping; every other
            // query gets null.
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT TOP 1 * FROM tWaehrung")
                ? FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR")
                : null);
            DB.Verbindung = () => fake;
            try
            {
                // Starting the core registers the migration services, so the container resolves
                // the concrete migration service.
                WawiKernStartup.Run(0, false);
                Assert.That(DiContainer.Instance.GetInstance<IZahlungsabgleichKontoMigrationService>(), Is.InstanceOf<ZahlungsabgleichKontoMigrationService>());

                // The bank lists account 4711 in dollars and in euros, and a loan account 4711 that is no giro or savings account.
                var kontakt = "<FinContact>"
                              + "<Account AcctNo='4711' IBAN='US-IBAN' AcctHolderName='Anna Dollar' AcctName='USD' AcctTypeClass='DDACCOUNT' AcctCcy='USD'/>"
                              + "<Account AcctNo='4711' IBAN='DE02120300000000202051' BIC='BYLADEM1001' AcctHolderName='Anna Schmidt' AcctName='Giro' AcctTypeClass='DDACCOUNT' AcctCcy='EUR'/>"
                              + "</FinContact>";
                // Old settings keyed by account number, the bank contact as XML text, and a fetch
                // method.
                var alt = new JObject
                {
                    ["Settings"] = new JObject
                    {
                        ["4711"] = new JObject { ["Visible"] = true, ["InternerZahlungsartenschluesselUeberweisung"] = 3 },
                        ["0815"] = new JObject { ["Visible"] = false, ["AutomatischerAbgleichGesperrt"] = true }
                    },
                    ["Contact"] = kontakt,
                    ["FetchMethod"] = 1
                }.ToString();
                // A stored account for 0815 in module 7 that the contact XML does not list.
                var vorhanden = new ZahlungsabgleichKontoEntity { Id = 5, ZahlungsabgleichModulId = 7, KontoIdentifikation = "0815", Sichtbar = true, Name = "alt" };
                var konten = new BatchSyncDeltaBindingList<ZahlungsabgleichKontoEntity>(new[] { vorhanden }.ToList());

                var ergebnis = new FinTsKontoeinstellungenMigration().MigriereKontoeinstellungen(7, alt, konten);

                var neu = konten.Single(konto => konto.KontoIdentifikation == "4711");
                // The EUR entry is used, not the USD one. The account number becomes `Name`, the
                // bank's account name becomes `Beschreibung`, and the stored key 3 becomes the
                // transfer payment type.
                Assert.That((neu.ZahlungsabgleichModulId, neu.IBAN, neu.BIC, neu.Inhaber, neu.Name, neu.Beschreibung, neu.Sichtbar, neu.ZahlungsartUeberweisungId),
                    Is.EqualTo((7, "DE02120300000000202051", "BYLADEM1001", "Anna Schmidt", "4711", "Giro", true, (int?)3)));
                // The account the contact does not list keeps its bank data and takes its stored settings.
                Assert.That((vorhanden.Sichtbar, vorhanden.AutomatischerAbgleichGesperrt, vorhanden.Name), Is.EqualTo((false, true, "alt")));
                // Two accounts: the existing one is updated and one is new. The dollar entry adds
                // no record.
                Assert.That(konten.Count, Is.EqualTo(2));
                Assert.That(ergebnis.WorkflowMigrationItems.Select(item => item.AccountEntity), Is.EquivalentTo(new[] { neu, vorhanden }));
                // The module keeps the contact, now under the settings of the accounts' era.
                Assert.That(JObject.Parse(ergebnis.MigratedModuleSettings)["Contact"]?.ToString(), Does.Contain("Anna Schmidt"));
            }
            finally
            {
                DB.Verbindung = DB.ConnectionFactory;
            }
        }

        [Test]
        public void EbicsMigration_KeepsOneAccountAnIbanInTheStandardCurrency_AndTakesTheOldSepaFlagAsTheFetchMethod()
        {
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT TOP 1 * FROM tWaehrung")
                ? FakeConnection.Row("kWaehrung", 1, "cEAMapping", "EUR")
                : null);
            DB.Verbindung = () => fake;
            try
            {
                // The bank lists one IBAN in dollars and in euros, and an account without number; the settings are
                // those of before the fetch method, with the flag for the SWIFT format.
                var alt = new JObject
                {
                    ["Settings"] = new JObject { ["EB-2"] = new JObject { ["Visible"] = false } },
                    ["Accounts"] = new JArray(
                        "<EbicsAccountInfo IBAN='DE02120300000000202051' AcctNo='202051' ID='EB-1' Currency='USD' AccountHolder='Dollar'/>",
                        "<EbicsAccountInfo IBAN='DE02120300000000202051' AcctNo='202051' ID='EB-2' Currency='EUR' AccountHolder='Anna Schmidt'/>",
                        "<EbicsAccountInfo IBAN='DE44500105175407324931' AcctNo='' ID='EB-3' Currency='EUR' AccountHolder='Bernd Maier'/>"),
                    ["UseSepaFormat"] = false
                }.ToString();
                var konten = new BatchSyncDeltaBindingList<ZahlungsabgleichKontoEntity>();

                var ergebnis = new EbicsKontoeinstellungenMigration().MigriereKontoeinstellungen(9, alt, konten);

                // EB-1 in dollars is dropped in favour of EB-2, which has the same IBAN in euros.
                // EB-3 has no account number and is identified by its IBAN. `Sichtbar` comes from
                // EB-2's stored settings; EB-3 has none and stays visible.
                Assert.That(konten.Select(konto => (konto.KontoIdentifikation, konto.Inhaber, konto.Beschreibung, konto.Sichtbar)),
                    Is.EqualTo(new[] { ("202051", "Anna Schmidt", "EB-2", false), ("DE44500105175407324931", "Bernd Maier", "EB-3", true) }));
                // The old flag being false maps to the SWIFT fetch method.
                Assert.That(JObject.Parse(ergebnis.MigratedModuleSettings)["FetchMethod"]?.ToObject<EbicsFetchMethodMigration>(), Is.EqualTo(EbicsFetchMethodMigration.Swift));
            }
            finally
            {
                DB.Verbindung = DB.ConnectionFactory;
            }
        }
    }
}
