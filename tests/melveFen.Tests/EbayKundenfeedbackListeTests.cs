/*
 * Tests the eBay buyer feedback list and its listing lookup against a fake connection. SetUp saves
 * the static DB.Verbindung factory and replaces it with a fake that answers three queries by their
 * opening text: marketplace domains, account names and one feedback row. TearDown puts the saved
 * factory back. The list test binds a data source to the control on a shown form, then polls the
 * message loop until rows, filtered queries and the buyer lookup have reached the fake. The
 * listing test installs its own fake and relies on TearDown to undo it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using melveFen.WawiKern;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Models;
using NUnit.Framework;
using prireTec;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums;

namespace melveFen.Tests
{
    /// <summary>
    /// The eBay buyer feedback list of the marketplace management on a faked connection: the control shows the ratings
    /// received from eBay with their listing and account, the filter's choices reach the query as parameters, and a
    /// chosen rating looks its buyer up among the customers by eBay name.
    /// </summary>
    [TestFixture]
    public class EbayKundenfeedbackListeTests
    {
        /// <summary>
        /// The factory in place before the test, kept so TearDown can restore it; DB.Verbindung is
        /// static and outlives this fixture.
        /// </summary>
        private Func<System.Data.Common.DbConnection> _verbindung;
        private FakeConnection fake;

        [SetUp]
        public void Database()
        {
            _verbindung = DB.Verbindung;
            // Statements are matched by their opening text in this order; every other statement
            // gets null from the fake.
            fake = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT DISTINCT ebay_sites.TopLevelDomain"))
                    return FakeConnection.Row("TopLevelDomain", "ebay.de");
                if (sql.StartsWith("SELECT ebay_user.Name"))
                    return FakeConnection.Row("Name", "haendler1");
                if (sql.StartsWith("SELECT ebay_data_feedback_in.kFeedbackIn"))
                    return FakeConnection.Row("kFeedbackIn", 4, "ItemID", "110022", "TransactionID", "0", "CommentingUser", "kaeufer1", "CommentType", "Negative",
                        "CommentText", "Kam zu spaet", "CommentTime", "2026-03-01T10:00:00", "FeedbackID", "F-9", "FeedbackRole", "Seller",
                        "Title", "Tischlampe", "cArtNr", "A-5", "cEbayUserName", "haendler1", "TopLevelDomain", "ebay.de");
                return null;
            });
            DB.Verbindung = () => fake;
            WawiKernStartup.Run(0, false);
        }

        [TearDown]
        public void Reset()
        {
            // Also undoes the fake that the second test installs without restoring it itself.
            DB.Verbindung = _verbindung;
        }

        [Test]
        public void EbayKundenfeedbackControl_ShowsTheReceivedRatings_FiltersByParameter_AndLooksTheBuyerUpByEbayName()
        {
            var dataSource = new EbayKundenfeedbackDataSource();
            using (var form = new Form())
            {
                var control = new EbayKundenfeedbackControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.DataSource = dataSource;
                // Rows are not assumed present after Resume; the test waits for them below.
                dataSource.Resume(true);
                // The list view is a private field read by reflection, so renaming dataListView
                // makes this return null and the cast and test fail.
                var listView = (DataListView)typeof(EbayKundenfeedbackControl).GetField("dataListView", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                Warten(() => listView.Items.Count > 0);

                // The texts of all columns of the first row; Has.Member checks only that they are
                // present, in any column order.
                var zeile = listView.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text).ToList();
                Assert.That(zeile, Has.Member("Tischlampe").And.Member("kaeufer1").And.Member("haendler1").And.Member("ebay.de"));
                // The account filter's choices come from the fake's answer to the ebay_user.Name
                // query.
                Assert.That(dataSource.Filter.EbayUsers, Is.EqualTo(new[] { "haendler1" }));

                dataSource.Filter.KundenfeedbackBewertung = KundenfeedbackBewertung.Negative;
                dataSource.Filter.EbayUserForBinding = "haendler1";
                // The rating was set before the account, so the awaited statement already carries
                // both conditions.
                Warten(() => fake.Statements.ToArray().Any(s => s.Key.Contains("ebay_user.Name = @p0")));

                // Last takes the newest matching statement, in case the filter changes issued more
                // than one.
                var abfrage = fake.Statements.ToArray().Last(s => s.Key.Contains("ebay_user.Name = @p0"));
                Assert.That(abfrage.Key, Does.Contain("WHERE ebay_user.Name = @p0 AND ebay_data_feedback_in.CommentType = @p1"));
                // The rating reaches the query as the enum's name, "Negative".
                Assert.That(new[] { abfrage.Value["@p0"], abfrage.Value["@p1"] }, Is.EqualTo(new object[] { "haendler1", "Negative" }));

                // The test selects nothing itself; it waits for the lookup and expects the
                // CommentingUser of the fake's row, kaeufer1, as @cEbayName.
                Warten(() => fake.Statements.ToArray().Any(s => s.Key.StartsWith("SELECT * FROM tKunde WHERE cEbayName")));
                Assert.That(fake.Statements.ToArray().Last(s => s.Key.StartsWith("SELECT * FROM tKunde WHERE cEbayName")).Value["@cEbayName"], Is.EqualTo("kaeufer1"));
            }
        }

        [Test]
        public void ARatingsListing_IsLookedUpByItsEbayNumber_AndANumberWithNoListingGivesNone()
        {
            // Only @ItemId "110022" gets kItem 31; for "999" the fake returns null, and
            // GetEbayItem is expected to give 0.
            var fakeListing = new FakeConnection((sql, p) => sql.StartsWith("SELECT dbo.ebay_item.kItem") && (string)p["@ItemId"] == "110022" ? FakeConnection.Row("kItem", 31) : null);
            DB.Verbindung = () => fakeListing;

            Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayKundenfeedbackTools.GetEbayItem(new prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenfeedbackListe.EbayKundenfeedbackBase { ItemId = "110022" }), Is.EqualTo(31));
            Assert.That(melveFen.Classes.Marktplatzverwaltung.Ebay.EbayKundenfeedbackTools.GetEbayItem(new prireTec.BusinessLayer.Marktplatzverwaltung.EbayKundenfeedbackListe.EbayKundenfeedbackBase { ItemId = "999" }), Is.EqualTo(0));
            var mode = melveFen.Classes.Marktplatzverwaltung.Ebay.EbayKundenfeedbackTools.GetEbayMode();
            Assert.That(mode.cDescriptionForPlatformNode, Is.EqualTo("Kundenfeedback"));
        }

        private static void Warten(Func<bool> bedingung)
        {
            // The deadline does not fail the test; once it passes, the next assertion fails
            // instead.
            var ende = DateTime.Now.AddSeconds(30);
            while (!bedingung() && DateTime.Now < ende)
            {
                // Lets the UI thread handle its pending messages so the control can load and show
                // the rows while the test waits.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
