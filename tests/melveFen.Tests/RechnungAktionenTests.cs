/*
 * Tests the invoice and credit-note actions against a faked database. SetUp builds a
 * FakeConnection whose handler answers each SQL text with canned tables, asking the per-test
 * _weitere hook first. It points DB.Verbindung at the fake, drops the record layer's cached column
 * lists, clears rights, runs the kernel start and registers a substituted message service. Tests
 * then read back what the fake received through Inserted, Sent and Statements, and check which
 * messages were shown. MitGrund fills the delete dialog from the idle loop. MitVerbindung swaps
 * the connection factory for a substitute and collects its ExecuteNonQuery calls. TearDown
 * restores the real connection, rights and message service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using CYLATRO.Wawi.VoucherCloud.Contracts;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Forms.Verkaufsverwaltung.Forms;
using melveFen.Forms.Verkaufsverwaltung.Service;
using melveFen.Forms.Verkaufsverwaltung.Service.Model;
using melveFen.WawiKern;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The invoices' and credit notes' actions of the sales area (<see cref="RechnungActionService" />, built as the area's
    /// window builds it, and <see cref="RechnungskorrekturActionService" />) on the start's container: deleting drafts.
    /// </summary>
    [TestFixture]
    public class RechnungAktionenTests
    {
        /// <summary>
        /// Built anew in each SetUp, so statements recorded in one test never show up in another.
        /// </summary>
        private FakeConnection _fake;
        /// <summary>
        /// Substitute registered in the container; the actions' messages are verified on it.
        /// </summary>
        private IMessageWindowService _messages;
        /// <summary>
        /// Rights answered to the tRechte query, one row each; empty by default, so an action sees
        /// no rights unless the test grants them.
        /// </summary>
        private BenutzerRecht[] _rechte;
        /// <summary>
        /// Extra answers for one test, asked before the shared ones; null means none.
        /// </summary>
        private Func<string, IDictionary<string, object>, DataTable> _weitere;

        /// <summary>Registers what the test hands it in the start's container.</summary>
        private sealed class InstanzenModule : ModuleBase
        {
            private readonly Action<ITypeRegistrar> _registrieren;

            public InstanzenModule(Action<ITypeRegistrar> registrieren) => _registrieren = registrieren;

            /// <summary>
            /// Runs whatever registration the test hands in, so one test can register substitutes
            /// and later restore real types with the same module type.
            /// </summary>
            public override void Configure(ITypeRegistrar typeRegistrar) => _registrieren(typeRegistrar);
        }

        private sealed class TestModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;

            public TestModule(IMessageWindowService messages) => _messages = messages;

            /// <summary>
            /// SetUp loads this with the substitute; TearDown loads it with a real
            /// MessageWindowService.
            /// </summary>
            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_messages);
        }

        [SetUp]
        public void SetUp()
        {
            _rechte = new BenutzerRecht[0];
            // Reset so that a hook set by one test cannot answer queries in the next.
            _weitere = null;
            // Each query gets the first branch whose prefix or exact text matches.
            _fake = new FakeConnection((sql, parameters) =>
            {
                // Asked first so a test can replace a shared answer for the same SQL, as the
                // voucher test does for the tgutschrift and tRechnung selects.
                var weitere = _weitere?.Invoke(sql, parameters);
                if (weitere != null)
                    return weitere;
                if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                {
                    var tabelle = new DataTable();
                    tabelle.Columns.Add("kRecht", typeof(int));
                    foreach (var recht in _rechte)
                        tabelle.Rows.Add((int)recht);
                    return tabelle;
                }
                // Draft invoice 40, invoice 41 (RE-7); draft credit note 50, draft credit note 51 with a payment.
                if (sql.StartsWith("SELECT * FROM tRechnung WHERE"))
                    return FakeConnection.Row("kRechnung", parameters["@pk0"], "cRechnungsNr", Equals(parameters["@pk0"], 41) ? "RE-7" : "", "tKunde_kKunde", 8, "kFirma", 2, "cWaehrung", "EUR");
                // Invoice 41 bills order 4's two positions.
                if (sql.StartsWith("SELECT tBestellPos.kBestellPos") && Equals(parameters["@kRechnung"], 41))
                {
                    var tabelle = FakeConnection.Row("kBestellPos", 70, "tArtikel_kArtikel", 5, "cArtNr", "A-5", "cString", "Tasse", "nAnzahl", 2m, "fVKPreis", 11.90m, "fVKNetto", 10m, "fMwSt", 19m);
                    // The shipping line has no article (DBNull) and an empty article number.
                    tabelle.Rows.Add(71, DBNull.Value, "", "Versand", 1m, 4.90m, 4.12m, 19m);
                    return tabelle;
                }
                // Both TOP 0 queries get the same column list, covering both header and position
                // columns.
                if (sql == "SELECT TOP 0 * FROM tgutschrift" || sql == "SELECT TOP 0 * FROM tGutschriftPos")
                {
                    var tabelle = new DataTable();
                    foreach (string spalte in new[] { "kGutschrift", "kRechnung", "kKunde", "kFirma", "kBenutzer", "cWaehrung", "cGutschriftNr", "dErstellt", "fPreis",
                                 "kGutschriftPos", "tGutschrift_kGutschrift", "kBestellpos", "tArtikel_kArtikel", "cArtNr", "cString", "nAnzahl", "fVKPreis", "fVKNetto", "fMwSt" })
                        tabelle.Columns.Add(spalte);
                    return tabelle;
                }
                // New keys: 60 for the correction, which the test expects to be opened, and 80 for
                // each position.
                if (sql.StartsWith("INSERT INTO tgutschrift ("))
                    return FakeConnection.Row("kGutschrift", 60);
                if (sql.StartsWith("INSERT INTO tGutschriftPos ("))
                    return FakeConnection.Row("kGutschriftPos", 80);
                if (sql.StartsWith("SELECT * FROM tgutschrift WHERE"))
                    return FakeConnection.Row("kGutschrift", parameters["@pk0"], "cGutschriftNr", "");
                if (sql.StartsWith("SELECT cRechnungsnr FROM Rechnung.tRechnung"))
                    return FakeConnection.Row("cRechnungsnr", Equals(parameters["@kRechnung"], 41) ? "RE-7" : "");
                if (sql.StartsWith("SELECT cGutschriftNr FROM tGutschrift"))
                    return FakeConnection.Row("cGutschriftNr", "");
                // Draft invoice 43 has a payment.
                if (sql.StartsWith("SELECT COUNT(*) FROM dbo.tZahlung WHERE kRechnung"))
                    return FakeConnection.Row("n", Equals(parameters["@kRechnung"], 43) ? 1 : 0);
                // Only credit note 51 has a payment.
                if (sql.StartsWith("SELECT COUNT(*) FROM dbo.tZahlung WHERE kGutschrift"))
                    return FakeConnection.Row("n", Equals(parameters["@kGutschrift"], 51) ? 1 : 0);
                // Invoice 40 bills order 4, which the invoice record creates invoice 17 of.
                if (sql.StartsWith("SELECT kAuftrag FROM Verkauf.tAuftragRechnung"))
                    return FakeConnection.Row("kAuftrag", 4);
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE kAuftrag IN"))
                    return FakeConnection.Row("kAuftrag", 4, "cAuftragsNr", "AU-4");
                // Order 6 has invoice 41.
                if (sql.StartsWith("SELECT * FROM tBestellung WHERE"))
                    return FakeConnection.Row("kBestellung", parameters["@pk0"], "cBestellNr", "AU-" + parameters["@pk0"], "tRechnung_kRechnung", Equals(parameters["@pk0"], 6) ? 41 : 0, "tKunde_kKunde", 8, "kFirma", 2, "cModulID", "", "kInetBestellung", 0);
                // Columns the record layer needs to insert a new invoice.
                if (sql == "SELECT TOP 0 * FROM tRechnung")
                {
                    var tabelle = new DataTable();
                    foreach (string spalte in new[] { "kRechnung", "tBestellung_kBestellung", "tKunde_kKunde", "tBenutzer_kBenutzer", "kFirma", "cRechnungsNr", "dErstellt", "nZahlungsziel", "cBezahlt", "cErloeskonto" })
                        tabelle.Columns.Add(spalte);
                    return tabelle;
                }
                // Credit note 52 takes back voucher position 90 (2 vouchers, G-1 and G-2); 50 takes none.
                if (sql.StartsWith("SELECT tGutschriftPos.kBestellPos, tGutschriftPos.nAnzahl, tLagerArtikel.cSeriennr") && Equals(parameters["@kGutschrift"], 52))
                {
                    var tabelle = FakeConnection.Row("kBestellPos", 90, "nAnzahl", 2m, "cSeriennr", "G-1");
                    tabelle.Rows.Add(90, 2m, "G-2");
                    return tabelle;
                }
                if (sql.StartsWith("SELECT cRechnungsnummer_last"))
                    return FakeConnection.Row("cRechnungsnummer_last", "RE-100");
                // Key 17 is what CreateAndEdit is expected to show in the opened window's title.
                if (sql.StartsWith("INSERT INTO tRechnung ("))
                    return FakeConnection.Row("kRechnung", 17);
                return null;
            });
            // TearDown puts DB.ConnectionFactory back.
            DB.Verbindung = () => _fake;
            // The record layer reads a table's columns once; these tests' tables have columns of their own.
            var spalten = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // Only the tables the fake defines are dropped, under a lock on the shared static
            // dictionary.
            lock (spalten)
                foreach (string tabelle in new[] { "tRechnung", "tgutschrift", "tGutschriftPos" })
                    spalten.Remove(tabelle);
            // Cleared so rights loaded for an earlier test do not carry over.
            Rechte.Instance.ClearRechte();
            _messages = Substitute.For<IMessageWindowService>();
            WawiKernStartup.Run(0, false);
            // Loaded after the kernel start, so the actions are expected to resolve the substitute
            // that the tests verify.
            DiContainer.Instance.LoadModules(new[] { new TestModule(_messages) });
        }

        [TearDown]
        public void TearDown()
        {
            DB.Verbindung = DB.ConnectionFactory;
            Rechte.Instance.ClearRechte();
            // A real service again, so later fixtures never reach this fixture's substitute.
            DiContainer.Instance.LoadModules(new[] { new TestModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        /// <summary>Runs the action with the delete dialog's reason given and "Löschen" chosen.</summary>
        private static bool MitGrund(Func<bool> aktion)
        {
            // Declared before it is assigned so the handler can unsubscribe itself.
            EventHandler eingabe = null;
            // Fires on each idle of the message loop while the action waits; it does nothing until
            // a visible delete dialog exists.
            eingabe = (_, _) =>
            {
                var dialog = Application.OpenForms.OfType<VerkaufVorgangLoeschenForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Unsubscribes first, so the dialog is filled only once.
                Application.Idle -= eingabe;
                // Single throws unless exactly one tbGrund control exists.
                dialog.Controls.Find("tbGrund", true).Single().Text = "Doppelt erfasst";
                // Setting DialogResult on a modal form closes it, and ShowDialog returns Yes.
                dialog.DialogResult = DialogResult.Yes;
            };
            Application.Idle += eingabe;
            try
            {
                return aktion();
            }
            finally
            {
                // Also removes the handler when the action never opened the dialog, as happens
                // when the right is missing.
                Application.Idle -= eingabe;
            }
        }

        [Test]
        public void CreateAndEdit_InvoicesTheOrderThroughTheSalesCore_AndOpensTheNewInvoice()
        {
            // Titel yields the titles of the windows the action opens.
            var titel = Standfenster.Titel(() => RechnungActionService.GetDefaultInstance().CreateAndEdit(4, false));

            // Order 4 and customer 8 come from the fake's tBestellung answer; 17 comes from its
            // INSERT answer.
            Assert.That(_fake.Inserted("tRechnung", "tBestellung_kBestellung"), Is.EqualTo(4));
            Assert.That(_fake.Inserted("tRechnung", "tKunde_kKunde"), Is.EqualTo(8));
            Assert.That(titel, Is.EqualTo(new[] { "Rechnungsdetails: EditRechnung 17" }));
        }

        [Test]
        public void CreateAndEdit_AnOrderThatHasItsInvoice_ShowsTheReason_AndOpensNothing()
        {
            // Order 6 is linked to invoice 41, so no invoice may be inserted.
            var titel = Standfenster.Titel(() => RechnungActionService.GetDefaultInstance().CreateAndEdit(6, false));

            Assert.That(_fake.Sent("INSERT INTO tRechnung ("), Is.Empty);
            _messages.Received(1).ShowMessage("Bestellung AU-6 hat bereits eine Rechnung.", "Rechnungen erstellen", MessageBoxButton.OK, MessageBoxIcon.Error, false);
            Assert.That(titel, Is.Empty);
        }

        [Test]
        public void RechnungskorrekturErstellen_SavesADraftCorrectionOfTheWholeInvoice_AndOpensIt()
        {
            _rechte = new[] { BenutzerRecht.CreateRechnungskorrekturEdit };
            // User 5 is expected as the correction's kBenutzer.
            DB.kAngemeldeterBenutzer = 5;

            var titel = Standfenster.Titel(() => RechnungActionService.GetDefaultInstance().RechnungskorrekturErstellen(new RechnungRechnungskorrekturErstellenParam(41, 4, false, "RE-7")));

            // 41, 8, 2 and EUR come from the invoice row and 5 from the user; the number is empty
            // because this is a draft; 28.70 is the gross sum of both positions.
            Assert.That(new[] { "kRechnung", "kKunde", "kFirma", "kBenutzer", "cWaehrung", "cGutschriftNr", "fPreis" }.Select(spalte => _fake.Inserted("tgutschrift", spalte)),
                Is.EqualTo(new object[] { 41, 8, 2, 5, "EUR", "", 28.70m }));
            var positionen = _fake.Sent("INSERT INTO tGutschriftPos (");
            Assert.That(positionen.Count, Is.EqualTo(2));
            Assert.That(_fake.Inserted("tGutschriftPos", "tGutschrift_kGutschrift"), Is.EqualTo(60));
            Assert.That(_fake.Inserted("tGutschriftPos", "cString"), Is.EqualTo("Versand"));
            Assert.That(titel, Is.EqualTo(new[] { "Rechnungskorrektur: LoadKorrektur 60" }));
        }

        [Test]
        public void Loeschen_DeletesTheDraftInvoiceWithItsPositionsAndOrderLinks_AndListsTheFinalisedOneAndOneWithAPaymentAsNotDeleted()
        {
            _rechte = new[] { BenutzerRecht.Verkauf_Delete };

            // 40 is a draft without a payment, 41 has a number, and 43 has a payment.
            bool gelaufen = MitGrund(() => RechnungActionService.GetDefaultInstance().Loeschen(new[] { 40, 41, 43 }));

            Assert.That(gelaufen, Is.True);
            var geloescht = _fake.Statements.Where(s => s.Key.Contains("DELETE")).ToList();
            Assert.That(geloescht.Select(s => s.Value["@kRechnung"]), Is.EqualTo(new object[] { 40 }));
            // One statement removes positions, order links and the invoice for 40.
            Assert.That(geloescht.Single().Key, Does.Contain("DELETE FROM Rechnung.tRechnungPosition").And.Contain("DELETE FROM Verkauf.tAuftragRechnung").And.Contain("DELETE FROM Rechnung.tRechnung WHERE"));
            // Both kept invoices are reported together in one message carrying both reason keys.
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("Rechnung_ist_kein_Rechnungsentwurf") && text.Contains("Zahlung_existiert")), true);
        }

        [Test]
        public void Loeschen_WithoutTheDeleteRight_ShowsTheMissingRight_AndDeletesNothing()
        {
            // _rechte is empty here, so the delete right is missing.
            bool gelaufen = MitGrund(() => RechnungActionService.GetDefaultInstance().Loeschen(new[] { 40 }));

            Assert.That(gelaufen, Is.False);
            Assert.That(_fake.Statements.Any(s => s.Key.Contains("DELETE")), Is.False);
            _messages.Received(1).ShowMessage(Arg.Any<string>(), "Fehlendes Recht", MessageBoxButton.Default, MessageBoxIcon.Stop, true);
        }

        [Test]
        public void RechnungskorrekturLoeschen_DeletesTheDraftWithItsPositions_AndKeepsTheOneWithAPayment()
        {
            // Built directly rather than from the container; its messages are still expected on
            // the container's substitute.
            var service = new RechnungskorrekturActionService(new Log4NetFacade(log4net.LogManager.GetLogger(typeof(RechnungAktionenTests))), new WpfMessageBoxFacade());

            // 50 is a draft; 51 has a payment.
            bool gelaufen = MitGrund(() => service.Loeschen(new[] { 50, 51 }));

            Assert.That(gelaufen, Is.True);
            var geloescht = _fake.Statements.Where(s => s.Key.Contains("DELETE FROM tGutschrift WHERE")).ToList();
            Assert.That(geloescht.Select(s => s.Value["@kGutschrift"]), Is.EqualTo(new object[] { 50 }));
            Assert.That(geloescht.Single().Key, Does.Contain("DELETE FROM tGutschriftPos WHERE tGutschrift_kGutschrift = @kGutschrift"));
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("Zahlung_existiert")), true);
        }

        [Test]
        public void GutscheineEntwerten_AsksToVoidTheCreditNotesVouchers_WhichTheVoucherCloudCannotBeReachedFor_AndSaysWhenItTakesNone()
        {
            var service = new RechnungskorrekturActionService(new Log4NetFacade(log4net.LogManager.GetLogger(typeof(RechnungAktionenTests))), new WpfMessageBoxFacade());
            // Every five-argument ShowMessage now returns Yes, so the void question is confirmed.
            _messages.ShowMessage(default, default, MessageBoxButton.YesNo, default, default).ReturnsForAnyArgs(CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes);

            // Key 0 has no voucher positions and must show no message at all.
            service.GutscheineEntwerten(new GutschriftKey(0));
            _messages.DidNotReceiveWithAnyArgs().ShowMessage(default(string), default(string), default, default, default);

            // Credit note 52 takes back one position with serials G-1 and G-2; after the Yes, the
            // cloud is expected to be unreachable.
            service.GutscheineEntwerten(new GutschriftKey(52));
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.StartsWith("1 Gutscheinpositionen") && text.EndsWith("G-1, G-2")), "Gutscheine entwerten",
                MessageBoxButton.YesNo, MessageBoxIcon.Question, false);
            _messages.Received(1).ShowMessage("Die Voucher-Cloud ist nicht erreichbar.", "Gutscheine entwerten", MessageBoxButton.OK, MessageBoxIcon.Error, false);

            // Credit note 50 takes back no vouchers.
            service.GutscheineEntwerten(new GutschriftKey(50));
            _messages.Received(1).ShowMessage("Die Rechnungskorrektur nimmt keine Gutscheine zurück.", "Gutscheine entwerten", MessageBoxButton.OK, MessageBoxIcon.Information, false);
        }

        [Test]
        public void AusgangszahlungErzeugenGutschein_PaysWhatTheOrderIsOverpaidAsAVoucherOrder_AndBooksTheVoucherOnTheOrder()
        {
            // Substituted so the order-created hint can be verified.
            var dialog = Substitute.For<IDialogMessageFacade>();
            var service = new RechnungskorrekturActionService(new Log4NetFacade(log4net.LogManager.GetLogger(typeof(RechnungAktionenTests))), dialog);
            // Any custom dialog is answered with the first command it offers.
            _messages.ShowCustomMessage(default, default, default, default).ReturnsForAnyArgs(call => call.ArgAt<IEnumerable<CYLATRO.Wawi.Contracts.Windows.Dialog.IDialogCommandViewModel>>(2).First());
            var cloud = Substitute.For<IVoucherCloudService>();
            cloud.GetArtikelGutscheinKey().Returns(new ArtikelKey(9));
            cloud.GetZahlungsartKeyFromClient().Returns(new ZahlungsartKey(3));
            cloud.GetGutscheinartikelDaten().Returns(new GutscheinartikelDaten { IstGutschein = true, GutscheinTyp = MehrzweckGutscheinTyp.WertGutschein });
            var einrichtung = Substitute.For<IVoucherEinrichtungMessageService>();
            // The setup check for creating an outgoing payment passes.
            einrichtung.ValidateEinrichtung(AufrufeTyp.CreateAusgangszahlung).Returns(true);
            var zahlungen = Substitute.For<IZahlungenActionService>();
            var zahlung = Substitute.For<IVorgangsZahlungModel>();
            zahlung.ZahlungKey.Returns(new ZahlungKey(800));
            // Payment creation returns payment 800, and the synchronised save reports success.
            zahlungen.CreateZahlung(default, default).ReturnsForAnyArgs(zahlung);
            zahlungen.CreateNewZahlungSynchronised(default).ReturnsForAnyArgs(new ZahlungenActionResult(true));
            // Credit note 53 (30.00) of invoice 44 of order 6, which is overpaid by 20.00; the voucher article 9, the payment method 3.
            _weitere = (sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tgutschrift WHERE") && parameters.Values.Contains(53))
                    return FakeConnection.Row("kGutschrift", 53, "kRechnung", 44, "fPreis", 30m, "cGutschriftNr", "GU-53");
                if (sql.StartsWith("SELECT * FROM tRechnung WHERE") && parameters.Values.Contains(44))
                    return FakeConnection.Row("kRechnung", 44, "tBestellung_kBestellung", 6);
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE [kAuftrag]"))
                    return FakeConnection.Row("kAuftrag", parameters["@pk0"]);
                // An open value of -20 on a gross total of 100 is the overpayment the voucher
                // order pays.
                if (sql.StartsWith("SELECT fOffenerWert, fWertBrutto FROM Verkauf.tAuftragEckdaten"))
                    return FakeConnection.Row("fOffenerWert", -20m, "fWertBrutto", 100m);
                if (sql.StartsWith("SELECT * FROM tArtikel WHERE") && parameters.Values.Contains(9))
                    return FakeConnection.Row("kArtikel", 9, "cName", "Gutschein", "cArtNr", "G-9", "kSteuerklasse", 1);
                if (sql.StartsWith("SELECT * FROM tZahlungsart WHERE") && parameters.Values.Contains(3))
                    return FakeConnection.Row("kZahlungsart", 3, "cName", "Überweisung");
                // GS-1 becomes the voucher order's number.
                if (sql.StartsWith("EXEC spNummerkreisVergabe_MIT_Firma"))
                    return FakeConnection.Row("cNummer", "GS-1");
                // Gives each of the four tables a column list with its own key and an insert
                // answer with a new key: 701, 702, 700 and 703.
                foreach (var (tabelle, schluessel, neu) in new[] { ("trechnungsadresse", "kRechnungsAdresse", 701), ("tlieferadresse", "kLieferAdresse", 702), ("tBestellung", "kBestellung", 700), ("tbestellpos", "kBestellPos", 703) })
                {
                    if (sql == "SELECT TOP 0 * FROM " + tabelle)
                    {
                        var spalten = new DataTable();
                        foreach (string spalte in new[] { schluessel, "kKunde", "cName", "cBestellNr", "cInet", "tKunde_kKunde", "kFirma", "nPlatform", "kRechnungsAdresse", "kLieferAdresse",
                                     "tBestellung_kBestellung", "tArtikel_kArtikel", "nType", "fVKPreis", "fRabatt", "cString" })
                            if (!spalten.Columns.Contains(spalte))
                                spalten.Columns.Add(spalte);
                        return spalten;
                    }
                    if (sql.StartsWith("INSERT INTO " + tabelle + " ("))
                        return FakeConnection.Row(schluessel, neu);
                }
                return null;
            };
            // Drops the cached columns of these four tables as well, so the hook's column lists
            // are read.
            var spaltenJeTabelle = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            lock (spaltenJeTabelle)
                foreach (string tabelle in new[] { "trechnungsadresse", "tlieferadresse", "tBestellung", "tbestellpos" })
                    spaltenJeTabelle.Remove(tabelle);
            // Replaces the cloud, setup and payment services with the substitutes for this test
            // only.
            DiContainer.Instance.LoadModules(new[] { new InstanzenModule(registrar => { registrar.AddSingleton(cloud); registrar.AddSingleton(einrichtung); registrar.AddSingleton(zahlungen); }) });
            try
            {
                Assert.That(service.AusgangszahlungErzeugenGutschein(53), Is.True);
            }
            finally
            {
                // Restored even when the assertion fails, so the substitutes never reach other
                // tests.
                DiContainer.Instance.LoadModules(new[] { new InstanzenModule(registrar =>
                {
                    registrar.RegisterTypeInstance<IVoucherCloudService, VoucherCloud.VoucherCloudService>();
                    registrar.RegisterTypeInstance<IVoucherEinrichtungMessageService, VoucherCloud.VoucherEinrichtungMessageService>();
                    registrar.RegisterTypeInstance<IZahlungenActionService, CYLATRO.Wawi.Verkaufsverwaltung.Core.ApplicationServices.ZahlungenActionService>();
                }) });
            }

            // Customer 8 and firm 2 come from the shared tBestellung answer for order 6; 701 and
            // 702 are the new addresses.
            Assert.That(new[] { "cBestellNr", "tKunde_kKunde", "kFirma", "nPlatform", "kRechnungsAdresse", "kLieferAdresse" }.Select(spalte => _fake.Inserted("tBestellung", spalte)),
                Is.EqualTo(new object[] { "GS-1", 8, 2, 1, 701, 702 }));
            // The position goes on new order 700 with voucher article 9 at the overpaid 20.0 and
            // the article's name.
            Assert.That(new[] { "tBestellung_kBestellung", "tArtikel_kArtikel", "nType", "fVKPreis", "fRabatt", "cString" }.Select(spalte => _fake.Inserted("tbestellpos", spalte)),
                Is.EqualTo(new object[] { 700, 9, 4, 20.0, 100.0, "Gutschein" }));
            // The voucher is booked as a payment of -20 on order 6, linked to credit note 53 and
            // paid by method 3.
            zahlungen.Received(1).CreateZahlung(Arg.Is<prireTec.classes.solsaTec.cylatroZahlung>(gebucht => gebucht.kBestellung == 6 && gebucht.fBetrag == -20m
                && gebucht.kGutschrift == 53 && gebucht.kZahlungsart == 3), null);
            dialog.Received(1).Show("AuftragErstellen_Hinweis");
        }

        /// <summary>
        /// Runs the action on a faked connection of the program's factory (DB.DatabaseConnection) where invoice 41 is cancelled
        /// already; the statements it writes, each with its parameters by name.
        /// </summary>
        private static List<KeyValuePair<string, Dictionary<string, object>>> MitVerbindung(Action<IDatabaseConnection> aktion)
        {
            var connection = Substitute.For<IDatabaseConnection>();
            // Argument 1 is read as an SqlParameter; only invoice 41 counts as cancelled already.
            connection.ExecuteScalar<int>(Arg.Is<string>(sql => sql.Contains("FROM Rechnung.tRechnungStorno WHERE kRechnung = @rec")), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(call => Equals(((SqlParameter)call.ArgAt<object>(1)).Value, 41) ? 1 : 0);
            var stand = new Verbindungsstand();
            // Kept so the finally block can restore the program's factory.
            var factory = DB.DatabaseConnectionFactory;
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // Every connection the program asks for is the substitute.
            DB.DatabaseConnectionFactory = _ => connection;
            // User 5 is expected as @kBenutzer.
            DB.kAngemeldeterBenutzer = 5;
            try
            {
                aktion(connection);
            }
            finally
            {
                DB.DatabaseConnectionFactory = factory;
                // Resets the connection stand taken before the setup above, even when the action
                // throws.
                stand.Zuruecksetzen();
            }

            // Keeps only ExecuteNonQuery calls, pairing each SQL text with its parameters by name;
            // it expects argument 1 to be an object array of SqlParameter.
            return connection.ReceivedCalls().Where(call => call.GetMethodInfo().Name == nameof(IDatabaseConnection.ExecuteNonQuery))
                .Select(call => new KeyValuePair<string, Dictionary<string, object>>((string)call.GetArguments()[0],
                    ((object[])call.GetArguments()[1]).Cast<SqlParameter>().ToDictionary(p => p.ParameterName, p => p.Value)))
                .ToList();
        }

        [Test]
        public void RechnungStornieren_WritesTheCancellationAsTheUser_FreesTheOrders_AndNamesTheInvoiceCancelledAlready()
        {
            bool storniert = false;
            // 41 is already cancelled, so only 40 should be written.
            var geschrieben = MitVerbindung(_ => storniert = RechnungActionService.GetDefaultInstance().Stornieren(new[] { new RechnungKey(40), new RechnungKey(41) }));

            Assert.That(storniert, Is.True);
            // The cancellation and the release of its orders go out as one statement.
            Assert.That(geschrieben.Single().Key, Does.Contain("INSERT INTO Rechnung.tRechnungStorno (kRechnung, kRechnungStornogrund, cKommentar, kBenutzer, dErstellt)")
                .And.Contain("UPDATE tBestellung SET tRechnung_kRechnung = 0 WHERE tRechnung_kRechnung = @kRechnung"));
            // Reason 1, no comment (DBNull) and user 5.
            Assert.That(geschrieben.Single().Value, Is.EquivalentTo(new Dictionary<string, object>
                { ["@kRechnung"] = 40, ["@kRechnungStornogrund"] = 1, ["@cKommentar"] = DBNull.Value, ["@kBenutzer"] = 5 }));
            // The invoice cancelled already is named by its number, RE-7.
            _messages.Received(1).ShowMessage(Arg.Is<string>(text => text.Contains("bereits storniert") && text.Contains("RE-7")),
                Arg.Any<string>(), Arg.Any<MessageBoxButton>(), Arg.Any<MessageBoxIcon>(), Arg.Any<bool>());

            // Only the invoice cancelled already: nothing is written, nothing reported cancelled.
            geschrieben = MitVerbindung(_ => storniert = RechnungActionService.GetDefaultInstance().Stornieren(new[] { new RechnungKey(41) }));
            Assert.That(storniert, Is.False);
            Assert.That(geschrieben, Is.Empty);
        }

        [Test]
        public void NeuAusstellen_CancelsTheInvoice_AndInvoicesItsOrderAgain()
        {
            // Issuing again must create an invoice, so that right is granted.
            _rechte = new[] { BenutzerRecht.CreateRechnung };

            bool neu = false;
            var geschrieben = MitVerbindung(_ => neu = RechnungActionService.GetDefaultInstance().NeuAusstellen(new RechnungKey(40)));

            Assert.That(neu, Is.True);
            // The only write is the cancellation of 40; order 4 is then invoiced again through the
            // fake.
            Assert.That(geschrieben.Single().Value["@kRechnung"], Is.EqualTo(40));
            Assert.That(_fake.Inserted("tRechnung", "tBestellung_kBestellung"), Is.EqualTo(4));
        }

        [Test]
        public void UpdateSteuerschluessel_GivesEachInvoicesPositionsTheTaxKeyOfTheirClasssRate()
        {
            // No rights are granted here.
            RechnungActionService.GetDefaultInstance().UpdateSteuerschluessel(new[] { new CYLATRO.Data.Contracts.Keys.RechnungKey(40), new CYLATRO.Data.Contracts.Keys.RechnungKey(41) });

            var gesetzt = _fake.Sent("UPDATE p SET p.kSteuerschluessel = s.kSteuerschluesselVerkaufDe FROM Rechnung.tRechnungPosition p");
            // One update per invoice, in the order given.
            Assert.That(gesetzt.Select(p => p["@kRechnung"]), Is.EqualTo(new object[] { 40, 41 }));
        }
    }
}
