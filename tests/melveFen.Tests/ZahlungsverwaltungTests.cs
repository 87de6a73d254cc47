/*
 * Tests the lists, tree form and transaction details of the payment matching window against
 * FakeConnections that answer each statement by its SQL prefix and record the SQL and parameters
 * sent. The list tests dock a control in a shown Form, hand it a data source and poll with Warten
 * until rows or queries appear. They then assert on the mapped rows and on the last queries.
 * Rights come from the tRechte answer, so Rechte.Instance is cleared before and after the tests
 * that read them. The details tests open modal dialogs, drive them from Application.Idle handlers
 * and remove those handlers in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Umsatzliste;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsliste;
using NSubstitute;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungsdetails;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Auftragsdetails;
using Microsoft.Extensions.DependencyInjection;
using melveFen.WawiKern;
using NUnit.Framework;
using privaNix;

namespace melveFen.Tests
{
    /// <summary>
    /// The lists of the payment matching window (Forms/Zahlungsabgleich/Zahlungsverwaltung).
    /// </summary>
    [TestFixture]
    public class ZahlungsverwaltungTests
    {
        [Test]
        public void Zahlungsliste_ShowsThePayments_AndItsFilterSearchesTheNumberTypedAndTheAmountRange()
        {
            // The COUNT query reports one row and the payment query returns one row with every
            // column the asserts expect; other statements get null.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT tZahlung.kZahlung") ? FakeConnection.Row("kZahlung", 7, "cZahlungsart", "PayPal", "cName", "Eva Muster", "fBetrag", 19.99m,
                    "dDatum", new DateTime(2026, 12, 1), "cAuftragsNr", "AU-6", "cRechnungsnr", "RE-8", "cTransaktionID", "TX-1", "cVorname", "Eva", "kBestellung", 6, "kRechnung", 8)
                : null);
            // Startup registration runs before the static connection is pointed at the
            // FakeConnection; finally restores ConnectionFactory.
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                using (var form = new Form())
                {
                    var control = new ZahlungslisteControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    var liste = new ZahlungslisteDataSource();
                    control.DataSource = liste;
                    // The list view fills only after the data source's query has been answered, so
                    // the test polls for the first item.
                    var listView = form.Controls.Find("lvZahlungen", true).OfType<ListView>().Single();
                    Warten(() => listView.Items.Count > 0);

                    // Each property comes from its column: kZahlung 7, cZahlungsart, fBetrag
                    // 19.99, cAuftragsNr, cRechnungsnr, cVorname, kBestellung 6 and kRechnung 8.
                    var zahlung = liste.GetData().Single();
                    Assert.That(new object[] { zahlung.ZahlungsId, zahlung.ZahlungsartName, zahlung.Betrag, zahlung.BestellNr, zahlung.RechnungsNr, zahlung.RechnungsVorname, zahlung.BestellungId, zahlung.RechnungId },
                        Is.EqualTo(new object[] { 7, "PayPal", 19.99m, "AU-6", "RE-8", "Eva", 6, 8 }));
                    // With no criterion set, the first query carries no WHERE clause.
                    Assert.That(fake.Statements.Last().Key, Does.Not.Contain("WHERE"));

                    // The user types an order number and presses Enter; then narrows the amounts.
                    var suche = form.Controls.Find("stbAuftragnummer", true).OfType<SearchTextBox>().Single();
                    // The text goes into the SearchTextBox's inner TextBox, and Suchen takes the
                    // place of the Enter key; the two filter properties set next also change the
                    // query.
                    suche.Controls.OfType<TextBox>().Single().Text = "AU-6";
                    suche.Suchen();
                    liste.Filter.BetragVon = 10m;
                    liste.Filter.EingangAusgang = prireTec.BusinessLayer.Zahlungsabgleich.ZahlungFilter.FilterEingangAusgang.Eingang;
                    // Matches only payment queries containing fBetrag >= 0, the condition that
                    // Eingang adds, so earlier queries with just the number are skipped.
                    Func<KeyValuePair<string, IDictionary<string, object>>, bool> gefiltert = s => s.Key.StartsWith("SELECT tZahlung.kZahlung") && s.Key.Contains("tZahlung.fBetrag >= 0");
                    // ToArray copies the recorded statements before they are searched, while
                    // further loads may still add to them.
                    Warten(() => fake.Statements.ToArray().Any(gefiltert));

                    // Last picks the query built after all three changes.
                    var abfrage = fake.Statements.ToArray().Last(gefiltert);
                    // The single @cNummer parameter is compared with both the order and the
                    // invoice number; only a lower bound is set, so no @fBetragBis is sent.
                    Assert.That(abfrage.Key, Does.Contain("(tAuftrag.cAuftragsNr LIKE @cNummer OR tRechnung.cRechnungsnr LIKE @cNummer)")
                        .And.Contain("tZahlung.fBetrag >= @fBetragVon").And.Contain("tZahlung.fBetrag >= 0").And.Not.Contain("@fBetragBis"));
                    // The typed number is wrapped in % for LIKE, turning AU-6 into %AU-6%, and the
                    // lower bound is sent as 10.
                    Assert.That(new[] { abfrage.Value["@cNummer"], abfrage.Value["@fBetragVon"] }, Is.EqualTo(new object[] { "%AU-6%", 10m }));

                    // "Clear filter" drops every criterion with one search.
                    form.Controls.Find("btnDeleteFilters", true).OfType<Button>().Single().PerformClick();
                    // Clearing all criteria leads to a query without WHERE and leaves the search
                    // box empty.
                    Warten(() => !fake.Statements.Last().Key.Contains("WHERE"));
                    Assert.That(suche.Text, Is.Empty);
                }
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void Umsatzliste_ShowsOnlyTheTransactionsTheUsersRightsAllow_AndFiltersByTheChosenAccountAndTheTreesAssignmentState()
        {
            // The user may see the payment runs (outgoing) but not the bank account's information (incoming).
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT kRecht FROM dbo.tRechte") ? FakeConnection.Row("kRecht", (int)CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.ZahllaufAnzeigen)
                : sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz") ? FakeConnection.Row("kZahlungsabgleichUmsatz", 4, "kZahlungsabgleichKonto", 3,
                    "cName", "Holz AG", "fBetrag", -50m, "cWaehrungISO", "EUR", "dBuchungsdatum", new DateTime(2026, 12, 1), "nSichtbar", 1, "cKontoName", "PayPal", "fSumme", -20m)
                : null);
            // The rights answer holds only ZahllaufAnzeigen, and the single transaction of account
            // 3 has an amount of -50, of which -20 is assigned.
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;
            // Clears the cached rights so they are read again from this connection's tRechte
            // answer; finally clears them again.
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            var konto = NSubstitute.Substitute.For<melveFen.Forms.Zahlungsabgleich.Interfaces.IZahlungsabgleichKonto>();
            konto.Id.Returns(3);
            konto.Anzeigename.Returns("PayPal");
            // The repository offers one account, id 3, for the account filter.
            var konten = NSubstitute.Substitute.For<melveFen.Forms.Zahlungsabgleich.IKontoRepository>();
            konten.GetKonten().Returns(new[] { konto });
            try
            {
                using (var form = new Form())
                {
                    var control = new UmsatzlisteControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    var liste = new UmsatzlisteDataSource(konten);
                    control.DataSource = liste;
                    var listView = form.Controls.Find("lvPayments", true).OfType<ListView>().Single();
                    Warten(() => listView.Items.Count > 0);

                    // fSumme -20 becomes SummeZahlungszuweisungen and cKontoName becomes the
                    // account name; the Id and name come from their columns.
                    var umsatz = liste.GetData().Single();
                    Assert.That(new object[] { umsatz.Id, umsatz.Entity.Name, umsatz.ZahlungsabgleichKontoName, umsatz.Entity.SummeZahlungszuweisungen },
                        Is.EqualTo(new object[] { 4, "Holz AG", "PayPal", -20m }));
                    // With only the payment-run right, the query keeps outgoing transactions
                    // (fBetrag < 0) and has no incoming condition.
                    Assert.That(fake.Statements.Last().Key, Does.Contain("tZahlungsabgleichUmsatz.fBetrag < 0").And.Not.Contain("fBetrag >= 0"));

                    var kontoAuswahl = form.Controls.Find("cbFilterKonto", true).OfType<ComboBox>().Single();
                    // The combo box lists the all-accounts entry first and then the repository's
                    // accounts, so index 1 is account 3.
                    Assert.That(kontoAuswahl.Items.Cast<prireTec.BusinessLayer.Zahlungsabgleich.FilterKonto>().Select(k => k.Name), Is.EqualTo(new[] { "Alle Konten", "PayPal" }));
                    kontoAuswahl.SelectedIndex = 1;
                    // Choosing the account queries again with @kKonto set to the account's Id, 3.
                    Warten(() => fake.Statements.Last().Key.Contains("@kKonto"));
                    Assert.That(fake.Statements.Last().Value["@kKonto"], Is.EqualTo(3));

                    // The window's tree node "partly assigned".
                    liste.Filter.Zuweisungsstatus = prireTec.BusinessLayer.Zahlungsabgleich.UmsatzFilter.FilterZuweisungsstatus.TeilweiseZugewiesen;
                    // The partly-assigned condition compares absolute values, so -20 of -50
                    // counts; the account condition stays, because the filters combine.
                    Warten(() => fake.Statements.Last().Key.Contains("ABS(Zuweisungen.fSumme) < ABS(tZahlungsabgleichUmsatz.fBetrag)"));
                    Assert.That(fake.Statements.Last().Key, Does.Contain("ABS(Zuweisungen.fSumme) < ABS(tZahlungsabgleichUmsatz.fBetrag)").And.Contain("@kKonto"));
                }
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            }
        }

        [Test]
        public void Umsatzliste_ARowChosenByAUserWithoutTheTransactionRights_ShowsNoAssignmentButtons_AndTheEmptyTextNamesTheMissingRights()
        {
            // The user may see the payment runs, but holds no right on the transactions.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT kRecht FROM dbo.tRechte") ? FakeConnection.Row("kRecht", (int)CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.ZahllaufAnzeigen)
                : sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz") ? FakeConnection.Row("kZahlungsabgleichUmsatz", 4, "kZahlungsabgleichKonto", 3,
                    "cName", "Holz AG", "fBetrag", -50m, "cWaehrungISO", "EUR", "dBuchungsdatum", new DateTime(2026, 12, 1), "nSichtbar", 1, "cKontoName", "PayPal", "fSumme", -20m)
                : null);
            // Same rights answer and row as the previous test, but the repository has no accounts.
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            var konten = NSubstitute.Substitute.For<melveFen.Forms.Zahlungsabgleich.IKontoRepository>();
            konten.GetKonten().Returns(new melveFen.Forms.Zahlungsabgleich.Interfaces.IZahlungsabgleichKonto[0]);
            try
            {
                using (var form = new Form())
                {
                    var control = new UmsatzlisteControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    control.DataSource = new UmsatzlisteDataSource(konten);
                    // The list chooses its first row, a visible one, once it is loaded.
                    Warten(() => control.SelectedItems.Count > 0);

                    // With no right on the transactions, the selected row shows neither assign nor
                    // edit button, and the empty-list text is the missing-rights resource.
                    Assert.That(new[] { "btnAssign", "btnEdit" }.Select(name => form.Controls.Find(name, true).Single().Visible), Is.EqualTo(new[] { false, false }));
                    Assert.That(form.Controls.Find("lvPayments", true).OfType<CYLATRO.Common.Forms.ListView.DataListView>().Single().EmptyListMessage,
                        Is.EqualTo(melveFen.Forms.Zahlungsabgleich.Resources.ZahlungResources.UmsatzlisteControl_ListView_Keine_Rechte));
                }
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            }
        }

        [Test]
        public void Zahlungsausgangsliste_ShowsTheOutgoingPaymentsWithTheirUsers_AndOnlyOneNotSentMayBeEdited_AndTheTreesStateAndTheAmountNarrowTheQuery()
        {
            // tBenutzer answers user 2, the row's kAnlagebenutzer; the row has no dBuchungsdatum
            // column.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM tBenutzer") ? FakeConnection.Row("kBenutzer", 2, "cName", "Anna")
                : sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 1)
                : sql.StartsWith("SELECT tZahlungsabgleichAusgang.kZahlungsabgleichAusgang") ? FakeConnection.Row("kZahlungsabgleichAusgang", 5, "kZahlungsabgleichKonto", 3,
                    "kZahlungAusgang", 9, "fBetrag", 25m, "cWaehrungISO", "EUR", "cName", "Holz AG", "kAnlagebenutzer", 2, "dAnlagedatum", new DateTime(2026, 12, 1), "cKontoName", "PayPal")
                : null);
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;
            // The responder has no tRechte branch, so after clearing, the user holds none of the
            // rights, and the send button stays hidden.
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            var konten = NSubstitute.Substitute.For<melveFen.Forms.Zahlungsabgleich.IKontoRepository>();
            konten.GetKonten().Returns(new melveFen.Forms.Zahlungsabgleich.Interfaces.IZahlungsabgleichKonto[0]);
            try
            {
                using (var form = new Form())
                {
                    var control = new ZahlungsausgangslisteControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    var liste = new ZahlungsausgangslisteDataSource(konten);
                    control.DataSource = liste;
                    var listView = form.Controls.Find("lvAusgangszahlungen", true).OfType<ListView>().Single();
                    Warten(() => listView.Items.Count > 0);

                    // AnlagebenutzerName is resolved from the tBenutzer answer for creator 2, the
                    // other values come straight from the row, and IstVersendet is false.
                    var ausgang = liste.GetData().Single();
                    Assert.That(new object[] { ausgang.ZahlungsabgleichAusgangId, ausgang.ZahlungAusgangId, ausgang.EmpfaengerName, ausgang.ZahlungsabgleichKontoName, ausgang.AnlagebenutzerName, ausgang.IstVersendet },
                        Is.EqualTo(new object[] { 5, 9, "Holz AG", "PayPal", "Anna", false }));
                    // A user without the send right sees no send button (the licence is then not asked).
                    Assert.That(form.Controls.Find("btnSenden", true).Single().Visible, Is.False);

                    // The first row, not yet sent, is selected: it may be edited and deleted.
                    var bearbeiten = form.Controls.Find("btnEdit", true).Single();
                    // Edit becomes enabled only after the first row is selected following the
                    // load, hence the wait.
                    Warten(() => bearbeiten.Enabled);
                    Assert.That(new[] { bearbeiten.Enabled, form.Controls.Find("btnDelete", true).Single().Enabled }, Is.EqualTo(new[] { true, true }));

                    // The window's tree node "not sent" and an amount typed into the filter.
                    liste.Filter.Status = prireTec.BusinessLayer.Zahlungsabgleich.ZahlungsausgangFilter.Ausgangsstatus.NichtGesendet;
                    // Together with the not-sent state set just above, the amount is matched
                    // exactly through @fBetrag; the state adds a null booking date and an empty
                    // error text.
                    liste.Filter.Betrag = 25m;
                    Warten(() => fake.Statements.ToArray().Last().Key.Contains("@fBetrag"));
                    // The wait above ends only once the last query carries @fBetrag, so this is
                    // the query built with both criteria.
                    var abfrage = fake.Statements.ToArray().Last();
                    Assert.That(abfrage.Key, Does.Contain("tZahlungsabgleichAusgang.dBuchungsdatum IS NULL AND ISNULL(tZahlungsabgleichAusgang.cFehler, '') = ''")
                        .And.Contain("tZahlungsabgleichAusgang.fBetrag = @fBetrag"));
                    Assert.That(abfrage.Value["@fBetrag"], Is.EqualTo(25m));
                }
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            }
        }

        [Test]
        public void ZahlungsverwaltungForm_ShowsTheMissingRightsPanelForTheTransactions_AndTheNotSentOutgoingPaymentsOfItsTree()
        {
            // The user may see the outgoing payments, not the transactions.
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT kRecht FROM dbo.tRechte") ? FakeConnection.Row("kRecht", (int)CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.Ausgaenge_Ansehen)
                : sql.StartsWith("SELECT COUNT(*)") ? FakeConnection.Row("n", 0)
                : null);
            // The rights answer holds only Ausgaenge_Ansehen and every count is 0, so the lists
            // stay empty.
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            var konten = NSubstitute.Substitute.For<melveFen.Forms.Zahlungsabgleich.IKontoRepository>();
            konten.GetKonten().Returns(new melveFen.Forms.Zahlungsabgleich.Interfaces.IZahlungsabgleichKonto[0]);
            try
            {
                // The form gets the shared Rechte instance whose cache was just cleared.
                using (var form = new ZahlungsverwaltungForm { Rechte = melveFen.Classes.Rechteverwaltung.Rechte.Instance })
                {
                    // Not shown (its OnShown scales the splitters with Control.LogicalToDeviceUnits, which mono's WinForms lacks):
                    // the tree's handle is made so that choosing a node selects it.
                    var baum = form.Controls.Find("tvBereiche", true).OfType<TreeView>().Single();
                    _ = baum.Handle;
                    // Setting the data source builds the tree: without transaction rights, the
                    // transactions node has no children and pnlClient holds a
                    // FehlendeRechteControl.
                    form.DataSource = new ZahlungsverwaltungDataSource(konten);
                    var inhalt = form.Controls.Find("pnlClient", true).Single();
                    Assert.That(new object[] { baum.Nodes["kontobewegungen"].Nodes.Count, inhalt.Controls.OfType<FehlendeRechteControl>().Count() }, Is.EqualTo(new object[] { 0, 1 }));

                    // Selecting the not-sent node puts the outgoing payment list into pnlClient,
                    // which queries with dBuchungsdatum IS NULL.
                    baum.SelectedNode = baum.Nodes["auszahlungen"].Nodes["nichtGesendet"];
                    Warten(() => fake.Statements.ToArray().Any(s => s.Key.StartsWith("SELECT tZahlungsabgleichAusgang.kZahlungsabgleichAusgang") && s.Key.Contains("dBuchungsdatum IS NULL")));
                    Assert.That(inhalt.Controls.OfType<ZahlungsausgangslisteControl>().Count(), Is.EqualTo(1));
                    // Warten returns without failing after 15 seconds, so its condition is
                    // asserted again here.
                    Assert.That(fake.Statements.ToArray().Any(s => s.Key.StartsWith("SELECT tZahlungsabgleichAusgang.kZahlungsabgleichAusgang") && s.Key.Contains("dBuchungsdatum IS NULL")), Is.True);
                }
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            }
        }

        [Test]
        public void Umsatzdetails_ListsTheInvoiceAndOrderTheTransactionPays_OpensTheInvoiceAndTheOrder_DeletingOneAssignmentLeavesItPartlyAssigned_AndSaveDeletesThatPayment()
        {
            // Transaction 4 brought 50.00: 30.00 went to invoice 8 (manually), 20.00 to order 6 (automatically).
            var fake = new FakeConnection((sql, parameters) =>
                sql.StartsWith("SELECT * FROM tZahlung WHERE kZahlungsabgleichUmsatz") ? Zahlungen()
                : sql.StartsWith("SELECT * FROM tRechnung ") ? FakeConnection.Row("kRechnung", 8, "tBestellung_kBestellung", 6, "fSkonto", 0m)
                : sql.StartsWith("SELECT * FROM Rechnung.tRechnungEckdaten") ? FakeConnection.Row("kRechnung", 8, "fVkBruttoGesamt", 100m, "fOffenerWert", 70m, "nRechnungTyp", 0, "nMahnstufe", 1)
                : sql.StartsWith("SELECT * FROM tZahlungserinnerung") ? FakeConnection.Row("kZahlungsErinnerung", 1, "kRechnung", 8, "nMahnstufeAktuell", 1, "fGebuehr", 5m)
                : sql.StartsWith("SELECT * FROM tBestellung") ? FakeConnection.Row("kBestellung", 6)
                : sql.StartsWith("SELECT * FROM Verkauf.tAuftrag ") ? FakeConnection.Row("kAuftrag", 6, "kBestellung", 6, "fSkonto", 2m)
                : sql.StartsWith("SELECT fOffenerWert, fWertBrutto FROM Verkauf.tAuftragEckdaten") ? FakeConnection.Row("fOffenerWert", 40m, "fWertBrutto", 60m)
                : null);
            // Answers with the two payments of Zahlungen(), the invoice with 70 of 100 open and
            // one reminder, and the order with 40 of 60 open.
            WawiKernStartup.Run(0, false);
            // The dialog substitutes are registered through the Rechnungsdetails module after
            // startup, so these are the dialog services the details form uses.
            var rechnungsdetails = Substitute.For<IRechnungsdetailsDialogService>();
            var auftragsdetails = Substitute.For<IAuftragsdetailsDialogService>();
            DiContainer.Instance.LoadModules(new[] { new Rechnungsdetails(rechnungsdetails, auftragsdetails) });
            prireTec.DB.Verbindung = () => fake;
            // SummeZahlungszuweisungen 50 equals Betrag 50.
            var umsatz = new prireTec.BusinessLayer.Zahlungsabgleich.Umsatz { Id = 4, Name = "Eva Muster", Betrag = 50m, Waehrung = "EUR", SummeZahlungszuweisungen = 50m, ZahlungsabgleichKontoName = "PayPal" };
            string[][] zeilen = null;
            string[] hinweise = null;
            // Acts once, guarded by zeilen: it captures the rows and the status, opens both
            // documents, deletes the order's row, captures the status again and saves.
            EventHandler idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<melveFen.Forms.Zahlungsabgleich.Umsatzdetails.UmsatzdetailsForm>().FirstOrDefault(f => f.Visible);
                if (form == null || zeilen != null)
                    return;
                var liste = form.Controls.Find("lvZuordnungen", true).OfType<ListView>().Single();
                // Amounts are formatted with the invariant culture so the expected strings do not
                // depend on the machine's decimal separator.
                zeilen = form.DataSource.Zuordnungen.Select(z => new[] { z.RechnungId.ToString(), z.BestellungId.ToString(), z.Betrag.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), z.OffenerBetrag.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), z.Status }).ToArray();
                string vorher = form.DataSource.Status.Message;
                // The user opens the invoice of the first row; then selects the order's row, opens the order, deletes it, and saves.
                _ = liste.Handle;
                liste.Items[0].Selected = true;
                form.Controls.Find("btnRechnung", true).OfType<Button>().Single().PerformClick();
                // Clearing the selection leaves only the order's row selected for btnAuftrag and
                // btnLoeschen.
                liste.SelectedIndices.Clear();
                liste.Items[1].Selected = true;
                form.Controls.Find("btnAuftrag", true).OfType<Button>().Single().PerformClick();
                form.Controls.Find("btnLoeschen", true).OfType<Button>().Single().PerformClick();
                hinweise = new[] { vorher, form.DataSource.Status.Message, form.DataSource.Status.Severity.ToString() };
                form.SpeichernButton.PerformClick();
            };

            Application.Idle += idle;
            try
            {
                // Execute(false) returns after the save has closed the dialog, and the result must
                // be OK.
                var ergebnis = melveFen.Forms.Zahlungsabgleich.UmsatzuebersichtDetailsController.CreateReadWrite(umsatz, null).Execute(false);
                Assert.That(ergebnis, Is.EqualTo(DialogResult.OK));
            }
            finally
            {
                // Removes the handler and restores the connection, then runs startup again and
                // loads the module with nulls so Configure registers the program's own dialog
                // services.
                Application.Idle -= idle;
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                WawiKernStartup.Run(0, false);
                DiContainer.Instance.LoadModules(new[] { new Rechnungsdetails(null, null) });
            }

            // Each dialog is opened once, with invoice key 8 and order key 6 from the selected
            // rows.
            rechnungsdetails.Received(1).EditRechnung(Arg.Is<CYLATRO.Data.Contracts.Keys.RechnungKey>(k => k.kRechnung == 8));
            auftragsdetails.Received(1).EditModel(Arg.Is<CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey>(k => k.kAuftrag == 6), Arg.Any<nint>(), Arg.Any<bool>());
            // The invoice is open 70.00 of 100.00; the order 40.00 of 60.00.
            Assert.That(zeilen, Is.EqualTo(new[]
            {
                new[] { "8", "6", "30.00", "70.00", "Manuell zugewiesen" },
                new[] { "0", "6", "20.00", "40.00", "Maschinell zugewiesen" },
            }));
            // In the rows, nZuweisungstyp 1 reads as manually and 2 as automatically assigned, and
            // the missing invoice shows as 0. Before the delete, 30 + 20 = 50 covers the amount;
            // afterwards 30 of 50 is partly assigned, a Warning.
            Assert.That(hinweise, Is.EqualTo(new[] { "Zahlungseingang ist vollständig zugewiesen", "Zahlungseingang ist nicht vollständig zugewiesen", "Warning" }));
            // Saving deletes only payment 12, the removed order assignment.
            Assert.That(fake.Sent("DELETE FROM tZahlung ").Select(p => p["@pk0"]), Is.EqualTo(new object[] { 12 }));
        }

        [Test]
        public void Umsatzdetails_AssignsTheRemainderToTheOpenInvoiceFoundBySearch_AndSaveWritesThePayment()
        {
            // Transaction 4 brought 50.00, of which 30.00 went to invoice 8; the search finds invoice RE-9 with 25.00 open.
            var fake = new FakeConnection((sql, parameters) =>
            {
                // Payment 11 already assigns 30 of the 50 to invoice 8, leaving 20.
                if (sql.StartsWith("SELECT * FROM tZahlung WHERE kZahlungsabgleichUmsatz"))
                    return FakeConnection.Row("kZahlung", 11, "fBetrag", 30m, "kRechnung", 8, "kZahlungsabgleichUmsatz", 4, "nZuweisungstyp", 1);
                // The open-items search returns invoice 9 with 25 open, more than the 20 that
                // remain.
                if (sql.StartsWith("SELECT TOP 100 * FROM Zahlungsabgleich.vOffenerPostenRechnung"))
                    return FakeConnection.Row("kRechnung", 9, "cRechnungsnr", "RE-9", "cKundenNr", "K-1", "cRechnungsadresseName", "Muster", "fWertOffen", 25.0,
                        "fSkontoBetrag", 0.0, "fMahngebuehr", 0.0, "dErstellt", new DateTime(2026, 12, 1));
                // Matched exactly rather than by prefix; the answer is a table with the tZahlung
                // columns and no rows.
                if (sql == "SELECT TOP 0 * FROM tZahlung")
                {
                    var spalten = new System.Data.DataTable();
                    foreach (var spalte in new[] { "kZahlung", "fBetrag", "kRechnung", "kBestellung", "kZahlungsabgleichUmsatz", "nZuweisungstyp" })
                        spalten.Columns.Add(spalte);
                    return spalten;
                }

                // The insert answers with the new key 13.
                return sql.StartsWith("INSERT INTO tZahlung") ? FakeConnection.Row("kZahlung", 13) : null;
            });
            WawiKernStartup.Run(0, false);
            prireTec.DB.Verbindung = () => fake;
            var umsatz = new prireTec.BusinessLayer.Zahlungsabgleich.Umsatz { Id = 4, Name = "Eva Muster", Betrag = 50m, Waehrung = "EUR" };
            // The factory is set up for the found invoice, key 9, and the remainder 50 - 30 = 20
            // rather than the 25 open; it returns one manual payment of 20.
            var zahlungFactory = Substitute.For<melveFen.Forms.Zahlungsabgleich.IZahlungFactory>();
            zahlungFactory.CreateZahlungenManuell(Arg.Is<melveFen.Forms.Zahlungsabgleich.ViewModels.IUmsatzzuordnung>(z => z.InternerSchluessel == 9), umsatz, 20m)
                .Returns(new List<prireTec.classes.solsaTec.cylatroZahlung>
                {
                    new prireTec.classes.solsaTec.cylatroZahlung { kRechnung = 9, fBetrag = 20m, kZahlungsabgleichUmsatz = 4, nZuweisungstyp = prireTec.classes.solsaTec.cylatroZahlung.Zuweisungstyp.Manuell }
                });
            string[] hinweise = null;
            // While the search dialog is open, it is filled and confirmed. Otherwise the details
            // dialog is handled in two visits: first record the status and press assign, then,
            // after the search closes, record the status again and save.
            EventHandler idle = (sender, e) =>
            {
                var suche = Application.OpenForms.OfType<melveFen.Forms.Zahlungsabgleich.Umsatzdetails.UmsatzzuordnungForm>().FirstOrDefault(f => f.Visible);
                if (suche != null)
                {
                    // The user types the invoice number, searches and assigns the invoice found.
                    suche.Controls.Find("txtNummer", true).Single().Text = "RE-9";
                    suche.Suchen();
                    var posten = suche.Controls.Find("lvPosten", true).OfType<ListView>().Single();
                    _ = posten.Handle;
                    posten.Items[0].Selected = true;
                    suche.Controls.OfType<cylatroDialogFooter>().Single().getButton(cylatroFooterType.OK).PerformClick();
                    return;
                }

                var form = Application.OpenForms.OfType<melveFen.Forms.Zahlungsabgleich.Umsatzdetails.UmsatzdetailsForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                if (hinweise == null)
                {
                    hinweise = new[] { form.DataSource.Status.Message, null };
                    // btnAssign opens the search dialog modally, so the next idle events find it.
                    form.Controls.Find("btnAssign", true).OfType<Button>().Single().PerformClick();
                    return;
                }

                hinweise[1] = form.DataSource.Status.Message;
                form.SpeichernButton.PerformClick();
            };

            Application.Idle += idle;
            try
            {
                // The search opens with the suggestions for the transaction, read with the option of the open items' age.
                ZahlungenTests.MitOptionen(() => melveFen.Forms.Zahlungsabgleich.UmsatzuebersichtDetailsController.CreateReadWrite(umsatz, zahlungFactory).Execute(false));
            }
            finally
            {
                Application.Idle -= idle;
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }

            // 30 of 50 is partly assigned; adding 20 makes it fully assigned.
            Assert.That(hinweise, Is.EqualTo(new[] { "Zahlungseingang ist nicht vollständig zugewiesen", "Zahlungseingang ist vollständig zugewiesen" }));
            var abfrage = fake.Statements.First(s => s.Key.StartsWith("SELECT TOP 100 * FROM Zahlungsabgleich.vOffenerPostenRechnung"));
            // The first search query recorded carries the typed number wrapped in %, and the
            // customer field is wrapped in % too.
            Assert.That(new[] { abfrage.Value["@cNummer"], abfrage.Value["@cKunde"] }, Is.EqualTo(new object[] { "%RE-9%", "%%" }));
            // The inserted payment links invoice 9 to transaction 4.
            Assert.That(new[] { fake.Inserted("tZahlung", "kRechnung"), fake.Inserted("tZahlung", "kZahlungsabgleichUmsatz") }, Is.EqualTo(new object[] { 9, 4 }));
        }

        [Test]
        public void UmsatzdetailsStatus_AnAssignmentBeyondTheAmountIsAnError_AndSoIsOneAgainstTheTransactionsDirection()
        {
            // Set by Hinweis before each data source is built; the responder turns it into one
            // payment row per amount, each for order 6.
            decimal[] betraege = null;
            var fake = new FakeConnection((sql, parameters) =>
            {
                if (!sql.StartsWith("SELECT * FROM tZahlung WHERE kZahlungsabgleichUmsatz"))
                    return null;
                // The first row fixes the columns; each further amount is added by position with
                // the next kZahlung number.
                var zahlungen = FakeConnection.Row("kZahlung", 1, "fBetrag", betraege[0], "kBestellung", 6);
                foreach (var betrag in betraege.Skip(1))
                    zahlungen.Rows.Add(zahlungen.Rows.Count + 1, betrag, 6);
                return zahlungen;
            });
            prireTec.DB.Verbindung = () => fake;
            try
            {
                // Builds a data source for a transaction of the given amount carrying those
                // payments and returns its status as Severity: Message.
                string Hinweis(decimal umsatz, params decimal[] zahlungen)
                {
                    betraege = zahlungen;
                    var status = new melveFen.Forms.Zahlungsabgleich.Umsatzdetails.UmsatzdetailsDataSource(new prireTec.BusinessLayer.Zahlungsabgleich.Umsatz { Id = 4, Betrag = umsatz }).Status;
                    return status.Severity + ": " + status.Message;
                }

                // 30 + 40 = 70 exceeds the incoming 50, which is an error.
                Assert.That(Hinweis(50m, 30m, 40m), Is.EqualTo("Error: Zahlungseingang ist nicht ausreichend"));
                // A positive assignment of 20 to a negative transaction runs against its
                // direction.
                Assert.That(Hinweis(-30m, 20m), Is.EqualTo("Error: Zahlungsausgang passt nicht zum zugewiesenem Betrag"));
                // -30 assigned to -30 is a fully assigned outgoing payment, reported as
                // Information.
                Assert.That(Hinweis(-30m, -30m), Is.EqualTo("Information: Zahlungsausgang ist vollständig zugewiesen"));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        /// <summary>
        /// Configures the two dialog services: the given instances as singletons, or, when the
        /// invoice dialog is null, the program's own types; only _dialog decides which branch runs.
        /// </summary>
        private sealed class Rechnungsdetails : ModuleBase
        {
            private readonly IRechnungsdetailsDialogService _dialog;
            private readonly IAuftragsdetailsDialogService _auftrag;

            public Rechnungsdetails(IRechnungsdetailsDialogService dialog, IAuftragsdetailsDialogService auftrag)
            {
                _dialog = dialog;
                _auftrag = auftrag;
            }

            /// <summary>The substitutes; without them, the program's own services again (as WawiModule registers them).</summary>
            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                if (_dialog == null)
                {
                    typeRegistrar.RegisterTypeInstance<IRechnungsdetailsDialogService, CYLATRO.Wawi.Verkaufsverwaltung.Rechnungsdetails.RechnungsdetailsDialogService>();
                    typeRegistrar.RegisterTypeInstance<IAuftragsdetailsDialogService, CYLATRO.Wawi.Verkaufsverwaltung.Auftragsdetails.AuftragsdetailsDialogService>();
                    return;
                }

                typeRegistrar.AddSingleton(_dialog);
                typeRegistrar.AddSingleton(_auftrag);
            }
        }

        /// <summary>
        /// Two payments of transaction 4: payment 11 of 30 to invoice 8 and order 6, type 1;
        /// payment 12 of 20 to order 6 only, type 2. The second row is added by position, so its
        /// values follow the column order of the Row call.
        /// </summary>
        private static System.Data.DataTable Zahlungen()
        {
            var zahlungen = FakeConnection.Row("kZahlung", 11, "fBetrag", 30m, "kRechnung", 8, "kBestellung", 6, "kZahlungsabgleichUmsatz", 4, "nZuweisungstyp", 1);
            zahlungen.Rows.Add(12, 20m, DBNull.Value, 6, 4, 2);
            return zahlungen;
        }

        /// <summary>
        /// Pumps the message loop every 20 ms until the condition holds or 15 seconds pass; it
        /// returns without failing on timeout, so the assert after it reports the failure.
        /// </summary>
        private static void Warten(Func<bool> bedingung)
        {
            var ende = DateTime.Now.AddSeconds(15);
            while (!bedingung() && DateTime.Now < ende)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
