/*
 * Exercises the sales lists' actions and the sales core's services, which are resolved from the
 * container that WawiKernStartup.Run fills. Two fake databases serve them. Datenbank answers the
 * rights, missing-stock and warehouse queries and clears Rechte.Instance. Rechnungsdatenbank
 * answers the order, invoice-number and collective-invoice queries. Tests that open the
 * purchase-list dialog drive it through Application.Idle and unhook in finally. TearDown restores
 * the default connection factory and clears the rights again. The cancellation test swaps the
 * typed connection factory and the connection manager's parameters instead, and restores both
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Beschaffung;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Forms.Verkaufsverwaltung.Service;
using melveFen.WawiKern;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The sales lists' actions (Forms/Verkaufsverwaltung/Service): the orders' and offers' missing stock goes onto the
    /// purchase list through its dialog, for those who hold the right; undoing orders' cancellation through the core's container.
    /// </summary>
    [TestFixture]
    public class VerkaufAktionenTests
    {
        /// <summary>
        /// Replaced by each Datenbank or Rechnungsdatenbank call; assertions read the statements it
        /// recorded through Sent, Inserted and Statements.
        /// </summary>
        private FakeConnection _fake;
        /// <summary>
        /// A substitute message facade that records which rights error, if any, the list actions
        /// report.
        /// </summary>
        private IDialogMessageFacade _meldungen;
        /// <summary>
        /// Built afresh in SetUp around the substitute facade and a substitute logger.
        /// </summary>
        private EinkaufslisteActionService _einkaufsliste;

        /// <summary>
        /// With no rights passed, the rights query returns an empty table, so the user holds none.
        /// </summary>
        private void Datenbank(params BenutzerRecht[] rechte)
        {
            _fake = new FakeConnection((sql, parameters) =>
            {
                // One kRecht row for each granted right, cast from the BenutzerRecht value.
                if (sql.StartsWith("SELECT kRecht FROM dbo.tRechte"))
                {
                    var tabelle = new DataTable();
                    tabelle.Columns.Add("kRecht", typeof(int));
                    foreach (var recht in rechte)
                        tabelle.Rows.Add((int)recht);
                    return tabelle;
                }
                // A single missing-stock row, article 5 of order AU-4 with 2 missing, whatever
                // order keys are asked for.
                if (sql.StartsWith("SELECT tArtikel.*, tAuftrag.cAuftragsNr AS cBestellNr"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cHAN", "H5", "cTeilbar", "N", "nIstVater", 0, "kStueckliste", 0, "cLagerVariation", "N",
                        "cBestellNr", "AU-4", "nAnzahl", 3.0, "nAuftragstyp", 1, "fFehlbestand", 2.0, "fAnzahl", 0.0);
                // One active warehouse, 3.
                if (sql.StartsWith("SELECT * FROM dbo.tWarenlager WHERE nAktiv = 1"))
                    return FakeConnection.Row("kWarenLager", 3, "cName", "Lager1");
                return null;
            });
            DB.Verbindung = () => _fake;
            // Clears the rights singleton so rights from an earlier call or test do not carry
            // over.
            Rechte.Instance.ClearRechte();
        }

        [SetUp]
        public void SetUp()
        {
            _meldungen = Substitute.For<IDialogMessageFacade>();
            _einkaufsliste = new EinkaufslisteActionService(Substitute.For<ILoggingFacade>(), _meldungen);
        }

        [TearDown]
        public void TearDown()
        {
            // Restores the default factory and clears rights so later fixtures start without this
            // fixture's grants.
            DB.Verbindung = DB.ConnectionFactory;
            Rechte.Instance.ClearRechte();
        }

        [Test]
        public void FehlbestandSetzenAuftrag_PutsTheOrdersMissingStockIntoThePurchaseListDialog()
        {
            Datenbank(BenutzerRecht.EinkaufslisteHinzufuegen);
            // -1 shows that the dialog was never seen; the final assertion would then fail.
            int nZeilen = -1;
            EventHandler idle = (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<ArtikelEinkaufslisteAddMultiArtikel>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // The list view's data objects are the lines the dialog received from the
                // missing-stock query.
                nZeilen = ((talteNor.cylatroListViewEx.cylatroListViewEx)dialog.Controls.Find("lvArtikelEinkaufsListe", true).Single()).DataObjectList.Count;
                // Closing the modal dialog lets FehlbestandSetzenAuftrag return.
                dialog.Close();
            };
            Application.Idle += idle;
            try
            {
                // Returns true when the user holds the right and the dialog was shown.
                Assert.That(_einkaufsliste.FehlbestandSetzenAuftrag(new[] { 4, 9 }), Is.True);
            }
            finally
            {
                Application.Idle -= idle;
            }

            Assert.That(nZeilen, Is.EqualTo(1));
            // Exactly one missing-stock query was sent for both orders together.
            var abfrage = _fake.Sent("SELECT tArtikel.*, tAuftrag.cAuftragsNr AS cBestellNr").Single();
            // Both order keys 4 and 9 are among that query's parameter values.
            Assert.That(abfrage.Values, Is.SupersetOf(new object[] { 4, 9 }));
            // Holding the right, no rights error of any kind is reported.
            _meldungen.DidNotReceiveWithAnyArgs().ShowRightsError(default);
        }

        [Test]
        public void FehlbestandSetzen_WithoutItsRight_ReportsTheRightOfOrdersOrOffers_AnEmptyWarehouseSelectionAsksNothing()
        {
            Datenbank(BenutzerRecht.EinkaufslisteHinzufuegen);
            // Offers need their own right, AngeboteEinkaufslisteHinzufuegen. Holding only the
            // orders' right gives false and reports the offers' right.
            Assert.That(_einkaufsliste.FehlbestandSetzenAngebot(new[] { 4 }), Is.False);
            _meldungen.Received(1).ShowRightsError(BenutzerRecht.AngeboteEinkaufslisteHinzufuegen);

            // No rights at all. The new fake also means Sent below sees only statements from here
            // on.
            Datenbank();
            // Even an empty selection is refused first for the missing right.
            Assert.That(_einkaufsliste.FehlbestandSetzenAuftrag(Enumerable.Empty<int>()), Is.False);
            _meldungen.Received(1).ShowRightsError(BenutzerRecht.EinkaufslisteHinzufuegen);
            // The warehouse variant with an empty selection returns false, but the count of that
            // rights error stays at one, so it reports nothing more.
            Assert.That(_einkaufsliste.FehlBestandWarenLagerSetzen(Enumerable.Empty<int>()), Is.False);
            _meldungen.Received(1).ShowRightsError(BenutzerRecht.EinkaufslisteHinzufuegen);
            // None of the refused calls reached the missing-stock query.
            Assert.That(_fake.Sent("SELECT tArtikel.*"), Is.Empty);
        }

        [Test]
        public void StornierenRueckgaengig_TakesBackEachOrdersCancellationAsTheUser_AndGathersTheRefusedOnes()
        {
            // The substitute connection records each call as the text after the first semicolon
            // plus the order, user and force values, and throws for order 2.
            var connection = Substitute.For<IDatabaseConnection>();
            var gesendet = new List<string>();
            connection.ExecuteScalar<int?>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
            {
                object parameter = call.ArgAt<object>(1);
                // The parameters arrive as an anonymous object, so their values are read by
                // property name through reflection.
                Func<string, object> wert = name => parameter.GetType().GetProperty(name).GetValue(parameter);
                gesendet.Add(call.ArgAt<string>(0).Split(';')[1].Trim() + " " + wert("kAuftrag") + " " + wert("kBenutzer") + " " + wert("force"));
                if ((int?)wert("kAuftrag") == 2)
                    throw new InvalidOperationException("Auftrag 2 ist nicht storniert.");
                return 0;
            });
            // Snapshots the login state before Setup changes it; restored in finally.
            var stand = new Verbindungsstand();
            // Gives the connection manager parameters; every typed connection then comes from the
            // substitute through the factory set below.
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            var factory = DB.DatabaseConnectionFactory;
            DB.DatabaseConnectionFactory = _ => connection;
            try
            {
                // Builds the container that the service is resolved from.
                WawiKernStartup.Run(0, false);
                var result = DiContainer.Instance.GetInstance<IVerkaufAuftragActionService>()
                    .StornierenRueckgaengig(new[] { new VerkaufAuftragKey(1), new VerkaufAuftragKey(2), new VerkaufAuftragKey(3) });

                int benutzer = BenutzerManager.Current.kAngemeldeterBenutzer;
                // All three orders are sent in order 1, 2, 3, each as the logged-in user with
                // force false. The failure of order 2 does not stop order 3.
                Assert.That(gesendet, Is.EqualTo(new[] { 1, 2, 3 }.Select(k =>
                    $"EXEC Verkauf.spAuftragStornoEntfernen @kAuftrag, @kBenutzer, @force, @nNegativ OUTPUT {k} {benutzer} False")));
                Assert.That(result.KeineErrors, Is.False);
                // The exception message of order 2 becomes the result's error message.
                Assert.That(result.GetErrorMessage(), Is.EqualTo("Auftrag 2 ist nicht storniert."));
            }
            finally
            {
                // Puts back the factory taken before the swap, then the login state.
                DB.DatabaseConnectionFactory = factory;
                stand.Zuruecksetzen();
            }
        }

        [Test]
        public void Zurueckhalten_GivesTheChosenOrdersTheHoldReason_OnceEach()
        {
            Datenbank();
            WawiKernStartup.Run(0, false);

            // Order 4 is passed twice.
            DiContainer.Instance.GetInstance<IVerkaufAuftragActionService>()
                .Zurueckhalten(new[] { new VerkaufAuftragKey(4), new VerkaufAuftragKey(9), new VerkaufAuftragKey(4) }, new RueckhaltegrundKey(3));

            // The update names two placeholders, so the duplicate 4 is sent once.
            var update = _fake.Sent("UPDATE Verkauf.tAuftrag SET kRueckhaltegrund = @kRueckhaltegrund WHERE kAuftrag IN (@k0, @k1)").Single();
            // EquivalentTo compares the whole parameter set, so no extra parameter may be sent.
            Assert.That(update, Is.EquivalentTo(new Dictionary<string, object> { ["@k0"] = 4, ["@k1"] = 9, ["@kRueckhaltegrund"] = 3 }));
        }

        [Test]
        public void SetPrioritaet_GivesTheOrdersOfTheKindTheDeliveryPriority()
        {
            Datenbank();
            WawiKernStartup.Run(0, false);

            DiContainer.Instance.GetInstance<IVerkaufAuftragActionService>()
                .SetPrioritaet(new[] { new VerkaufAuftragKey(7) }, CYLATRO.Data.Contracts.TransferObjects.Verkauf.Auftragstyp.Auftrag, 2);

            // Auftragstyp.Auftrag is sent as nType 1, and the orders are limited to that kind.
            var update = _fake.Sent("UPDATE Verkauf.tAuftrag SET nLieferPrioritaet = @nLieferPrioritaet WHERE nType = @nType AND kAuftrag IN (@k0)").Single();
            Assert.That(update, Is.EquivalentTo(new Dictionary<string, object> { ["@k0"] = 7, ["@nLieferPrioritaet"] = 2, ["@nType"] = 1 }));
        }

        /// <summary>The invoice record's side of the database: the orders' rows (9 has invoice 30), the invoice table and its number.</summary>
        private void Rechnungsdatenbank()
        {
            _fake = new FakeConnection((sql, parameters) =>
            {
                // Every order is numbered AU- plus its key. Only order 9 already has invoice 30;
                // the others have 0.
                if (sql.StartsWith("SELECT * FROM tBestellung WHERE"))
                    return FakeConnection.Row("kBestellung", parameters["@pk0"], "cBestellNr", "AU-" + parameters["@pk0"], "tRechnung_kRechnung", Equals(parameters["@pk0"], 9) ? 30 : 0,
                        "tKunde_kKunde", 8, "kFirma", 2, "cModulID", "", "kInetBestellung", 0);
                // An empty invoice table that gives the record layer the columns it fills before
                // inserting.
                if (sql == "SELECT TOP 0 * FROM tRechnung")
                {
                    var tabelle = new DataTable();
                    foreach (string spalte in new[] { "kRechnung", "tBestellung_kBestellung", "tKunde_kKunde", "tBenutzer_kBenutzer", "kFirma", "cRechnungsNr", "dErstellt", "nZahlungsziel", "cBezahlt", "cErloeskonto" })
                        tabelle.Columns.Add(spalte);
                    return tabelle;
                }
                // Draft invoice 40 and invoice 41 (RE-7) of company 2, which has invoice numbers; draft 42 of company 5, which has none.
                if (sql.StartsWith("SELECT kFirma, cRechnungsnr FROM Rechnung.tRechnung"))
                    return Equals(parameters["@kRechnung"], 41) ? FakeConnection.Row("kFirma", 2, "cRechnungsnr", "RE-7")
                        : FakeConnection.Row("kFirma", Equals(parameters["@kRechnung"], 42) ? 5 : 2, "cRechnungsnr", "");
                // Only company 2's invoice counter answers, with RE-101. Company 5's counter
                // returns null.
                if (sql.StartsWith("UPDATE tLaufendeNummern SET nNummer = nNummer + 1") && Equals(parameters["@kFirma"], 2) && Equals(parameters["@cName"], "Rechnung"))
                    return FakeConnection.Row("cNummer", "RE-101");
                // The last invoice number, RE-100, is what a newly saved invoice is numbered with.
                if (sql.StartsWith("SELECT cRechnungsnummer_last"))
                    return FakeConnection.Row("cRechnungsnummer_last", "RE-100");
                // The invoice insert returns key 17.
                if (sql.StartsWith("INSERT INTO tRechnung ("))
                    return FakeConnection.Row("kRechnung", 17);
                // Invoice 17 bills orders 4 and 6.
                if (sql.StartsWith("SELECT kAuftrag FROM Verkauf.tAuftragRechnung"))
                {
                    var tabelle = new DataTable();
                    tabelle.Columns.Add("kAuftrag", typeof(int));
                    tabelle.Rows.Add(4);
                    tabelle.Rows.Add(6);
                    return tabelle;
                }
                return null;
            });
            DB.Verbindung = () => _fake;
        }

        [Test]
        public void RechnungService_MakesTheInvoiceOfTheOrdersThroughTheInvoiceRecord_AndLinksTheOtherOrdersOfACollectiveInvoice()
        {
            Rechnungsdatenbank();
            WawiKernStartup.Run(0, false);
            var service = DiContainer.Instance.GetInstance<IRechnungService>();

            // A collective invoice of orders 4 and 6.
            RechnungCreateResult erstellt = service.CreateRechnung(new CreateRechnungParameter(new[] { new VerkaufAuftragKey(4), new VerkaufAuftragKey(6) }, false));
            Assert.That(erstellt.HasError, Is.False);
            // Creating the model writes nothing; inserts and updates only come with Save.
            Assert.That(_fake.Statements.Any(s => s.Key.StartsWith("INSERT") || s.Key.Contains("UPDATE")), Is.False);
            RechnungSaveResult gespeichert = service.Save(erstellt.RechnungModel);

            Assert.That(gespeichert.HasError, Is.False);
            Assert.That(gespeichert.RechnungKey.kRechnung, Is.EqualTo(17));
            // The invoice row is stored against the first order, 4, and numbered RE-100 from the
            // last-number query.
            Assert.That(_fake.Inserted("tRechnung", "tBestellung_kBestellung"), Is.EqualTo(4));
            Assert.That(_fake.Inserted("tRechnung", "cRechnungsNr"), Is.EqualTo("RE-100"));
            // The first order's link is written once as literal SQL; whitespace is collapsed
            // before comparing.
            Assert.That(_fake.Statements.Count(s => System.Text.RegularExpressions.Regex.Replace(s.Key, @"\s+", " ").Contains("SET tRechnung_kRechnung = 17 WHERE kBestellung = 4")), Is.EqualTo(1));
            // The other order, 6, is linked to invoice 17 by the parameterised update.
            var verknuepft = _fake.Sent("UPDATE tBestellung SET tRechnung_kRechnung = @kRechnung WHERE kBestellung = @kBestellung").Single();
            Assert.That(verknuepft, Is.EquivalentTo(new Dictionary<string, object> { ["@kRechnung"] = 17, ["@kBestellung"] = 6 }));
        }

        [Test]
        public void SyncFacade_CreateInvoice_InvoicesTheOrder_AndThrowsWhyWhereItHasItsInvoice()
        {
            // As the SCX sync core has its order's invoice made through the facade the start registers.
            Rechnungsdatenbank();
            WawiKernStartup.Run(0, false);
            var facade = DiContainer.Instance.GetInstance<CYLATRO.Wawi.Sync.Core.Services.ISyncCoreService>();

            // Order 4 has no invoice, so one is inserted for it.
            facade.CreateInvoice(new VerkaufAuftragKey(4), null);

            Assert.That(_fake.Inserted("tRechnung", "tBestellung_kBestellung"), Is.EqualTo(4));
            // Order 9 already has invoice 30, so the facade throws, naming the order number AU-9.
            Assert.That(Assert.Throws<InvalidOperationException>(() => facade.CreateInvoice(new VerkaufAuftragKey(9), null)).Message, Is.EqualTo("Bestellung AU-9 hat bereits eine Rechnung."));
        }

        [Test]
        public void RechnungService_GivesTheOrdersThatTheInvoiceBills()
        {
            Rechnungsdatenbank();
            WawiKernStartup.Run(0, false);

            IList<VerkaufAuftragKey> auftraege = DiContainer.Instance.GetInstance<IRechnungService>().GetAuftragKeys(new RechnungKey(17));

            Assert.That(auftraege.Select(auftrag => auftrag.kAuftrag), Is.EqualTo(new[] { 4, 6 }));
            // The invoice key 17 is the query's parameter.
            Assert.That(_fake.Sent("SELECT kAuftrag FROM Verkauf.tAuftragRechnung").Single()["@kRechnung"], Is.EqualTo(17));
        }

        [Test]
        public void RechnungFestschreiben_GivesADraftTheNextNumberOfItsCompanysInvoices_AndLeavesAFinalisedOneAndOneWithoutNumbers()
        {
            Rechnungsdatenbank();
            WawiKernStartup.Run(0, false);

            // 40 is a draft of company 2, 41 already carries RE-7, and 42 is a draft of company 5,
            // which has no invoice numbers.
            var ergebnis = DiContainer.Instance.GetInstance<IRechnungService>().RechnungFestschreiben(new[] { new RechnungKey(40), new RechnungKey(41), new RechnungKey(42) });

            // Only draft 40 is finalised; the other two report errors and make the whole result
            // fail.
            Assert.That(ergebnis.Results.Select(r => r.HasError), Is.EqualTo(new[] { false, true, true }));
            Assert.That(ergebnis.HasError, Is.True);
            // Draft 40 takes company 2's next number, RE-101.
            Assert.That(ergebnis.Results[0].Nummer, Is.EqualTo("RE-101"));
            // The message names RE-7 for the invoice that is already finalised.
            Assert.That(ergebnis.GetResultMessage(), Does.Contain("RE-7"));
            var festgeschrieben = _fake.Sent("UPDATE Rechnung.tRechnung SET cRechnungsnr = @cRechnungsnr").Single();
            Assert.That(festgeschrieben, Is.EquivalentTo(new Dictionary<string, object> { ["@cRechnungsnr"] = "RE-101", ["@kRechnung"] = 40 }));
            // The counter is asked for companies 2 and 5. Company 5 gets no number, so only
            // invoice 40 is written.
            Assert.That(_fake.Sent("UPDATE tLaufendeNummern").Select(p => p["@kFirma"]), Is.EqualTo(new object[] { 2, 5 }));
        }

        [Test]
        public void RechnungService_AnOrderThatHasAnInvoice_IsNotInvoicedAgain_AndNothingIsMade()
        {
            Rechnungsdatenbank();
            WawiKernStartup.Run(0, false);

            RechnungCreateResult erstellt = DiContainer.Instance.GetInstance<IRechnungService>()
                .CreateRechnung(new CreateRechnungParameter(new[] { new VerkaufAuftragKey(4), new VerkaufAuftragKey(9) }, false));

            Assert.That(erstellt.HasError, Is.True);
            Assert.That(erstellt.RechnungModel, Is.Null);
            // One order already invoiced stops the whole creation without a model; the single
            // error names order 9 and its number AU-9.
            Assert.That(erstellt.Errors.Single().AuftragKey.kAuftrag, Is.EqualTo(9));
            Assert.That(erstellt.Errors.Single().Message, Does.Contain("AU-9"));
            // Nothing was inserted or updated.
            Assert.That(_fake.Statements.Any(s => s.Key.StartsWith("INSERT") || s.Key.Contains("UPDATE")), Is.False);
        }
    }
}
