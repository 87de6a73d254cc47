/*
 * Opens fLogbuch on a faked record-layer connection and checks what it lists and sends. The Amazon
 * tab's entries are narrowed by the account box, with the account sent as a parameter. The eBay
 * tab lists its entries with their account and text. After each test, TearDown puts DB.Verbindung
 * back on DB.ConnectionFactory.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Amazon;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The marketplace window's Amazon/eBay log book (its log book button opens fLogbuch): the entries that the Amazon calls
    /// write to pf_logbuch and the eBay calls to ebay_logbuch, on the record layer's faked connection.
    /// </summary>
    [TestFixture]
    public class AmazonLogbuchTests
    {
        [TearDown]
        public void Reset()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void Logbuch_NarrowsTheEntriesToTheChosenAccount_AndShowsTheChosenEntrysDetails()
        {
            // The two account names fill the account box.
            var konten = FakeConnection.Row("cName", "Amazon DE");
            konten.Rows.Add("Amazon FR");
            var fake = new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT pf_user.cName FROM dbo.pf_user"))
                    return konten;
                if (!sql.StartsWith("SELECT TOP 1000 pf_logbuch.kLogbuch"))
                    return null;
                // Entry 8 comes first and has no details. Whenever the statement carries
                // @cAccount, the fake drops the rows of other accounts, acting as the WHERE clause
                // would.
                var eintraege = FakeConnection.Row("kLogbuch", 8, "dErstellt", new DateTime(2026, 12, 2), "cName", "Amazon FR", "cBereich", "Abgleich", "cText", "Storno gesendet", "cDetails", "");
                eintraege.Rows.Add(7, new DateTime(2026, 12, 1), "Amazon DE", "Abgleich", "Versand abgelehnt", "Feed 12: Sendungsnummer fehlt");
                if (p.TryGetValue("@cAccount", out object konto))
                    eintraege.Rows.Cast<DataRow>().Where(zeile => !Equals(zeile["cName"], konto)).ToList().ForEach(eintraege.Rows.Remove);
                return eintraege;
            });
            prireTec.DB.Verbindung = () => fake;

            using (var logbuch = new fLogbuch())
            {
                logbuch.Show();
                var liste = logbuch.Controls.Find("lvLogbuch", true).OfType<ListView>().Single();
                var konto = logbuch.Controls.Find("cbAccount", true).OfType<ComboBox>().Single();
                // With no account chosen, both entries are listed in the order read, each item's
                // text being its key.
                Assert.That(liste.Items.Cast<ListViewItem>().Select(i => i.Text), Is.EqualTo(new[] { "8", "7" }));

                // Choosing an account reloads the list, which leaves only entry 7 as item 0.
                konto.SelectedItem = "Amazon DE";
                liste.Items[0].Selected = true;

                // Last is used because the opening load sent this statement before.
                var abfrage = fake.Statements.Last(s => s.Key.StartsWith("SELECT TOP 1000 pf_logbuch.kLogbuch"));
                Assert.That(abfrage.Key, Does.Contain(" WHERE pf_user.cName = @cAccount ORDER BY "));
                Assert.That(abfrage.Value["@cAccount"], Is.EqualTo("Amazon DE"));
                // Sub-item 4 holds the entry's text.
                Assert.That(liste.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text), Is.EqualTo(new[] { "Versand abgelehnt" }));
                Assert.That(logbuch.Controls.Find("tbDetails", true).Single().Text, Is.EqualTo("Feed 12: Sendungsnummer fehlt"));
            }
        }

        [Test]
        public void Logbuch_TheEbayTab_ListsTheEbayLogBooksEntriesWithTheirAccount_AndShowsTheChosenEntrysText()
        {
            var fake = new FakeConnection((sql, p) =>
            {
                if (!sql.StartsWith("SELECT TOP 1000 ebay_logbuch.dDatum"))
                    return null;
                var eintraege = FakeConnection.Row("dDatum", new DateTime(2026, 12, 2), "Name", "haendler-de", "cTitel", "Bestellungen eingelesen", "cText", "3 Bestellungen");
                eintraege.Rows.Add(new DateTime(2026, 12, 1), "haendler-at", "Storno kann nicht gesetzt werden", "Auftrag 7 ist versandt");
                return eintraege;
            });
            prireTec.DB.Verbindung = () => fake;

            using (var logbuch = new fLogbuch())
            {
                logbuch.Show();
                var liste = logbuch.Controls.Find("lvLogbuchEbay", true).OfType<ListView>().Single();
                ((TabControl)liste.Parent.Parent).SelectedTab = (TabPage)liste.Parent;
                Assert.That(liste.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + ": " + i.SubItems[2].Text),
                    Is.EqualTo(new[] { "haendler-de: Bestellungen eingelesen", "haendler-at: Storno kann nicht gesetzt werden" }));
                // Single also proves the eBay entries are read once. They are ordered newest
                // first, with the key breaking ties.
                Assert.That(fake.Statements.Single(s => s.Key.StartsWith("SELECT TOP 1000 ebay_logbuch.dDatum")).Key, Does.EndWith(" ORDER BY ebay_logbuch.dDatum DESC, ebay_logbuch.kLogbuch DESC"));

                // Item 1 is haendler-at's entry, whose text fills the details box.
                liste.Items[1].Selected = true;

                Assert.That(logbuch.Controls.Find("tbDetailsEbay", true).Single().Text, Is.EqualTo("Auftrag 7 ist versandt"));
            }
        }
    }
}
