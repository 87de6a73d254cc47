/*
 * Opens the fulfilment pages in a plain host form, each page being a FormBase filled by its
 * controller, and every statement answered by a FakeConnection keyed on its text. Lists load
 * asynchronously, so each step waits with Warten, which keeps pumping window messages until a
 * condition holds or 15 seconds pass. The tests then check what the lists show and which
 * statements and parameters were sent. Several tests swap the container's message window service,
 * and once the network service too, through MeldungenModule, and put the program's own
 * registrations back in finally. Setup and teardown also restore the database connection factory.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using melveFen.Forms.TorveTo.Contoller;
using melveFen.Forms.TorveTo.Forms;
using melveFen.Forms.TorveTo.Models.Abrechnung;
using melveFen.Forms.TorveTo.Models.Logbuch;
using melveFen.Properties;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec.BusinessLayer.TorveTo.Logbuch;

namespace melveFen.Tests
{
    /// <summary>
    /// The fulfilment network's pages of the warehouse window's tree (Forms/TorveTo): the log and the billing, each on the
    /// page (FormBase) that TorveToController.RegisterDraderioLagerUi makes for it. The tree's own overview and error pages
    /// are WPF in an ElementHost, which mono has not, so the tree itself does not open here.
    /// </summary>
    [TestFixture]
    public class FulfillmentAnsichtenTests
    {
        private Verbindungsstand _stand;

        [SetUp]
        public void Anmelden()
        {
            _stand = new Verbindungsstand();
        }

        [TearDown]
        public void Abmelden()
        {
            // The connection factory is reset after every test, since each test points
            // DB.Verbindung at its own fake.
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            _stand.Zuruecksetzen();
        }

        [Test]
        public void Logbuch_ShowsTheNetworksLogEntriesWithTheRecordsTheyName_AndNarrowsThemByLevel()
        {
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 1)
                : sql.Contains("FROM dbo.tFulfillmentLog") ? FakeConnection.Row("kFulfillmentLog", 7, "dTimestamp", new DateTime(2026, 12, 1, 10, 30, 0), "nLogLevel", 5,
                    "nNachrichtVon", 1, "cNotiz", "Lieferschein L-17 nicht gemeldet", "cResponse", "", "cTaskId", "T-9", "kArtikel", 12, "cArtNr", "A-12",
                    "kLieferschein", 17, "cLieferscheinNr", "L-17", "kWarenlager", 3, "cWarenlager", "Fulfiller Nord")
                : null);
            prireTec.DB.Verbindung = () => fake;

            using (var form = new Form { Width = 1200, Height = 800 })
            {
                var seite = new FormBase { Dock = DockStyle.Fill, AutoSize = true, Name = "CylatroFulfillmentLogbuch" };
                form.Controls.Add(seite);
                // Kept so the test can reach its Datasource filter later.
                var controller = new LogbuchController(seite);
                form.Show();
                var liste = form.Controls.Find("_dataListView", true).OfType<DataListView>().Single();
                // Loading runs in the background, so the test pumps messages until the list has
                // rows.
                Warten(() => liste.Objects.Any());

                var eintrag = liste.Objects.OfType<CylatroFuflillmentLogItem>().Single();
                Assert.That(new object[] { eintrag.Meldung, eintrag.ArtikelNummer, eintrag.LieferscheinNr, eintrag.FulfillmentLager, eintrag.LogLevelString, eintrag.Details },
                    Is.EqualTo(new object[] { "Lieferschein L-17 nicht gemeldet", "A-12", "L-17", "Fulfiller Nord", "Error", "Lieferschein L-17 nicht gemeldet" }));
                Assert.That(eintrag.WarenlagerKey.kWarenlager, Is.EqualTo(3));
                // No query of the first load carries @nLogLevel.
                Assert.That(fake.Sent("SELECT tLog.kFulfillmentLog").All(p => !p.ContainsKey("@nLogLevel")), Is.True, "all levels at first");

                // Changing the filter triggers a new load; the wait below watches the last log
                // query for the level parameter.
                controller.Datasource.Filter.LogLevel = LogbuchFilter.LogLevelValues.Warning;
                Warten(() => fake.Sent("SELECT tLog.kFulfillmentLog").Last().ContainsKey("@nLogLevel"));
                // The Warning filter is sent as level 4.
                Assert.That(fake.Sent("SELECT tLog.kFulfillmentLog").Last()["@nLogLevel"], Is.EqualTo(4));
            }
        }

        [Test]
        public void Abrechnung_ListsTheBillings_AndTheChosenBillingsPositionsWithTheirTotals()
        {
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT DISTINCT tAbrechnung.kFulfillmentLieferant") ? FakeConnection.Row("kFulfillmentLieferant", 4, "cFirma", "Händler Süd")
                : sql.Contains("FROM FulfillmentNetwork.tAbrechnung\r\n") || sql.Contains("FROM FulfillmentNetwork.tAbrechnung\n") ? FakeConnection.Row("kAbrechnung", 31, "cHaendler", "Händler Süd",
                    "cAbrechnungsNummer", "AB-31", "dAbrechnungVon", new DateTime(2026, 11, 1), "dAbrechnungBis", new DateTime(2026, 11, 30), "nAktiveAbrechnung", 0,
                    "kFulfillmentLieferant", 4, "kKunde", 8)
                : sql.StartsWith("SELECT DISTINCT nObjekt") ? FakeConnection.Row("nObjekt", 7)
                : sql.StartsWith("SELECT kAbrechnungEinzelnachweis") ? FakeConnection.Row("kAbrechnungEinzelnachweis", 3100, "cName", "Lieferschein L-17", "cHinweis", "",
                    "fAnzahl", 1m, "dErstellt", new DateTime(2026, 11, 3), "nObjekt", 7, "kObjektPk", 17)
                : sql.Contains("FROM FulfillmentNetwork.tAbrechnungPos") ? FakeConnection.Row("kAbrechnungPos", 310, "cArtNr", "LAGER", "cName", "Lagerkosten",
                    "fAnzahl", 2m, "fVkNetto", 10m, "fMwSt", 19m, "fRabatt", 10m)
                : null);
            prireTec.DB.Verbindung = () => fake;

            using (var form = new Form { Width = 1400, Height = 900 })
            {
                var seite = new FormBase { Dock = DockStyle.Fill, AutoSize = true, Name = "CylatroFulfillmentAbrechnung" };
                form.Controls.Add(seite);
                var controller = new AbrechnungController(seite);
                form.Show();
                var listen = form.Controls.Find("_dataListView", true).OfType<DataListView>().ToList();
                Warten(() => listen.Any(l => l.Objects.OfType<AbrechnungItem>().Any()));
                var abrechnungsliste = listen.Single(l => l.Objects.OfType<AbrechnungItem>().Any());
                var abrechnung = abrechnungsliste.Objects.OfType<AbrechnungItem>().Single();
                Assert.That(new object[] { abrechnung.AbrechnungsNummer, abrechnung.Händler, abrechnung.AuftragErstellt }, Is.EqualTo(new object[] { "AB-31", "Händler Süd", false }));
                // The merchant filter begins with "Alle", followed by each distinct merchant
                // answered.
                Assert.That(controller.Datasource.Filter.FulfillmentHaendler.Select(h => h.Name), Is.EqualTo(new[] { "Alle", "Händler Süd" }));

                // Selecting the billing loads its positions with @kAbrechnung 31.
                abrechnungsliste.SelectedItem = abrechnung;
                Warten(() => listen.Any(l => l.Objects.OfType<AbrechnungPositionItem>().Any()));

                Assert.That(fake.Sent("SELECT kAbrechnungPos").Last()["@kAbrechnung"], Is.EqualTo(31));
                var position = listen.SelectMany(l => l.Objects.OfType<AbrechnungPositionItem>()).Single();
                Assert.That(position.AbrechnungPositionKey.kAbrechnungPosition, Is.EqualTo(310));
                // 10 net plus 19 % is 11.9 per unit; 2 units make 23.8; less 10 % discount that is
                // 21.42.
                Assert.That(new decimal?[] { position.VkButto, position.VkBruttoGesamt, position.VkBruttoGesamtMitRabatt }, Is.EqualTo(new decimal?[] { 11.9m, 23.8m, 21.42m }));

                // The chosen position's itemised entries: the delivery note it was charged for.
                var positionen = listen.Single(l => l.Objects.OfType<AbrechnungPositionItem>().Any());
                positionen.SelectedItem = position;
                Warten(() => listen.Any(l => l.Objects.OfType<AbrechnungEinzelnachweisItem>().Any()));
                var eintrag = listen.SelectMany(l => l.Objects.OfType<AbrechnungEinzelnachweisItem>()).Single();
                Assert.That(new object[] { eintrag.Bezeichnung, eintrag.nObjekt, eintrag.kObjektPk },
                    Is.EqualTo(new object[] { "Lieferschein L-17", CYLATRO.Data.Contracts.TransferObjects.Workflow.WorkflowObjectId.Lieferschein, 17 }));
                // Selecting the position loads its entries with @kAbrechnungPos 310.
                Assert.That(fake.Sent("SELECT kAbrechnungEinzelnachweis").Last()["@kAbrechnungPos"], Is.EqualTo(310));
            }
        }

        [Test]
        public void Abrechnung_APositionsNoteEditedInTheNoteDialog_IsSavedUnderThePosition()
        {
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT tAbrechnung.kAbrechnung") ? FakeConnection.Row("kAbrechnung", 31, "cAbrechnungsNummer", "AB-31", "nAktiveAbrechnung", 0,
                    "kFulfillmentLieferant", 4, "kKunde", 8)
                : sql.StartsWith("SELECT kAbrechnungPos") ? FakeConnection.Row("kAbrechnungPos", 310, "cArtNr", "LAGER", "cName", "Lagerkosten", "cHinweis", "",
                    "fAnzahl", 2m, "fVkNetto", 10m, "fMwSt", 19m, "fRabatt", 0m)
                : null);
            prireTec.DB.Verbindung = () => fake;
            // The handler runs each time the message loop is idle; once a note dialog is visible,
            // it types the note and presses the footer's accept button.
            EventHandler hinweis = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<melveFen.Forms.TorveTo.Forms.Hinweis.HinweisView>().FirstOrDefault(f => f.Visible);
                // Until the dialog is visible there is nothing to do, and the handler simply
                // returns.
                if (dialog == null)
                    return;
                dialog.Controls.Find("txtHinweis", true).Single().Text = "Palette fehlt";
                ((privaNix.cylatroDialogFooter)dialog.Controls.Find("cylatroDialogFooter1", true).Single()).getButton(privaNix.cylatroFooterType.Auftrag_Uebernehmen).PerformClick();
            };
            Application.Idle += hinweis;
            // Bound: a note dialog still open after 20 seconds is closed, and the test fails on what is missing.
            var ende = new Timer { Interval = 20000 };
            ende.Tick += (sender, e) => Application.OpenForms.OfType<melveFen.Forms.TorveTo.Forms.Hinweis.HinweisView>().ToList().ForEach(f => f.Close());
            ende.Start();
            try
            {
                using (var form = new Form { Width = 1400, Height = 900 })
                {
                    var seite = new FormBase { Dock = DockStyle.Fill, AutoSize = true, Name = "CylatroFulfillmentAbrechnung" };
                    form.Controls.Add(seite);
                    new AbrechnungController(seite);
                    form.Show();
                    var listen = form.Controls.Find("_dataListView", true).OfType<DataListView>().ToList();
                    Warten(() => listen.Any(l => l.Objects.OfType<AbrechnungItem>().Any()));
                    var abrechnungsliste = listen.Single(l => l.Objects.OfType<AbrechnungItem>().Any());
                    abrechnungsliste.SelectedItem = abrechnungsliste.Objects.OfType<AbrechnungItem>().Single();
                    Warten(() => listen.Any(l => l.Objects.OfType<AbrechnungPositionItem>().Any()));
                    var positionen = listen.Single(l => l.Objects.OfType<AbrechnungPositionItem>().Any());
                    positionen.SelectedItem = positionen.Objects.OfType<AbrechnungPositionItem>().Single();
                    // The edit button is searched for from the position list's grandparent; Single
                    // requires exactly one Button of that name.
                    var bearbeiten = (Button)positionen.Parent.Parent.Controls.Find("btnbtnEditHinweis", true).Single(c => c is Button);
                    // The button is waited for until enabled, which happens once a position is
                    // chosen.
                    Warten(() => bearbeiten.Enabled);

                    // The dialog is answered by the Idle handler above, or closed by the timer.
                    bearbeiten.PerformClick();
                }
            }
            finally
            {
                // The timer and the Idle handler are removed, so they cannot act on later tests'
                // windows.
                ende.Dispose();
                Application.Idle -= hinweis;
            }

            // Exactly one UPDATE of the note is expected, carrying the typed text and the
            // position's key.
            var gespeichert = fake.Sent("UPDATE FulfillmentNetwork.tAbrechnungPos SET cHinweis").Single();
            Assert.That(new[] { gespeichert["@cHinweis"], gespeichert["@kAbrechnungPos"] }, Is.EqualTo(new object[] { "Palette fehlt", 310 }));
        }

        /// <summary>
        /// Cancel in the note dialog (HinweisController) takes back what was typed, on the position or entry and in the
        /// dialog, which shows the stored note again.
        /// </summary>
        [Test]
        public void Hinweis_Cancel_ShowsTheStoredNoteAgain_ForAPositionAndAnEntry()
        {
            // One position and one itemised entry, both with the stored note "Palette 1", run
            // through the same dialog steps.
            var zeilen = new melveFen.Forms.TorveTo.Models.Hinweis.IHinweisItem[]
            {
                new AbrechnungPositionItem(new prireTec.DbaLayer.TorveTo.Entity.AbrechnungPositionenEntity { kAbrechnungPos = 310, cHinweis = "Palette 1" }),
                new AbrechnungEinzelnachweisItem(new prireTec.DbaLayer.TorveTo.Entity.AbrechnungEinzelnachweisEntity { kAbrechnungEinzelnachweis = 3100, cName = "L-17", cHinweis = "Palette 1" })
            };
            foreach (var zeile in zeilen)
            {
                var dialog = new melveFen.Forms.TorveTo.Forms.Hinweis.HinweisView();
                // The controller ties the dialog to this item.
                new HinweisController(dialog) { Datasource = zeile };
                // Text set on the dialog reaches the item at once, as the next assertion shows.
                dialog.Hinweis = "Palette fehlt";
                Assert.That(zeile.Hinweis, Is.EqualTo("Palette fehlt"));

                // Cancel must put the stored note back on both the item and the dialog.
                dialog.PressedCancelAction();
                // The item's type name labels a failure, so it is clear which of the two failed.
                Assert.That(new[] { zeile.Hinweis, dialog.Hinweis }, Is.EqualTo(new[] { "Palette 1", "Palette 1" }), zeile.GetType().Name);
                dialog.Dispose();
            }
        }

        /// <summary>When no position of the billing is chosen any more, the list of entries is emptied.</summary>
        [Test]
        public void Abrechnung_APositionNoLongerChosen_TakesItsEntriesOffTheList()
        {
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT tAbrechnung.kAbrechnung") ? FakeConnection.Row("kAbrechnung", 31, "cAbrechnungsNummer", "AB-31", "nAktiveAbrechnung", 0,
                    "kFulfillmentLieferant", 4, "kKunde", 8)
                : sql.StartsWith("SELECT kAbrechnungPos") ? FakeConnection.Row("kAbrechnungPos", 310, "cArtNr", "LAGER", "cName", "Lagerkosten", "cHinweis", "",
                    "fAnzahl", 2m, "fVkNetto", 10m, "fMwSt", 19m, "fRabatt", 0m)
                : sql.StartsWith("SELECT kAbrechnungEinzelnachweis") && Equals(parameters["@kAbrechnungPos"], 310) ? FakeConnection.Row("kAbrechnungEinzelnachweis", 3100,
                    "cName", "Lieferschein L-17", "cHinweis", "", "fAnzahl", 1m, "dErstellt", new DateTime(2026, 11, 3), "nObjekt", 7, "kObjektPk", 17)
                : null);
            prireTec.DB.Verbindung = () => fake;

            using (var form = new Form { Width = 1400, Height = 900 })
            {
                var seite = new FormBase { Dock = DockStyle.Fill, AutoSize = true, Name = "CylatroFulfillmentAbrechnung" };
                form.Controls.Add(seite);
                new AbrechnungController(seite);
                form.Show();
                var listen = form.Controls.Find("_dataListView", true).OfType<DataListView>().ToList();
                Warten(() => listen.Any(l => l.Objects.OfType<AbrechnungItem>().Any()));
                var abrechnungsliste = listen.Single(l => l.Objects.OfType<AbrechnungItem>().Any());
                abrechnungsliste.SelectedItem = abrechnungsliste.Objects.OfType<AbrechnungItem>().Single();
                Warten(() => listen.Any(l => l.Objects.OfType<AbrechnungPositionItem>().Any()));
                var positionen = listen.Single(l => l.Objects.OfType<AbrechnungPositionItem>().Any());
                positionen.SelectedItem = positionen.Objects.OfType<AbrechnungPositionItem>().Single();
                Warten(() => listen.Any(l => l.Objects.OfType<AbrechnungEinzelnachweisItem>().Any()));
                var eintraege = listen.Single(l => l.Objects.OfType<AbrechnungEinzelnachweisItem>().Any());

                // Clearing the selection reloads the entries with @kAbrechnungPos 0, which finds
                // nothing.
                positionen.SelectedItem = null;
                Warten(() => !eintraege.Objects.OfType<AbrechnungEinzelnachweisItem>().Any());
                Assert.That(eintraege.Objects.OfType<AbrechnungEinzelnachweisItem>(), Is.Empty);
                Assert.That(fake.Sent("SELECT kAbrechnungEinzelnachweis").Last()["@kAbrechnungPos"], Is.EqualTo(0));
            }
        }

        /// <summary>
        /// A container module that registers the given message service, and the network service
        /// when one is given, as singletons; loading it replaces what the container hands out.
        /// </summary>
        private class MeldungenModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;
            private readonly CYLATRO.Wawi.Contracts.FulfillmentNetwork.IFulfillmentNetwork _netzwerk;

            public MeldungenModule(IMessageWindowService messages, CYLATRO.Wawi.Contracts.FulfillmentNetwork.IFulfillmentNetwork netzwerk = null)
            {
                _messages = messages;
                _netzwerk = netzwerk;
            }

            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(_messages);
                if (_netzwerk != null)
                    typeRegistrar.AddSingleton(_netzwerk);
            }
        }

        [Test]
        public void Abrechnung_DeletingTheBillingsOrder_KeepsAnInvoicedOrder_AndDeletesOneWithoutInvoice()
        {
            // The billing service as the start registers it; the messages the page shows are recorded.
            WawiKernStartup.Run(0, false);
            var meldungen = Substitute.For<IMessageWindowService>();
            DiContainer.Instance.LoadModules(new[] { new MeldungenModule(meldungen) });
            // Switched by the test between its two clicks; it decides whether the order comes back
            // with invoice 5 or without one.
            bool rechnung = true;
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT tAbrechnung.kBestellung, tBestellung.cBestellNr") ? Bestellung(rechnung)
                : sql.StartsWith("SELECT tAbrechnung.kAbrechnung") ? FakeConnection.Row("kAbrechnung", 31, "cAbrechnungsNummer", "AB-31", "nAktiveAbrechnung", 0, "kBestellung", 77,
                    "dAuftragErstellt", new DateTime(2026, 12, 1), "kFulfillmentLieferant", 4, "kKunde", 8)
                : null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                using (var form = new Form { Width = 1400, Height = 900 })
                {
                    var seite = new FormBase { Dock = DockStyle.Fill, AutoSize = true, Name = "CylatroFulfillmentAbrechnung" };
                    form.Controls.Add(seite);
                    new AbrechnungController(seite);
                    form.Show();
                    var listen = form.Controls.Find("_dataListView", true).OfType<DataListView>().ToList();
                    Warten(() => listen.Any(l => l.Objects.OfType<AbrechnungItem>().Any()));
                    var abrechnungsliste = listen.Single(l => l.Objects.OfType<AbrechnungItem>().Any());
                    abrechnungsliste.SelectedItem = abrechnungsliste.Objects.OfType<AbrechnungItem>().Single();
                    var loeschen = (Button)form.Controls.Find("btnbtnDeleteAuftrag", true).Single(c => c is Button);
                    Warten(() => loeschen.Enabled);

                    loeschen.PerformClick();
                    // With an invoice, no order positions are deleted and one error message
                    // starting with the resource text is shown.
                    Assert.That(fake.Sent("DELETE FROM Verkauf.tAuftragPosition"), Is.Empty, "an invoiced order stays");
                    meldungen.Received(1).ShowMessage(Arg.Is<string>(t => t.StartsWith(Resources.AbrechnungController_DeleteAuftrag_ErrorMessageText)), Arg.Any<string>(),
                        Arg.Any<MessageBoxButton>(), Arg.Is(MessageBoxIcon.Error), Arg.Any<bool>());

                    // The page loads the list again after each try: the billing is chosen again.
                    rechnung = false;
                    // The wait lasts until the reloaded list has the billing again, so it can be
                    // selected once more.
                    Warten(() => abrechnungsliste.Objects.OfType<AbrechnungItem>().Any());
                    abrechnungsliste.SelectedItem = abrechnungsliste.Objects.OfType<AbrechnungItem>().Single();
                    Warten(() => loeschen.Enabled);
                    loeschen.PerformClick();
                    // Without an invoice, the positions of order 77 are deleted and the billing's
                    // kBestellung is cleared.
                    Assert.That(fake.Sent("DELETE FROM Verkauf.tAuftragPosition").Single()["@kBestellung"], Is.EqualTo(77));
                    Assert.That(fake.Sent("UPDATE FulfillmentNetwork.tAbrechnung SET kBestellung = NULL").Single()["@kAbrechnung"], Is.EqualTo(31), "the billing is open again");
                    // Success is reported once, as an info message that hides by timeout.
                    meldungen.Received(1).ShowMessage(Arg.Is(Resources.AbrechnungController_DeleteAuftrag_SuccessMessageText), Arg.Any<string>(), Arg.Any<MessageBoxButton>(),
                        Arg.Is(MessageBoxIcon.Info), Arg.Any<CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult>(), Arg.Is(MessageBoxAutoHideMode.ByTimeout),
                        Arg.Any<CYLATRO.Data.Contracts.Keys.MessageBoxAutoHideKey>(), Arg.Any<bool>());
                }
            }
            finally
            {
                // The real message window service is registered again for the tests that follow.
                DiContainer.Instance.LoadModules(new[] { new MeldungenModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }
        }

        [Test]
        public void Logbuch_ManualSync_RunsTheWorkerUnderTheNetworksSession_AndOnlyWarnsWhileAnotherComponentHoldsIt()
        {
            WawiKernStartup.Run(0, false);
            var meldungen = Substitute.For<IMessageWindowService>();
            // The network service (029's, which needs the network's server) as the container hands it out.
            var netzwerk = Substitute.For<CYLATRO.Wawi.Contracts.FulfillmentNetwork.IFulfillmentNetwork>();
            // The worker returns a completed task, so a sync finishes at once.
            netzwerk.WorkerCall().Returns(System.Threading.Tasks.Task.CompletedTask);
            DiContainer.Instance.LoadModules(new[] { new MeldungenModule(meldungen, netzwerk) });
            bool frei = false;
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 0)
                : sql.Contains("MERGE dbo.tUniqueSession") ? (frei ? FakeConnection.Row("kSession", 9) : null)
                : null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                using (var form = new Form { Width = 1200, Height = 800 })
                {
                    var seite = new FormBase { Dock = DockStyle.Fill, AutoSize = true, Name = "CylatroFulfillmentLogbuch" };
                    form.Controls.Add(seite);
                    new LogbuchController(seite);
                    form.Show();
                    var abgleich = (Button)form.Controls.Find("btnStartSync", true).Single(c => c is Button);

                    // Another workstation holds the network's session: a warning, and no session of this one to give back.
                    abgleich.PerformClick();
                    Warten(() => meldungen.ReceivedCalls().Any());
                    meldungen.Received(1).ShowMessage(Arg.Is(Resources.LogbuchController_StartSyncActionOnRunError_KeinAbgleichDaAndereKomponenteAktiv), Arg.Any<string>(),
                        Arg.Any<MessageBoxButton>(), Arg.Is(MessageBoxIcon.Warning), Arg.Any<bool>());
                    // The session statements are found with Contains through Gesendet; the first
                    // try asks for the context TorveToAbgleich.
                    Assert.That(Gesendet(fake, "MERGE dbo.tUniqueSession").Single()["@cContext"], Is.EqualTo("TorveToAbgleich"));
                    // No session was obtained, so none is given back.
                    Assert.That(Gesendet(fake, "DELETE FROM dbo.tUniqueSession"), Is.Empty);
                    netzwerk.DidNotReceive().WorkerCall();

                    // Free: the worker runs under the session, which is given back afterwards.
                    frei = true;
                    // The button is waited for until it is enabled again after the first try.
                    Warten(() => abgleich.Enabled);
                    abgleich.PerformClick();
                    Warten(() => Gesendet(fake, "DELETE FROM dbo.tUniqueSession").Any());
                    Assert.That(Gesendet(fake, "DELETE FROM dbo.tUniqueSession").Single()["@cContext"], Is.EqualTo("TorveToAbgleich"));
                    netzwerk.Received(1).WorkerCall();
                    // The warning is still counted once, so the successful second click showed
                    // none.
                    Assert.That(meldungen.ReceivedCalls().Count(c => c.GetMethodInfo().Name == "ShowMessage" && Equals(c.GetArguments()[0], Resources.LogbuchController_StartSyncActionOnRunError_KeinAbgleichDaAndereKomponenteAktiv)), Is.EqualTo(1));
                }
            }
            finally
            {
                // The program's own message windows and network service again for the tests after this one.
                DiContainer.Instance.LoadModules(new ModuleBase[] { new MeldungenModule(new CYLATRO.Wawi.Windows.MessageWindowService()), new CYLATRO.Wawi.FulfillmentNetworkModule.FulfillmentNetworkModule() });
            }
        }

        /// <summary>
        /// The billing page's "Lagerkosten berechnen" on billing 31 of merchant 4 (1 to 30 November): the merchant has rules, so
        /// nothing is asked; its stock on the bins is charged by the rule that holds for each bin (bin 12's own price before the
        /// warehouse's rule, bin 13's area rule, which names no billing article, before it too; bin 14's area and type rule before
        /// its type's rule, which bin 15 takes), each day of the period or once a bin.
        /// </summary>
        [Test]
        public void Abrechnung_Lagerkosten_ChargeTheMerchantsStockOnEachBinByTheRuleThatHoldsForIt()
        {
            WawiKernStartup.Run(0, false);
            var meldungen = Substitute.For<IMessageWindowService>();
            DiContainer.Instance.LoadModules(new[] { new MeldungenModule(meldungen) });
            // Warehouse 1: per bin and day with article 90 at 0.50; bin 12 per piece and day with article 91 at 0.01; area 7 per bin, no article;
            // bin type 5 per cubic metre and day with article 92 at 2.00; area 8 with bin type 5 per bin with article 93 at 3.00.
            var regeln = Tabelle(new[] { "kAbrechnungLagerplatz", "kLieferant", "kWarenLager", "kWMSLagerBereich", "kWarenLagerPlatzTyp", "kWarenLagerPlatz", "nLagerkostenBerechnung", "kArtikel", "nModus", "cArtNr", "fVKNetto" },
                new object[] { 1, 4, 1, 0, 0, 0, 3, 90, 0, "LAGER-PL", 0.50m }, new object[] { 2, 4, 1, 0, 0, 12, 1, 91, 1, "LAGER-ST", 0.01m }, new object[] { 3, 4, 1, 7, 0, 0, 4, 0, 2, DBNull.Value, DBNull.Value },
                new object[] { 4, 4, 1, 0, 5, 0, 2, 92, 3, "LAGER-M3", 2.00m }, new object[] { 5, 4, 1, 8, 5, 0, 4, 93, 4, "LAGER-BT", 3.00m });
            // The merchant's stock: two articles on bin A-01, article 5 on B-02, article 6 on C-03 in area 7, article 7 on D-04 (type 5 in
            // area 8), article 8 on E-05 (type 5, a quarter cubic metre).
            var bestand = Tabelle(new[] { "kWarenLagerPlatz", "cPlatz", "kWarenLager", "kWarenLagerPlatzTyp", "kWMSLagerBereich", "fKubikmeter", "kArtikel", "fAnzahl" },
                new object[] { 11, "A-01", 1, 0, 0, 0.5m, 5, 10m }, new object[] { 11, "A-01", 1, 0, 0, 0.5m, 6, 2m }, new object[] { 12, "B-02", 1, 0, 0, 0.2m, 5, 4m },
                new object[] { 13, "C-03", 1, 0, 7, 0.1m, 6, 1m }, new object[] { 14, "D-04", 1, 5, 8, 0.4m, 7, 3m }, new object[] { 15, "E-05", 1, 5, 0, 0.25m, 8, 1m });
            // Rules and stock are answered only for merchant 4; each inserted position answers key
            // 300 + its article, so article 90 gives 390.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT tAbrechnung.kAbrechnung") ? FakeConnection.Row("kAbrechnung", 31, "cAbrechnungsNummer", "AB-31", "nAktiveAbrechnung", 0, "kFulfillmentLieferant", 4, "kKunde", 8)
                : sql.StartsWith("SELECT kFulfillmentLieferant, dAbrechnungVon, dAbrechnungBis") ? FakeConnection.Row("kFulfillmentLieferant", 4, "dAbrechnungVon", new DateTime(2026, 11, 1),
                    "dAbrechnungBis", new DateTime(2026, 11, 30, 23, 59, 0))
                : sql.StartsWith("SELECT r.kAbrechnungLagerplatz") && Equals(parameters["@kLieferant"], 4) ? regeln
                : sql.StartsWith("SELECT tWarenLagerPlatzArtikel.kWarenLagerPlatz") && Equals(parameters["@kLieferant"], 4) ? bestand
                : sql.StartsWith("SELECT cName FROM dbo.tArtikelBeschreibung") ? FakeConnection.Row("cName", "Lagerung " + parameters["@kArtikel"])
                : sql.StartsWith("INSERT INTO FulfillmentNetwork.tAbrechnungPos") ? FakeConnection.Row("k", 300 + (int)parameters["@kArtikel"])
                : null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                using (var form = new Form { Width = 1400, Height = 900 })
                {
                    var seite = new FormBase { Dock = DockStyle.Fill, AutoSize = true, Name = "CylatroFulfillmentAbrechnung" };
                    form.Controls.Add(seite);
                    new AbrechnungController(seite);
                    form.Show();
                    var listen = form.Controls.Find("_dataListView", true).OfType<DataListView>().ToList();
                    Warten(() => listen.Any(l => l.Objects.OfType<AbrechnungItem>().Any()));
                    var abrechnungsliste = listen.Single(l => l.Objects.OfType<AbrechnungItem>().Any());
                    abrechnungsliste.SelectedItem = abrechnungsliste.Objects.OfType<AbrechnungItem>().Single();
                    var berechnen = (Button)form.Controls.Find("btnbtnLagerkostenberechnung", true).Single(c => c is Button);
                    Warten(() => berechnen.Enabled);

                    berechnen.PerformClick();
                }
            }
            finally
            {
                DiContainer.Instance.LoadModules(new[] { new MeldungenModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }

            Assert.That(meldungen.ReceivedCalls(), Is.Empty, "the merchant has rules: nothing is asked");
            // Exactly one DELETE of the itemised entries, for billing 31.
            Assert.That(fake.Sent("DELETE FROM FulfillmentNetwork.tAbrechnungEinzelnachweis").Single()["@kAbrechnung"], Is.EqualTo(31), "the storage costs charged before go");
            // A-01 is billed per bin for 30 days (30 × 0.50); B-02 as 4 pieces × 30 days = 120;
            // D-04 once by the area and type rule; E-05 as 0.25 m³ × 30 = 7.5. C-03 adds nothing.
            Assert.That(fake.Sent("INSERT INTO FulfillmentNetwork.tAbrechnungPos").Select(p => new[] { p["@kAbrechnung"], p["@kAbrechnungLagerplatz"], p["@kArtikel"], p["@cArtNr"], p["@cName"], p["@fAnzahl"], p["@fVkNetto"] }),
                Is.EqualTo(new[]
                {
                    new object[] { 31, 1, 90, "LAGER-PL", "Lagerung 90", 30m, 0.50m },
                    new object[] { 31, 2, 91, "LAGER-ST", "Lagerung 91", 120m, 0.01m },
                    new object[] { 31, 5, 93, "LAGER-BT", "Lagerung 93", 1m, 3.00m },
                    new object[] { 31, 4, 92, "LAGER-M3", "Lagerung 92", 7.5m, 2.00m }
                }), "bin A-01 for 30 days, bin B-02's 4 pieces for 30 days; C-03's rule bills nothing; D-04 once; E-05's 0.25 m³ for 30 days");
            // Each article on a bin becomes one entry under its bin's position, in bin order: two
            // under 390 for A-01, then 391, 393 and 392.
            Assert.That(fake.Sent("INSERT INTO FulfillmentNetwork.tAbrechnungEinzelnachweis").Select(p => new[] { p["@kAbrechnungPos"], p["@cName"], p["@nObjekt"], p["@kObjektPk"], p["@fAnzahl"] }),
                Is.EqualTo(new[]
                {
                    new object[] { 390, "A-01", 1, 5, 10m },
                    new object[] { 390, "A-01", 1, 6, 2m },
                    new object[] { 391, "B-02", 1, 5, 4m },
                    new object[] { 393, "D-04", 1, 7, 3m },
                    new object[] { 392, "E-05", 1, 8, 1m }
                }));
        }

        /// <summary>
        /// Before storage costs are charged or a billing completed (the billing UI service from the start's container), a merchant
        /// without a rule that names a billing article is asked about; "No" stops it.
        /// </summary>
        [Test]
        public void CheckStorageRules_AMerchantWithoutARuleThatBillsAnArticle_IsAskedAbout_AndNoStopsIt()
        {
            WawiKernStartup.Run(0, false);
            var meldungen = Substitute.For<IMessageWindowService>();
            // Any question answers No, so the check must return false as soon as it asks.
            meldungen.ShowMessage(default(string), default(string), default(MessageBoxButton), default(MessageBoxIcon), default(bool))
                .ReturnsForAnyArgs(CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.No);
            DiContainer.Instance.LoadModules(new[] { new MeldungenModule(meldungen) });
            // Merchant 4's rule bills article 90; merchant 5's rule names none.
            var fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT r.kAbrechnungLagerplatz")
                ? Tabelle(new[] { "kAbrechnungLagerplatz", "kLieferant", "kWarenLager", "kWMSLagerBereich", "kWarenLagerPlatzTyp", "kWarenLagerPlatz", "nLagerkostenBerechnung", "kArtikel", "nModus", "cArtNr", "fVKNetto" },
                    new object[] { 1, parameters["@kLieferant"], 1, 0, 0, 0, 3, Equals(parameters["@kLieferant"], 4) ? 90 : 0, 0, DBNull.Value, DBNull.Value })
                : null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                var ui = FulfillmentCoreConnector.GetBillingUiService();

                // Merchant 4 alone has a rule naming an article, so the check passes without
                // asking anything.
                Assert.That(ui.CheckStorageRules(new[] { new CYLATRO.Data.Contracts.Keys.LieferantKey(4) }), Is.True);
                meldungen.DidNotReceiveWithAnyArgs().ShowMessage(default(string), default(string), default(MessageBoxButton), default(MessageBoxIcon), default(bool));
                // Merchant 5 is asked about, and the No answer makes the check fail.
                Assert.That(ui.CheckStorageRules(new[] { new CYLATRO.Data.Contracts.Keys.LieferantKey(4), new CYLATRO.Data.Contracts.Keys.LieferantKey(5) }), Is.False);
                // The question lists only merchant 5 and is shown as a Yes/No question titled
                // Lagerkosten.
                meldungen.Received(1).ShowMessage(Arg.Is<string>(text => text.StartsWith("Für die Lieferanten 5 ")), "Lagerkosten", MessageBoxButton.YesNo, MessageBoxIcon.Question, Arg.Any<bool>());
            }
            finally
            {
                DiContainer.Instance.LoadModules(new[] { new MeldungenModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
            }
        }

        /// <summary>The stock overview page (LagerUbersichtController) on its page: a merchant's months as its billings charged them, narrowed by merchant and year.</summary>
        [Test]
        public void LagerUebersicht_ListsEachMerchantsMonthAsItsBillingsChargedIt_AndNarrowsThemByMerchantAndYear()
        {
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT DISTINCT tAbrechnung.kFulfillmentLieferant") ? FakeConnection.Row("kFulfillmentLieferant", 4, "cFirma", "Händler Süd")
                : sql.StartsWith("SELECT DISTINCT YEAR(dAbrechnungBis)") ? FakeConnection.Row("nJahr", 2026)
                : sql.StartsWith("SELECT tAbrechnung.kFulfillmentLieferant, YEAR(tAbrechnung.dAbrechnungBis)") ? FakeConnection.Row("kFulfillmentLieferant", 4, "nJahr", 2026, "nMonat", 11,
                    "dDatum", new DateTime(2026, 11, 30), "fBestand", 17m, "fPlaetze", 3m, "fKosten", 16.20m)
                : null);
            prireTec.DB.Verbindung = () => fake;

            using (var form = new Form { Width = 1200, Height = 800 })
            {
                var seite = new FormBase { Dock = DockStyle.Fill, AutoSize = true, Name = "CylatroFulfillmentLager" };
                form.Controls.Add(seite);
                var controller = new LagerUbersichtController(seite);
                form.Show();
                var liste = form.Controls.Find("_dataListView", true).OfType<DataListView>().Single();
                Warten(() => liste.Objects.Any());

                var monat = liste.Objects.OfType<melveFen.Forms.TorveTo.Models.Lager.LagerUebersichtItem>().Single();
                // The answered row's merchant, year, month, stock, occupied places and costs,
                // shown unchanged.
                Assert.That(new object[] { monat.kLieferant, monat.Jahr, monat.Monat, monat.Bestand, monat.BelegterPlatz, monat.Kosten }, Is.EqualTo(new object[] { 4, 2026, 11, 17m, 3m, 16.20m }));
                Assert.That(controller.Datasource.Filter.FulfillmentLieferanten.Select(h => h.Name), Is.EqualTo(new[] { "Alle", "Händler Süd" }));
                // The first load sends no parameters, so no merchant or year narrows it.
                Assert.That(fake.Sent("SELECT tAbrechnung.kFulfillmentLieferant, YEAR").Last().Count, Is.EqualTo(0), "all merchants and years at first");

                // Entry 1 is the merchant after "Alle"; setting the binding properties triggers a
                // new load.
                controller.Datasource.Filter.FulfillmentLieferantenForBinding = controller.Datasource.Filter.FulfillmentLieferanten[1];
                controller.Datasource.Filter.AlleJahreForBinding = controller.Datasource.Filter.Jahre[1];
                // The wait lasts until the last overview query carries both parameters.
                Warten(() => fake.Sent("SELECT tAbrechnung.kFulfillmentLieferant, YEAR").Last().Count == 2);
                var letzte = fake.Sent("SELECT tAbrechnung.kFulfillmentLieferant, YEAR").Last();
                Assert.That(new[] { letzte["@kLieferant"], letzte["@nJahr"] }, Is.EqualTo(new object[] { 4, 2026 }));
            }
        }

        /// <summary>A table of the columns (any type) with the rows.</summary>
        private static DataTable Tabelle(string[] spalten, params object[][] zeilen)
        {
            var table = new DataTable();
            foreach (string spalte in spalten)
                table.Columns.Add(spalte, typeof(object));
            foreach (object[] zeile in zeilen)
                table.Rows.Add(zeile);
            return table;
        }

        /// <summary>The parameters of the statements that hold the text (the session's statements begin with a line break).</summary>
        private static System.Collections.Generic.List<System.Collections.Generic.IDictionary<string, object>> Gesendet(FakeConnection fake, string text)
        {
            // Contains is used instead of a prefix match, since the session statements do not
            // start with their keyword.
            return fake.Statements.Where(s => s.Key.Contains(text)).Select(s => s.Value).ToList();
        }

        /// <summary>The billing's order AU-77 (77), invoiced (invoice 5) or not.</summary>
        private static DataTable Bestellung(bool rechnung)
        {
            var table = new DataTable();
            table.Columns.Add("kBestellung", typeof(int));
            table.Columns.Add("cBestellNr", typeof(string));
            table.Columns.Add("kRechnung", typeof(int));
            // The order's kRechnung is 5 when invoiced, otherwise DBNull.
            table.Rows.Add(77, "AU-77", rechnung ? (object)5 : DBNull.Value);
            return table;
        }

        private static void Warten(Func<bool> bedingung)
        {
            var ende = DateTime.Now.AddSeconds(15);
            // The condition is polled for at most 15 seconds; on timeout the method just returns,
            // and the assertion after it reports what is missing.
            while (!bedingung() && DateTime.Now < ende)
            {
                // Pumping messages lets the page's background loads deliver their results to the
                // controls.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
