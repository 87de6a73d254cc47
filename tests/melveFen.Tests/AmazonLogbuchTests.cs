using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Amazon;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The marketplace window's Amazon/eBay log book on a faked SQL Server: the Amazon log book's entries with their
    /// account, narrowed by account and category as parameters, and the chosen entry's details.
    /// </summary>
    [TestFixture]
    public class AmazonLogbuchTests
    {
        [Test]
        public void fLogbuch_ListsTheAmazonEntries_NarrowsThemByAccountAndCategory_AndShowsTheChosenOnesDetails()
        {
            var fake = new FakeConnection((sql, parameter) =>
            {
                if (sql.StartsWith("SELECT pf_user.cName", StringComparison.Ordinal))
                    return FakeConnection.Row("cName", "haendler-de");
                if (sql.StartsWith("SELECT DISTINCT pf_logbuch.cBereich", StringComparison.Ordinal))
                    return FakeConnection.Row("cBereich", "Berichtsanfrage");
                return sql.StartsWith("SELECT TOP 1000 pf_logbuch.kLogbuch", StringComparison.Ordinal)
                    ? FakeConnection.Row("kLogbuch", 7, "dErstellt", new DateTime(2026, 3, 1, 9, 30, 0), "cName", "haendler-de", "cBereich", "Berichtsanfrage",
                        "cText", "Fehler", "cDetails", "Bericht abgelehnt")
                    : null;
            });
            prireTec.DB.Verbindung = () => fake;
            try
            {
                using (var logbuch = new fLogbuch())
                {
                    logbuch.Show();
                    var eintraege = logbuch.Controls.Find("lvLogbuch", true).OfType<ListView>().Single();
                    Assert.That(eintraege.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(zelle => zelle.Text),
                        Is.EqualTo(new[] { "7", new DateTime(2026, 3, 1, 9, 30, 0).ToString("g"), "haendler-de", "Berichtsanfrage", "Fehler" }));
                    Assert.That(fake.Statements.Last().Key, Does.Not.Contain("WHERE"));

                    logbuch.Controls.Find("cbAccount", true).OfType<ComboBox>().Single().SelectedItem = "haendler-de";
                    logbuch.Controls.Find("cbKategorie", true).OfType<ComboBox>().Single().SelectedItem = "Berichtsanfrage";
                    var abfrage = fake.Statements.Last();
                    Assert.That(abfrage.Key, Does.Contain(" WHERE pf_user.cName = @cAccount AND pf_logbuch.cBereich = @cBereich ORDER BY pf_logbuch.dErstellt DESC"));
                    Assert.That(new[] { abfrage.Value["@cAccount"], abfrage.Value["@cBereich"] }, Is.EqualTo(new[] { "haendler-de", "Berichtsanfrage" }));

                    eintraege.Items[0].Selected = true;
                    Assert.That(logbuch.Controls.Find("tbDetails", true).Single().Text, Is.EqualTo("Bericht abgelehnt"));
                }
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }
    }
}
