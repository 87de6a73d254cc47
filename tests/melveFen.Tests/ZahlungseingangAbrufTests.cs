/*
 * Tests the incoming-payment fetch and its import filters, using NSubstitute substitutes and a
 * FakeConnection that answers SQL statements by their prefix. The first test resolves the service
 * from the container after WawiKernStartup. It then runs ZahlungseingangAbrufService over one
 * visible account and reads the outcome from the diagnostic log lines. The second test builds the
 * filter table in memory, loads it through cylatroZahlungsabgleichfilterList.FindAll and checks
 * which transactions the drop and hide blacklists match. The third test drives the modal filter
 * dialog from an Application.Idle handler and checks the DELETE and INSERT that saving sends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CYLATRO.Wawi.CoreConnector.Contracts.Zahlungen;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using melveFen.Forms.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Blacklists;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Views;
using melveFen.Forms.Zahlungsabgleich.Views.Controls;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung;
using melveFen.WawiKern;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The payment fetch (Forms/Zahlungsabgleich/ZahlungseingangAbrufService): the client's core connector starts it
    /// silently; the banking licence is asked before any account is fetched; the import filters drop or hide what they
    /// match.
    /// </summary>
    [TestFixture]
    public class ZahlungseingangAbrufTests
    {
        [Test]
        public void Abruf_TheContainerHandsTheSilentFetch_AndTheRefusedLicenceStopsTheRunBeforeAnyAccountIsFetched()
        {
            // Runs the startup registration first, so the resolve on the next line sees what
            // WawiKernStartup registers.
            WawiKernStartup.Run(0, false);
            Assert.That(CYLATRO.Infrastructure.Ioc.DiContainer.Instance.GetInstance<IZahlungsablgleichService>(), Is.InstanceOf<melveFen.Classes.CppConnector.ZahlungsabgleichService>());

            // The module names ZahlungsabgleichFreeRequest as its required licence, and the
            // visible account points at that module, so the run meets the licence check with this
            // account.
            var modul = Substitute.For<IZahlungsabgleichModul>();
            modul.RequiredLicense.Returns(typeof(ZahlungsabgleichFreeRequest));
            modul.Modulname.Returns("CSV");
            var konto = Substitute.For<IZahlungsabgleichZahlungseingangKonto>();
            konto.Visible.Returns(true);
            konto.Modul.Returns(modul);
            // Collects every line the diagnostic logger writes, because the asserts read the
            // licence outcome from these lines rather than from Run.
            var zeilen = new List<string>();
            // The fetch opens its transactions' gateway on the login's connection (not reached here).
            var stand = new Verbindungsstand();
            // Switches the static DB connection for this run; the Verbindungsstand created just
            // before is reset in finally, also when Run throws.
            DB.SetupConnection("127.0.0.1,1", "eazybusiness", "sa", "geheim", 1);
            try
            {
                // The parameter object carries only the one account; with CancellationToken.None,
                // cancellation plays no part in ending the run.
                new ZahlungseingangAbrufService(LoggerFactory.CreateDiagnosticLogger(zeilen))
                    .Run(new ZahlungsabgleichStartenParameter { Konten = new List<IZahlungsabgleichZahlungseingangKonto> { konto } }, CancellationToken.None);
            }
            finally
            {
                stand.Zuruecksetzen();
            }

            // DidNotReceiveWithAnyArgs fails on any Empfangen call whatever its arguments, so
            // fetching the account before the licence refusal fails the test.
            konto.DidNotReceiveWithAnyArgs().Empfangen(default, default, default, default);
            // Has.Some and Has.None test each collected line for the resource text: the
            // aborted-with-errors line must appear and the licence-okay line must not.
            Assert.That(zeilen, Has.Some.Contains(ZahlungResources.ZahlungseingangAbrufService_Abgleichen_Zahlungsabgleich_mit_Fehlern_abgebrochen));
            Assert.That(zeilen, Has.None.Contains(ZahlungResources.ZahlungseingangAbrufService_Abgleichen_Lizenzstatus_okay));
        }

        [Test]
        public void ImportFilter_DropAndHideWhatTheirColumnOperatorAndKindMatch_ForTheAccountsModuleOrAllModules()
        {
            // The six key and enum columns are int and the filter value is a string, so the rows
            // below hold each enum value cast to int.
            var filter = new DataTable();
            foreach (var spalte in new[] { "kZahlungsabgleichFilter", "kZahlungsabgleichModul", "nUmsatzart", "nFilterspalte", "nFilteroperator", "nAktion" })
                filter.Columns.Add(spalte, typeof(int));
            filter.Columns.Add("cFilterwert", typeof(string));
            // All modules: incoming payments whose purpose contains "rücklastschrift" are dropped.
            filter.Rows.Add(1, 0, (int)cylatroZahlungsabgleichfilter.Umsatzart.zahlungseingang, (int)cylatroZahlungsabgleichfilter.Filterspalte.beschreibung,
                (int)cylatroZahlungsabgleichfilter.Filteroperator.contains, (int)cylatroZahlungsabgleichfilter.Aktion.entfernen, "rücklastschrift");
            // The account's module 7: any transaction of "PayPal Europe" is set invisible.
            filter.Rows.Add(2, 7, (int)cylatroZahlungsabgleichfilter.Umsatzart.alle, (int)cylatroZahlungsabgleichfilter.Filterspalte.name,
                (int)cylatroZahlungsabgleichfilter.Filteroperator.equals, (int)cylatroZahlungsabgleichfilter.Aktion.unsichtbar, "PayPal Europe");
            // Another module's filter does not apply.
            filter.Rows.Add(3, 9, (int)cylatroZahlungsabgleichfilter.Umsatzart.alle, (int)cylatroZahlungsabgleichfilter.Filterspalte.name,
                (int)cylatroZahlungsabgleichfilter.Filteroperator.startswith, (int)cylatroZahlungsabgleichfilter.Aktion.entfernen, "Holz");
            // Only the SELECT on dbo.tZahlungsabgleichFilter is answered, with the table above;
            // every other statement gets null.
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT * FROM dbo.tZahlungsabgleichFilter") ? filter : null);
            var konto = Substitute.For<IZahlungsabgleichZahlungseingangKonto>();
            // NSubstitute's recursive substitute for Modul lets this chained Returns set the
            // module id to 7, which selects filter 2 and leaves out filter 3 of module 9.
            konto.Modul.InstanceId.Returns(7);
            // Builds a transaction with only name, purpose and amount set; a positive amount is
            // incoming and a negative one outgoing.
            IZahlungsabgleichFilterItem Umsatz(string name, string zweck, decimal betrag)
            {
                var umsatz = Substitute.For<IZahlungsabgleichFilterItem>();
                umsatz.Name.Returns(name);
                umsatz.Verwendungszweck.Returns(zweck);
                umsatz.Betrag.Returns(betrag);
                return umsatz;
            }

            // Routes all DB connections to the FakeConnection; finally puts DB.ConnectionFactory
            // back so the swap does not outlive the test.
            DB.Verbindung = () => fake;
            try
            {
                // The same filter list feeds both blacklists, each built through its own
                // CreateDbBlackList for this account.
                var filterListe = cylatroZahlungsabgleichfilterList.FindAll();
                var verwerfen = new GlobalZahlungsabgleichUmsatzBlacklist(GlobalZahlungsabgleichUmsatzBlacklist.CreateDbBlackList(filterListe, konto));
                var verstecken = new GlobalZahlungsabgleichUmsatzUnsichtbarBlacklist(GlobalZahlungsabgleichUmsatzUnsichtbarBlacklist.CreateDbBlackList(filterListe, konto));

                // The stored value is lower case and the purpose upper case, yet it matches, so
                // contains ignores case; the amount 119 is positive, an incoming payment.
                Assert.That(verwerfen.Matches(Umsatz("Eva Muster", "RÜCKLASTSCHRIFT RE-1001", 119m)), Is.True);
                // An outgoing transaction with the same purpose is no incoming payment.
                Assert.That(verwerfen.Matches(Umsatz("Eva Muster", "Rücklastschrift RE-1001", -119m)), Is.False);
                // Filter 3 would match this name by its start, but it belongs to module 9 while
                // the account is in module 7.
                Assert.That(verwerfen.Matches(Umsatz("Holz AG", "RE-1002", 50m)), Is.False);
                // The hide filter covers all kinds, so the negative amount still matches; equals
                // needs the whole name, so the longer name on the next line does not.
                Assert.That(verstecken.Matches(Umsatz("PayPal Europe", "Auszahlung", -500m)), Is.True);
                Assert.That(verstecken.Matches(Umsatz("PayPal Europe S.a.r.l.", "Auszahlung", -500m)), Is.False);
            }
            finally
            {
                DB.Verbindung = DB.ConnectionFactory;
            }
        }

        [Test]
        public void ImportFilterDialog_ListsTheStoredFilters_AndSaveDeletesTheRemovedOneAndStoresTheNewOne()
        {
            // Row 4 is stored for module 0, with every kind, column and operator value at 0 and
            // the drop action; cBeschreibung is added for the dialog's list.
            var filter = new DataTable();
            foreach (var spalte in new[] { "kZahlungsabgleichFilter", "kZahlungsabgleichModul", "nUmsatzart", "nFilterspalte", "nFilteroperator", "nAktion" })
                filter.Columns.Add(spalte, typeof(int));
            filter.Columns.Add("cFilterwert", typeof(string));
            filter.Columns.Add("cBeschreibung", typeof(string));
            filter.Rows.Add(4, 0, 0, 0, 0, (int)cylatroZahlungsabgleichfilter.Aktion.entfernen, "Rücklastschrift", "Rücklastschriften");
            // The stored filters, and the table's columns that a new record writes.
            Func<string, DataTable> antwort = sql => sql.StartsWith("SELECT * FROM dbo.tZahlungsabgleichFilter") ? filter
                : sql.StartsWith("SELECT TOP 0 * FROM dbo.tZahlungsabgleichFilter") ? filter.Clone()
                : sql.StartsWith("INSERT INTO dbo.tZahlungsabgleichFilter") ? FakeConnection.Row("kZahlungsabgleichFilter", 12) : null;
            // Both are filled by the Idle handler and read after the dialog closes; gelistet also
            // makes the handler act only once.
            string[] gelistet = null;
            string konto = null;
            // Application.Idle keeps firing while the modal dialog's loop waits, so this handler
            // finds the visible filter dialog and works it like a user.
            EventHandler idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<ZahlungsabgleichFilter>().FirstOrDefault(f => f.Visible);
                if (dialog == null || gelistet != null)
                    return;
                // Reads the cell texts of the single list row and the account name of the single
                // stored filter.
                var liste = dialog.Controls.Find("dataListView", true).OfType<ListView>().Single();
                gelistet = liste.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
                var filterListe = dialog.DataSource;
                konto = filterListe.Single().Konto.Name;

                // As the dialog's New and Delete buttons do, then Save (the footer's OK).
                filterListe.Remove(filterListe.Single());
                // The new filter takes the first entry of FilterKonten, which the assert below
                // shows is the all-modules entry, and the hide action.
                filterListe.Add(new ZahlungsabgleichFilterModel(filterListe.FilterKonten) { Konto = filterListe.FilterKonten[0], Filterwert = "PayPal Europe", Aktion = cylatroZahlungsabgleichfilter.Aktion.unsichtbar });
                // Clicking OK saves and closes the dialog, ending its modal loop so the call below
                // can return.
                dialog.Controls.Find("cylatroDialogFooter1", true).OfType<privaNix.cylatroDialogFooter>().Single().getButton(privaNix.cylatroFooterType.OK).PerformClick();
            };
            // The handler is removed in finally, so it cannot drive dialogs opened by later tests.
            Application.Idle += idle;
            FakeConnection fake;
            try
            {
                // The helper from ZahlungsausgangTests receives the right, the database answers,
                // the controller's Run and the responder above, and returns the FakeConnection
                // that is checked below.
                fake = ZahlungsausgangTests.MitRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.ZAHLUNGSAGLEICH, ZahlungsausgangTests.Datenbank(), ZahlungsabgleichFilterController.Run, antwort);
            }
            finally
            {
                Application.Idle -= idle;
            }

            // The accounts' modules to choose from: "all" only, as no module has a visible account.
            Assert.That(new object[] { gelistet.Contains("Rücklastschrift"), konto }, Is.EqualTo(new object[] { true, ZahlungResources.ZahlungsabgleichFilterController_Run_Alle }));
            // The removed row's key 4 is sent as the DELETE's @pk0 parameter.
            Assert.That(fake.Sent("DELETE FROM dbo.tZahlungsabgleichFilter").Single()["@pk0"], Is.EqualTo(4));
            // The new row is inserted with module 0, the same all-modules value the stored row
            // used, along with the typed value and the hide action as int.
            Assert.That(new[] { fake.Inserted("dbo.tZahlungsabgleichFilter", "kZahlungsabgleichModul"), fake.Inserted("dbo.tZahlungsabgleichFilter", "cFilterwert"), fake.Inserted("dbo.tZahlungsabgleichFilter", "nAktion") },
                Is.EqualTo(new object[] { 0, "PayPal Europe", (int)cylatroZahlungsabgleichfilter.Aktion.unsichtbar }));
        }
    }
}
