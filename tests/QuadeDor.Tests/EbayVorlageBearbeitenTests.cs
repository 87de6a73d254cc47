using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Database;
using melveFen.Forms.Ebay.EbayItemForm;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The main program's eBay template editing (CYLATRO_EbayVorlageAngebotErstellenBearbeiten): the first commit's item form
    /// opens the template from ebay_item, and its OK saves what was changed through the form's own save. The database is a
    /// fake that knows the template, its article, its design template and the payment methods.
    /// </summary>
    [TestFixture]
    public class EbayVorlageBearbeitenTests
    {
        private static readonly string[] SpaltenEbayItem =
        {
            "kItem", "kEbayuser", "kArtikel", "Title", "TemplateName", "Type", "StartPrice", "Quantity", "ListingType", "Location", "PostalCode",
            "PaymentMethods", "cRueckgabeMoeglich", "htmlTemplate", "PrimaryCategoryId", "SiteID", "Currency",
        };

        private static DataTable Vorlage()
        {
            var tabelle = new DataTable();
            foreach (string spalte in SpaltenEbayItem)
                tabelle.Columns.Add(spalte, typeof(string));
            tabelle.Rows.Add("12", "3", "5", "Tasse blau", "Tassen", "V", "10", "3", "FixedPriceItem", "Berlin", "10115",
                "MoneyXferAccepted", "ReturnsNotAccepted", "4", "9355", "77", "EUR");
            return tabelle;
        }

        [Test]
        public void EbayVorlageAngebotErstellenBearbeiten_OpensTheTemplateInTheItemForm_AndOkSavesTheChangedTitle()
        {
            var stand = new melveFen.Tests.Verbindungsstand();
            var spalten = (System.Collections.IDictionary)typeof(prireTec.cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            var vorher = new System.Collections.Hashtable(spalten);
            lock (spalten)
                spalten.Clear();
            var fake = new FakeConnection((sql, p) =>
            {
                if (sql == "SELECT TOP 0 * FROM ebay_item" || sql.StartsWith("SELECT * FROM ebay_item WHERE", StringComparison.Ordinal))
                    return Vorlage();
                if (sql.StartsWith("SELECT TOP 0 * FROM", StringComparison.Ordinal))
                    return FakeConnection.Row("kEbayBeschreibungsTemplate", 0, "kItem", 0, "PaymentInstructions", "");
                if (sql.StartsWith("SELECT COUNT(*) FROM ebay_item", StringComparison.Ordinal))
                    return FakeConnection.Row("n", 1);
                if (sql.StartsWith("SELECT COUNT(*)", StringComparison.Ordinal))
                    return FakeConnection.Row("n", 0);
                if (sql.Contains("FROM tArtikel WHERE"))
                    return FakeConnection.Row("kArtikel", 5, "cArtNr", "A-5", "cName", "Tasse", "nIstVater", 0, "cLagerAktiv", "N");
                if (sql.Contains("FROM ebay_vw_htmltemplate"))
                    return FakeConnection.Row("kEbayHtmlTemplate", 4, "cHtmlTemplateName", "Standard");
                if (sql.StartsWith("INSERT INTO ebay_beschreibungstemplate", StringComparison.Ordinal))
                    return FakeConnection.Row("k", 30);
                if (sql.Contains("FROM ebay_de_zahlungsmethoden"))
                    return FakeConnection.Row("PaymentOption", "MoneyXferAccepted", "DisplayText", "Überweisung");
                return null;
            });
            var verbindung = prireTec.DB.Verbindung;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            prireTec.DB.Verbindung = () => fake;
            DbConnectionManager.ConnectionFactory = _ => fake;
            string geoeffnet = null;
            var meldungen = new List<string>();
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                // A message of the form (a failed validation) is noted and closed, so the test ends with what it said.
                foreach (Form meldung in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !(f is EbayItemForm)).ToList())
                {
                    meldungen.Add(string.Join(" ", meldung.Controls.Cast<Control>().Select(c => c.Text)));
                    meldung.Close();
                }
                var form = Application.OpenForms.OfType<EbayItemForm>().FirstOrDefault(f => f.Visible);
                if (form == null || geoeffnet != null)
                {
                    if (form != null)
                        form.DialogResult = DialogResult.Cancel;
                    return;
                }
                geoeffnet = form.Controls.Find("tbTitle", true).Single().Text + " / " + form.Controls.Find("tbTemplateName", true).Single().Text;
                form.Controls.Find("tbTitle", true).Single().Text = "Tasse rot";
                ((Button)form.Controls.Find("btnOk", true).Single()).PerformClick();
            };
            Application.Idle += idle;
            try
            {
                int result = new CQuadeDor().CYLATRO_EbayVorlageAngebotErstellenBearbeiten("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 5, 12, 9355, 3, 0, 0);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(meldungen, Is.Empty);
                Assert.That(geoeffnet, Is.EqualTo("Tasse blau / Tassen"));
                var speichern = fake.Statements.Single(s => s.Key.StartsWith("UPDATE ebay_item SET", StringComparison.Ordinal));
                int titel = speichern.Key.IndexOf("[Title] = ", StringComparison.Ordinal) + "[Title] = ".Length;
                Assert.That(speichern.Value[speichern.Key.Substring(titel).Split(',', ' ')[0]], Is.EqualTo("Tasse rot"));
                Assert.That(Convert.ToInt32(speichern.Value["@pk0"]), Is.EqualTo(12));
            }
            finally
            {
                Application.Idle -= idle;
                prireTec.DB.Verbindung = verbindung;
                DbConnectionManager.ConnectionFactory = verbindungen;
                stand.Zuruecksetzen();
                lock (spalten)
                {
                    spalten.Clear();
                    foreach (System.Collections.DictionaryEntry eintrag in vorher)
                        spalten[eintrag.Key] = eintrag.Value;
                }
            }
        }
    }
}
