/*
 * Checks the Amazon settlement list and its entries against a FakeConnection that SetUp installs
 * as DB.Verbindung before each test and TearDown removes. The fake answers three queries by the
 * start of their SQL, one row each, and records every statement with its parameters: the
 * settlement query, the settlement entries query, and the single-order lookup. One test drives the
 * marketplace data source's Suspend, Resume and filter. One drives the settlement control with its
 * two list views and the app state's customer. One drives the entries data source on its own.
 * Abfragen and Warten read the recorded statements and pump the UI until a load shows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbrechnungsdaten.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbrechnungsdaten.Models;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbrechnungsdaten;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;
using melveFen.WawiKern;

namespace melveFen.Tests
{
    /// <summary>
    /// The Amazon settlement list of the marketplace window on a faked connection: the window's data source loads only the
    /// chosen list, the settlements come with their account, the filter's choices reach the query as parameters, and the
    /// chosen settlement's entries load by its settlement id.
    /// </summary>
    [TestFixture]
    public class AmazonAbrechnungsdatenTests
    {
        /// <summary>
        /// Holds the DB.Verbindung that was in place before each test; Reset puts it back.
        /// </summary>
        private Func<System.Data.Common.DbConnection> _verbindung;
        /// <summary>
        /// Created anew by Database before each test, so its recorded statements start empty every
        /// time.
        /// </summary>
        private FakeConnection fake;

        [SetUp]
        public void Database()
        {
            _verbindung = DB.Verbindung;
            fake = new FakeConnection((sql, p) =>
            {
                // Returns settlement 7 of user 2 with SettlementID 9001, the value the entry and
                // order lookups below are checked against.
                if (sql.StartsWith("SELECT pf_amazon_settlement.kAmazonSettlement"))
                    return FakeConnection.Row("kAmazonSettlement", 7L, "kMessageId", 120L, "kUser", 2, "ReportID", 555L, "SettlementID", 9001L,
                        "SettlementStartDate", new DateTime(2026, 3, 1), "SettlementEndDate", new DateTime(2026, 3, 15), "DepositDate", new DateTime(2026, 3, 17),
                        "TotalAmount", 1234.5m, "Currency", "EUR", "dErstellt", new DateTime(2026, 3, 16), "Username", "haendler-de");
                // Returns one entry of settlement 9001 with FulfillmentID AFN, which the entries
                // source turns into display text.
                if (sql.StartsWith("SELECT pf_amazon_settlementpos.kAmazonSettlementPos"))
                    return FakeConnection.Row("kAmazonSettlementPos", 3, "kMessageId", 121L, "kUser", 2, "SettlementID", 9001L, "TransactionType", "Order",
                        "OrderID", "302-1234567-7654321", "MerchantOrderID", "", "AdjustmentID", "", "ShipmentID", "S1", "MarketplaceName", "Amazon.de",
                        "AmountType", "ItemPrice", "AmountDescription", "Principal", "Amount", 19.99m, "FulfillmentID", "AFN",
                        "PostedDateTime", new DateTime(2026, 3, 2), "OrderItemCode", "OI-1", "MerchantOrderItemID", "", "QuantityPurchased", 1,
                        "PromotionID", "", "SKU", "A-5", "dErstellt", new DateTime(2026, 3, 16));
                // The order lookup returns customer 42, which the control passes on to the app
                // state.
                if (sql.StartsWith("SELECT TOP(1) tAuftrag.* FROM Verkauf.tAuftrag"))
                    return FakeConnection.Row("kAuftrag", 10, "kKunde", 42, "cExterneAuftragsnummer", "9001");
                return null;
            });
            DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            DB.Verbindung = _verbindung;
        }

        /// <summary>
        /// Copies the recorded statements with ToArray before filtering, then keeps only the SQL
        /// texts that begin with start.
        /// </summary>
        private string[] Abfragen(string start) => fake.Statements.ToArray().Select(s => s.Key).Where(s => s.StartsWith(start)).ToArray();

        [Test]
        public void MarktplatzVerwaltungDatasource_LoadsOnlyTheChosenList_TheSettlementsWithTheirAccount_FilteredByParameter()
        {
            var dataSource = new MarktplatzVerwaltungDatasource();
            // Suspend stops every list of the data source from loading, so only a list resumed
            // later sends its query.
            dataSource.Suspend();
            Assert.That(dataSource.AmazonAbrechnungsdaten.GetData(), Is.Empty);
            Assert.That(Abfragen("SELECT pf_amazon_settlement."), Is.Empty);

            dataSource.AmazonAbrechnungsdaten.Resume(true);
            var abrechnung = dataSource.AmazonAbrechnungsdaten.GetData().Single();
            // The numeric SettlementID and ReportID come out as strings, and Username comes from
            // the account column of the row.
            Assert.That(new[] { abrechnung.Username, abrechnung.SettlementID, abrechnung.ReportID, abrechnung.Currency }, Is.EqualTo(new[] { "haendler-de", "9001", "555", "EUR" }));
            Assert.That(abrechnung.UserId, Is.EqualTo(2));
            // The eBay feedback list stays suspended and sends nothing while only the settlement
            // list is resumed.
            Assert.That(dataSource.EbayKundenfeedback.GetData(), Is.Empty);
            Assert.That(Abfragen("SELECT ebay_data_feedback_in."), Is.Empty);

            var filter = dataSource.AmazonAbrechnungsdaten.Filter;
            filter.AmazonUserForBinding = "haendler-de";
            // A month period around 20 March 2026 becomes the half-open range from 1 March up to 1
            // April, sent as @p1 and @p2 against SettlementEndDate and SettlementStartDate.
            filter.AmazonZeitraum = new AmazonZeitraum(AmazonZeitraum.ZeitraumModus.Monat, new DateTime(2026, 3, 20));
            // Refund reaches the query as the text @p3, checked against the TransactionType of
            // entries joined to the settlement by SettlementID.
            filter.Bestelltyp = BestellTyp.Refund;
            dataSource.AmazonAbrechnungsdaten.GetData().ToList();

            // Takes the last settlement query, the one sent after all three filter choices.
            var abfrage = fake.Statements.ToArray().Last(s => s.Key.StartsWith("SELECT pf_amazon_settlement."));
            Assert.That(abfrage.Key, Does.Contain("WHERE pf_user.cName = @p0 AND pf_amazon_settlement.SettlementEndDate >= @p1 AND pf_amazon_settlement.SettlementStartDate < @p2"));
            Assert.That(abfrage.Key, Does.Contain("pf_amazon_settlementpos.SettlementID = pf_amazon_settlement.SettlementID"));
            Assert.That(abfrage.Key, Does.Contain("AND pf_amazon_settlementpos.TransactionType = @p3)"));
            Assert.That(new[] { abfrage.Value["@p0"], abfrage.Value["@p1"], abfrage.Value["@p2"], abfrage.Value["@p3"] },
                Is.EqualTo(new object[] { "haendler-de", new DateTime(2026, 3, 1), new DateTime(2026, 4, 1), "Refund" }));
        }

        [Test]
        public void AmazonAbrechnungsdatenControl_ShowsTheSettlements_AndForTheChosenOneItsEntriesAndItsOrdersCustomer()
        {
            WawiKernStartup.Run(0, false);
            var dataSource = new MarktplatzVerwaltungDatasource();
            var kunden = new List<KundeKey>();
            // Collects WidgetKunde from every state change; disposing the subscription at the end
            // of the block stops the collection.
            using (new InstanceResolver().GetInstance<IAppStateManager>().Subscribe(state => kunden.Add(state.WidgetKunde)))
            using (var form = new Form())
            {
                var control = new AmazonAbrechnungsdatenControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                // The control gets the list before Resume, so the load that Resume starts fills
                // its views.
                control.DataSource = dataSource.AmazonAbrechnungsdaten;
                dataSource.AmazonAbrechnungsdaten.Resume(true);
                // A local helper that reads one of the control's private list views by field name.
                DataListView Liste(string name) => (DataListView)typeof(AmazonAbrechnungsdatenControl).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                var abrechnungen = Liste("dataListViewAbrechnungsdaten");
                var eintraege = Liste("dataListViewAbrechnungsdatenPos");
                // Rows appear only after the load has run, so the test waits instead of reading at
                // once.
                Warten(() => abrechnungen.Items.Count > 0);
                Assert.That(abrechnungen.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text), Has.Member("haendler-de").And.Member("EUR"));

                // Selecting the settlement starts both the entries load and the order lookup that
                // sets the customer.
                abrechnungen.Items[0].Selected = true;
                // Both waits are in one condition because the two loads may finish in either
                // order.
                Warten(() => eintraege.Items.Count > 0 && kunden.Count > 0);

                Assert.That(eintraege.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text), Has.Member("302-1234567-7654321"));
                // Entries are loaded by the settlement's SettlementID 9001 as a long, not by its
                // row key 7.
                Assert.That(fake.Sent("SELECT pf_amazon_settlementpos.").Last()["@p0"], Is.EqualTo(9001L));
                var auftrag = fake.Sent("SELECT TOP(1) tAuftrag.* FROM Verkauf.tAuftrag").Last();
                // The order lookup passes the SettlementID as the text "9001" for @cOrderId,
                // together with the settlement's user 2.
                Assert.That(new[] { auftrag["@cOrderId"], auftrag["@kUser"] }, Is.EqualTo(new object[] { "9001", 2 }));
                // Customer 42 from the fake order row is what the app state receives last.
                Assert.That(kunden.Last(), Is.EqualTo(new KundeKey(42)));
            }
        }

        /// <summary>
        /// Polls the condition every 20 ms for up to 30 seconds, running Application.DoEvents so
        /// queued UI work such as list view updates can proceed. On timeout it returns quietly, and
        /// the assertion that follows fails instead.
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
        public void AmazonAbrechnungsdatenPosDatasource_ShowsNothingWithoutASettlement_ThenTheChosenSettlementsEntries_SortedOnlyByKnownColumns()
        {
            // Without a settlement id the entries source sends no query and returns an empty
            // result.
            var positionen = new AmazonAbrechnungsdatenPosDatasource();
            Assert.That(positionen.GetData(), Is.Empty);
            Assert.That(Abfragen("SELECT pf_amazon_settlementpos."), Is.Empty);

            // The id is set as text but reaches @p0 as the long 9001.
            positionen.Filter.Amazonabrechnungdaten = "9001";
            // OrderId becomes a contains match, "%302-%".
            positionen.Filter.OrderId = "302-";
            // Only Amount is a known column. The second entry is dropped, so ORDER BY holds Amount
            // DESC alone.
            positionen.Filter.Sorting = new[] { new FilterSortInfo("Amount", ListSortDirection.Descending), new FilterSortInfo("Amount; DROP TABLE x", ListSortDirection.Ascending) };
            var eintrag = positionen.GetData().Single();

            // The row's AFN shows as the FBA text.
            Assert.That(eintrag.FulfillmentID, Is.EqualTo("Versand durch Amazon(FBA)"));
            Assert.That(new[] { eintrag.OrderID, eintrag.SKU, eintrag.TransactionType }, Is.EqualTo(new[] { "302-1234567-7654321", "A-5", "Order" }));
            var abfrage = fake.Statements.ToArray().Last(s => s.Key.StartsWith("SELECT pf_amazon_settlementpos."));
            Assert.That(abfrage.Key, Does.EndWith("WHERE pf_amazon_settlementpos.SettlementID = @p0 AND pf_amazon_settlementpos.OrderID LIKE @p1 ORDER BY pf_amazon_settlementpos.Amount DESC"));
            Assert.That(new[] { abfrage.Value["@p0"], abfrage.Value["@p1"] }, Is.EqualTo(new object[] { 9001L, "%302-%" }));
        }
    }
}
