/*
 * Checks the eBay order, customer-question and price-proposal list views end to end against a
 * FakeConnection whose callback picks its answer by the start of each SQL text and which records
 * every statement with its parameters. SetUp builds the sales table that the callback serves and
 * Verkauf fills, then points DB.Verbindung at the FakeConnection; TearDown puts the previous
 * factory back. The UI tests show a real Form, attach and resume a data source, and poll with
 * Warten until the asynchronous load reaches the list view. They then compare the shown cells and
 * the SQL that each filter change sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.WawiKern;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models.Offen;
using melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Models.Geschlossen;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenanfragenListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenanfragenListe.Models;
using melveFen.Forms.Marktplatzverwaltung.EbayPreisvorschlagsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayPreisvorschlagsListe.Models;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayPreisvorschlagsListe;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList;

namespace melveFen.Tests
{
    /// <summary>
    /// The eBay orders, customer questions and price proposals lists of the marketplace management on a faked connection:
    /// the closed orders list reads the sales turned into an order, in the chosen period, colours the buyer's rating
    /// and a conflicting sale by the first commit's rules, and narrows to the unpaid ones and an order number; the open orders list shows the others, narrowed by its filter
    /// control's choices as parameters, and finds a chosen sale's buyer among the customers; the questions list shows its
    /// questions with listing and account, searches the sender as a parameter and finds a chosen question's buyer; the
    /// price proposals list shows its proposals with their listing and narrows them by kind and buyer as parameters.
    /// </summary>
    [TestFixture]
    public class EbayBestellungslistenTests
    {
        /// <summary>
        /// Holds the connection factory that was active before the test so TearDown can restore it;
        /// without it, fixtures running later would keep receiving this test's FakeConnection.
        /// </summary>
        private Func<System.Data.Common.DbConnection> _verbindung;
        private FakeConnection fake;
        /// <summary>
        /// One table serves every transaction query of a test, so rows that Verkauf adds after
        /// SetUp, even after a data source exists, are part of that source's next load.
        /// </summary>
        private DataTable verkaeufe;

        [SetUp]
        public void Database()
        {
            _verbindung = DB.Verbindung;
            verkaeufe = new DataTable();
            // Every column is typed object so Verkauf can add ints, decimals, dates, strings and
            // DBNull alike. The order of these names fixes the order of the values Verkauf passes,
            // and the trailing columns it gives no value keep DBNull.
            foreach (var name in new[] { "kTransaction", "kBuyer", "kBestellung", "ItemID", "kItem", "kArtikel", "TransactionID", "Title", "SKU", "QuantityPurchased", "AmountPaid",
                "Zusatzoptionen", "cEbayBuyerName", "UserID", "CreateDate", "dErstelltAm", "dAbgeschlossenAm", "cBestellNr", "dVersendet", "dMyBezahlt",
                "cBewertungKunde", "CommentType", "nKonflikt", "cEbayUserName", "TopLevelDomain", "kTemplate", "SiteID", "nCheckout", "kEigenschaftKombi",
                "VariationTitle", "TransactionPrice", "SSS_ShippingService", "SSS_ShippingServiceCost", "SSS_ShippingServiceAdditionalCost" })
                verkaeufe.Columns.Add(name, typeof(object));
            // The callback gives the customer-question query and the price-proposal query one
            // fixed row each, the transaction query the shared sales table, and every other
            // statement null.
            fake = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT ebay_data_membermessage_in.kMemberMessageIn"))
                    return FakeConnection.Row("kMemberMessageIn", 12, "ItemID", "110011", "Title", "Tischlampe", "cArtNr", "A-5", "QuestionSenderID", "kaeufer1",
                        "QuestionSubject", "Versand nach AT?", "CreationDate", new DateTime(2026, 3, 5), "StartPrice", 19.99m, "verfuegbarMinusPuffer", 7m,
                        "cPlattform", "ebay.de (Sandbox)", "cEbayUserName", "haendler1");
                if (sql.StartsWith("SELECT ebay_bestoffer.kBestOffer"))
                    return FakeConnection.Row("kBestOffer", 8, "kArtikel", 7, "ItemID", "110011", "Title", "Tischlampe", "StartPrice", 19.99m, "Price", 15m,
                        "CounterPrice", 17.5m, "Currency", "EUR", "Quantity", 1, "CounterQuantity", 1, "ExpirationTime", new DateTime(2026, 3, 7),
                        "UserID", "kaeufer1", "FeedbackScore", 42, "Email", "k@example.org", "cPlattform", "ebay.de", "Message", "Geht es guenstiger?",
                        "BestOfferID", "5001");
                // Both order lists start their query with the same transaction select, so the open
                // and the closed list get the same rows here; the tests tell them apart only by
                // the WHERE clause each one sent.
                return sql.StartsWith("SELECT ebay_transaction.kTransaction") ? verkaeufe : null;
            });
            // From here every connection the code under test asks for is this one FakeConnection,
            // so its Statements collect the SQL of foreground and background loads alike.
            DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            DB.Verbindung = _verbindung;
        }

        /// <summary>
        /// Adds one sale whose keys are derived from kTransaction: 1 gives kBestellung 501,
        /// TransactionID T-1 and order number AU-1, so a row can be recognised by its order number.
        /// Only the rating kind and the conflict flag vary between calls, and those are what the
        /// colour checks need.
        /// </summary>
        private void Verkauf(int kTransaction, object commentType, int konflikt)
        {
            verkaeufe.Rows.Add(kTransaction, 3, 500 + kTransaction, "110011", 40, 7, "T-" + kTransaction, "Tischlampe", "A-5", 2, 39.98m, DBNull.Value,
                "Erika Muster", "kaeufer1", new DateTime(2026, 3, 2), new DateTime(2026, 3, 2), new DateTime(2026, 3, 3), "AU-" + kTransaction,
                new DateTime(2026, 3, 4), new DateTime(2026, 3, 3), "Alles bestens", commentType, konflikt, "haendler1", "ebay.de");
        }

        /// <summary>
        /// Runs the view model's BeforeRender for one column on fresh render args and returns the
        /// background it chose; Color.Empty means the model left the default.
        /// </summary>
        private static Color Farbe(EbayAbgeschlosseneBestellungViewModel zeile, string spalte)
        {
            var args = new ListViewRenderArgs { ColumnName = spalte };
            zeile.BeforeRender(args);
            return args.BackgroundColor;
        }

        [Test]
        public void TheClosedOrdersList_ShowsTheSalesTurnedIntoAnOrderInThePeriod_ColoursRatingAndConflict_AndNarrowsToTheUnpaidByOrderNumberAsParameter()
        {
            // Sale 1 has a positive rating and no conflict, and sale 2 has no rating (DBNull) and
            // a conflict flag of 1, so the two rows sit on opposite sides of both colour rules.
            Verkauf(1, "Positive", 0);
            Verkauf(2, DBNull.Value, 1);
            WawiKernStartup.Run(0, false);
            var dataSource = new EbayAbgeschlosseneBestellungenDataSource();
            // A month period built from a day in the middle of a month; the assertions below
            // expect the first day of that month as @Von and the first day of the next month as
            // @Bis.
            dataSource.Filter.TimePeriod = new AmazonZeitraum(AmazonZeitraum.ZeitraumModus.Monat, new DateTime(2026, 3, 15));
            using (var form = new Form())
            {
                var control = new EbayAbgeschlosseneBestellungenControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                // The form is shown before the data source is attached and resumed, so the control
                // already has a window handle; Resume(true) starts a load that completes later,
                // hence the wait on the item count.
                form.Show();
                control.DataSource = dataSource;
                dataSource.Resume(true);
                // dataListView is a private field of the control, read by reflection: renaming it
                // breaks this test when it runs, not when it compiles.
                var listView = (DataListView)typeof(EbayAbgeschlosseneBestellungenControl).GetField("dataListView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
                Warten(() => listView.Items.Count == 2);

                // Last takes the newest matching statement, because the FakeConnection keeps every
                // statement of the test in the order it was sent.
                var abfrage = Anweisungen().Last(s => s.Key.StartsWith("SELECT ebay_transaction.kTransaction"));
                Assert.That(abfrage.Key, Does.Contain("WHERE ISNULL(ebay_transaction.kBestellung, 0) > 0 AND ebay_transaction.CreateDate >= @Von AND ebay_transaction.CreateDate < @Bis"));
                // The query compares CreateDate with >= @Von and < @Bis, a half-open range, so
                // every hour of the month's last day counts and nothing of the next month does.
                Assert.That(new[] { abfrage.Value["@Von"], abfrage.Value["@Bis"] }, Is.EqualTo(new object[] { new DateTime(2026, 3, 1), new DateTime(2026, 4, 1) }));
                Assert.That(listView.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text).ToList(),
                    Has.Member("AU-1").And.Member("Erika Muster").And.Member("Alles bestens").And.Member("ebay.de"));

                // The colour rules traced on the two rows: the positive rating paints only the
                // rating column lime, the conflict paints only the listing title red, and other
                // columns such as Zusatzoptionen keep Color.Empty.
                var zeilen = dataSource.GetData().ToList();
                Assert.That(Farbe(zeilen[0], "Kundenbewertung"), Is.EqualTo(Color.Lime));
                Assert.That(Farbe(zeilen[0], "Angebotstitel"), Is.EqualTo(Color.Empty));
                Assert.That(Farbe(zeilen[1], "Kundenbewertung"), Is.EqualTo(Color.Empty));
                Assert.That(Farbe(zeilen[1], "Angebotstitel"), Is.EqualTo(Color.Red));
                Assert.That(Farbe(zeilen[1], "Zusatzoptionen"), Is.EqualTo(Color.Empty));

                // Setting filter properties makes the data source reload by itself; the test only
                // waits until a statement with the order-number parameter has been recorded.
                dataSource.Filter.ClosedOrderFilterValue = ClosedOrderFilterValue.NichtBezahlt;
                dataSource.Filter.Auftragsnummer = "AU-";
                Warten(() => Anweisungen().Any(s => s.Key.Contains("tBestellung.cBestellNr LIKE @p2")));

                abfrage = Anweisungen().Last(s => s.Key.Contains("tBestellung.cBestellNr LIKE @p2"));
                // The unpaid choice adds a condition ending in IS NULL, and the order number
                // follows as a LIKE parameter: the text AU- is sent as %AU-%, so it matches
                // anywhere in the number.
                Assert.That(abfrage.Key, Does.Contain("ELSE tbestellung.dBezahlt END IS NULL AND tBestellung.cBestellNr LIKE @p2 ORDER BY"));
                Assert.That(abfrage.Value["@p2"], Is.EqualTo("%AU-%"));
            }
        }

        [Test]
        public void TheOpenOrdersList_ShowsTheSalesNotYetTurnedIntoAnOrder_FiltersByParameter_AndLooksTheBuyerUpByEbayName()
        {
            Verkauf(1, "Positive", 0);
            WawiKernStartup.Run(0, false);
            var dataSource = new EbayBestellungslisteOffenDatasource();
            using (var form = new Form())
            {
                var control = new EbayOffeneBestellungenControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = dataSource;
                dataSource.Resume(true);
                var listView = (DataListView)typeof(EbayOffeneBestellungenControl).GetField("dataListView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
                Warten(() => listView.Items.Count > 0);

                var zeile = listView.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text).ToList();
                Assert.That(zeile, Has.Member("Tischlampe").And.Member("Erika Muster").And.Member("kaeufer1"));
                // The open list differs from the closed one only in requiring kBestellung to be 0
                // or NULL.
                Assert.That(Anweisungen().Last(s => s.Key.StartsWith("SELECT ebay_transaction.kTransaction")).Key, Does.Contain("WHERE ISNULL(ebay_transaction.kBestellung, 0) = 0"));

                dataSource.Filter.CheckoutState = CheckoutState.NichtAbgeschlossen;
                dataSource.Filter.EbayNameKaeufer = "kaeufer";
                Warten(() => Anweisungen().Any(s => s.Key.Contains("ebay_buyer.UserID LIKE @p1")));

                var abfrage = Anweisungen().Last(s => s.Key.Contains("ebay_buyer.UserID LIKE @p1"));
                Assert.That(abfrage.Key, Does.Contain("AND ISNULL(ebay_transaction.nCheckout, 0) = @p0 AND ebay_buyer.UserID LIKE @p1 ORDER BY"));
                // NichtAbgeschlossen is sent as @p0 with value 0 and compared with
                // ISNULL(nCheckout, 0), so a sale without a checkout value counts as not
                // completed; the buyer name gets % on both sides as @p1.
                Assert.That(new[] { abfrage.Value["@p0"], abfrage.Value["@p1"] }, Is.EqualTo(new object[] { 0, "%kaeufer%" }));

                // After loading, the control looks up the current sale's buyer among the customers
                // by eBay name; that lookup runs asynchronously, so it is awaited before its
                // parameter is checked.
                Warten(() => Anweisungen().Any(s => s.Key.StartsWith("SELECT * FROM tKunde WHERE cEbayName")));
                Assert.That(Anweisungen().Last(s => s.Key.StartsWith("SELECT * FROM tKunde WHERE cEbayName")).Value["@cEbayName"], Is.EqualTo("kaeufer1"));
            }
        }

        /// <summary>
        /// Copies Statements while holding the list's own lock, so the assertions enumerate a
        /// snapshot instead of the live list that background loads may still append to.
        /// </summary>
        private KeyValuePair<string, IDictionary<string, object>>[] Anweisungen()
        {
            lock (fake.Statements)
                return fake.Statements.ToArray();
        }

        /// <summary>
        /// Polls the condition every 20 ms and pumps the message loop with DoEvents in between, so
        /// results handed back to the UI thread can arrive. After 30 seconds it simply returns, and
        /// the assertion that follows then fails with the actual cause.
        /// </summary>
        private static void Warten(Func<bool> bedingung)
        {
            var ende = DateTime.Now.AddSeconds(30);
            while (!bedingung() && DateTime.Now < ende)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Test]
        public void ARatingOfAnUnknownKind_ShowsTheDefaultColour()
        {
            Verkauf(1, "Withdrawn", 0);
            var dataSource = new EbayAbgeschlosseneBestellungenDataSource();
            // Resume(false) loads without any control attached. No period is set, so the last
            // statement must contain no @Von: without a period the closed list sends no date
            // bounds.
            dataSource.Resume(false);

            var zeile = dataSource.GetData().Single();

            Assert.That(fake.Statements.Last().Key, Does.Not.Contain("@Von"));
            // Withdrawn is none of the rating kinds that get a colour, so the rating column keeps
            // Color.Empty.
            Assert.That(Farbe(zeile, "Kundenbewertung"), Is.EqualTo(Color.Empty));
        }

        [Test]
        public void TheCustomerQuestionsList_ShowsTheQuestionsWithListingAndAccount_SearchesTheSenderByParameter_AndLooksTheBuyerUp()
        {
            WawiKernStartup.Run(0, false);
            var dataSource = new EbayKundenanfragenDataSource();
            using (var form = new Form())
            {
                var control = new EbayKundenanfragenControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = dataSource;
                dataSource.Resume(true);
                var listView = (DataListView)typeof(EbayKundenanfragenControl).GetField("dataListView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
                Warten(() => listView.Items.Count > 0);

                Assert.That(Anweisungen().Last(a => a.Key.StartsWith("SELECT ebay_data_membermessage_in.kMemberMessageIn")).Key, Does.EndWith("ORDER BY ebay_data_membermessage_in.kMemberMessageIn DESC"));
                Assert.That(listView.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text).ToList(),
                    Has.Member("Tischlampe").And.Member("A-5").And.Member("kaeufer1").And.Member("Versand nach AT?").And.Member("ebay.de (Sandbox)").And.Member("haendler1"));
                // The buyer lookup of the chosen question runs in the background; the wait polls
                // the parameter sets sent with the customer select until one exists.
                Warten(() => fake.Sent("SELECT * FROM tKunde WHERE cEbayName").Count > 0);
                Assert.That(fake.Sent("SELECT * FROM tKunde WHERE cEbayName").Last()["@cEbayName"], Is.EqualTo("kaeufer1"));

                dataSource.Filter.Absender = "kaeufer";
                // The wait looks for a questions query whose parameters include @Absender, since
                // the first query, without a sender filter, has the same SQL prefix.
                Warten(() => fake.Sent("SELECT ebay_data_membermessage_in.kMemberMessageIn").Any(p => p.ContainsKey("@Absender")));

                var abfrage = Anweisungen().Last(a => a.Key.StartsWith("SELECT ebay_data_membermessage_in.kMemberMessageIn"));
                Assert.That(abfrage.Key, Does.EndWith("WHERE ebay_data_membermessage_in.QuestionSenderID LIKE @Absender ORDER BY ebay_data_membermessage_in.kMemberMessageIn DESC"));
                Assert.That(abfrage.Value["@Absender"], Is.EqualTo("%kaeufer%"));
            }
        }

        [Test]
        public void ThePriceProposalsList_ShowsTheProposalsWithTheirListing_NewestFirst_AndNarrowsToTheCounteredByBuyerAsParameter()
        {
            var dataSource = new EbayPreisvorschlaegeDataSource();
            using (var form = new Form())
            {
                var control = new EbayPreisvorschlaegeControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = dataSource;
                dataSource.Resume(true);
                var listView = (DataListView)typeof(EbayPreisvorschlaegeControl).GetField("dataListView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
                Warten(() => listView.Items.Count > 0);

                Assert.That(Anweisungen().Last(a => a.Key.StartsWith("SELECT ebay_bestoffer.kBestOffer")).Key, Does.EndWith("kArtikel = ebay_item.kArtikel ORDER BY ebay_bestoffer.BestOfferID DESC"));
                // GetData returns the loaded rows; Single also proves the one fixed row became
                // exactly one proposal.
                var zeile = dataSource.GetData().Single();
                Assert.That(new object[] { zeile.Id, zeile.Business.kArtikel, zeile.Title, zeile.StartPrice, zeile.Price, zeile.CounterPrice, zeile.UserId, zeile.BestOfferId },
                    Is.EqualTo(new object[] { 8, 7, "Tischlampe", 19.99m, 15m, 17.5m, "kaeufer1", "5001" }));

                dataSource.Filter.PreisvorschlagsTyp = PreisvorschlagsTyp.MitGegenvorschlag;
                dataSource.Filter.EbayNameKaeufer = "kaeufer";
                Warten(() => Anweisungen().Any(a => a.Key.Contains("ebay_bestoffer.UserID LIKE @p0")));

                var abfrage = Anweisungen().Last(a => a.Key.Contains("ebay_bestoffer.UserID LIKE @p0"));
                // Asking for proposals with a counter-offer becomes ISNULL(CounterPrice, 0) > 0,
                // so a missing counter price counts as none; the buyer name is then the first
                // parameter, @p0.
                Assert.That(abfrage.Key, Does.Contain("WHERE ISNULL(ebay_bestoffer.CounterPrice, 0) > 0 AND ebay_bestoffer.UserID LIKE @p0 ORDER BY"));
                Assert.That(abfrage.Value["@p0"], Is.EqualTo("%kaeufer%"));
            }
        }
            [Test]
        public void AngebotsDetails_OfASale_ShowsItsListingBuyerTransactionAndShipping_InColouredSections()
        {
            // This test answers the details dialog's queries with its own FakeConnection, each
            // matched by its SQL start with ordinal comparison: the sale with its shipping
            // description, the listing with its fees, and the buyer.
            var details = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT ebay_transaction.*, (SELECT TOP 1 ebay_xx_versandarten.cDescription", StringComparison.Ordinal))
                    return FakeConnection.Row("kTransaction", 70, "ItemID", "110011", "TransactionID", "T70", "kBuyer", 8, "QuantityPurchased", 2,
                        "AmountPaid", 44.97, "ConvertedTransactionPrice", 39.98, "SSS_ShippingServiceCost", 4.99, "SSS_ShippingServiceDescription", "DHL Paket");
                if (sql.StartsWith("SELECT * FROM dbo.ebay_item WHERE ebay_item.ItemID = @ItemID", StringComparison.Ordinal))
                    return FakeConnection.Row("kItem", 40, "ItemID", "110011", "Title", "Tischlampe", "TotalFees", 1.25, "SS_BidCount", 0);
                if (sql.StartsWith("SELECT * FROM ebay_buyer", StringComparison.Ordinal))
                    return FakeConnection.Row("kBuyer", 8, "UserID", "kaeufer1", "Name", "Erika Muster", "CityName", "Köln", "SA_Name", "Erika Muster");
                return null;
            });
            // Replaces the FakeConnection set in SetUp for this test only; TearDown still restores
            // the factory saved there.
            DB.Verbindung = () => details;
            using (var dialog = new melveFen.Forms.Ebay.Plattform.AngebotsDetails(70))
            {
                dialog.Show();
                var liste = (talteNor.cylatroListViewEx.cylatroListViewEx)dialog.Controls.Find("lv", true).Single();
                // The list is virtual: its rows exist only through getLVI, called here for each
                // index below VirtualListSize.
                var zeilen = Enumerable.Range(0, liste.VirtualListSize).Select(liste.getLVI).ToList();
                // Returns the second cell of the row whose first cell is the key; Single fails if
                // a label is missing or appears twice.
                string Wert(string schluessel) => zeilen.Single(z => z.SubItems[0].Text == schluessel).SubItems[1].Text;

                Assert.That(Wert("Angebotsnummer"), Is.EqualTo("110011"));
                // Only the first digit of the fees is checked, so the assertion holds whichever
                // decimal separator the current culture uses to format 1.25.
                Assert.That(Wert("Gebühren"), Does.StartWith("1"));
                Assert.That(Wert("eBay-Name"), Is.EqualTo("kaeufer1"));
                Assert.That(Wert("Ort"), Is.EqualTo("Köln"));
                Assert.That(Wert("Menge"), Is.EqualTo("2"));
                Assert.That(Wert("Versandart"), Is.EqualTo("DHL Paket"), "the description of the sale's shipping service");
                var kaeufer = zeilen.Single(z => z.SubItems[0].Text == "KÄUFER");
                // The header is compared on the row's BackColor, while its data rows are compared
                // on the value cell's own BackColor, so both row-level and cell-level colouring
                // are covered.
                Assert.That(kaeufer.BackColor, Is.EqualTo(melveFen.Classes.MyColors.MyRed), "a section's header takes its colour");
                Assert.That(zeilen.Single(z => z.SubItems[0].Text == "Name").SubItems[1].BackColor, Is.Not.EqualTo(kaeufer.BackColor).And.Not.EqualTo(Color.Transparent),
                    "its rows a lighter shade");
            }
        }
}
}
