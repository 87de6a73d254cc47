/*
 * Checks the Amazon offers-to-enable list through its control. A FakeConnection answers the
 * account names query with haendler-de and the offers query with two rows, and records each
 * statement. The static connection hooks and DbConnectionManager's private _parameters are swapped
 * for the fake and restored in finally. The list sends nothing until resumed. After that, its rows
 * are checked for state text, product id kind, fulfilment channel and colour, and the account and
 * search choices are checked to reach the query as parameters.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonAufzuschaltendeAngebotsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonAufzuschaltendeAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The marketplace window's Amazon offers to enable on a faked SQL Server: the new offers of pf_amazon_angebot_neu
    /// load when their list is shown, with their state as text and colour and the product id's kind, and narrow by
    /// account and search as parameters.
    /// </summary>
    [TestFixture]
    public class AmazonAufzuschaltendeAngeboteTests
    {
        [Test]
        public void AmazonAufzuschaltendeAngeboteControl_ShowsTheNewOffersWhenShown_WithTheirState_AndNarrowsThemByAccountAndSearch()
        {
            var fake = new FakeConnection((sql, parameter) =>
            {
                if (sql.StartsWith("SELECT pf_user.cName", StringComparison.Ordinal))
                    return FakeConnection.Row("cName", "haendler-de");
                if (!sql.StartsWith("SELECT Angebote.*", StringComparison.Ordinal))
                    return null;
                // A-1 has ProductIdType 4, Status 10 and FulfillmentChannel 1, and the view model
                // shows these as EAN, Fehler and AFN. B-2 below has 1, 5 and 0, which show as
                // ASIN, in Bearbeitung and MFN.
                var angebote = FakeConnection.Row("Id", "2|3|A-1", "SellerSku", "A-1", "Name", "Tasse", "Price", 9.9m, "Ean", "4006381333931",
                    "ProductIdType", 4, "Status", 10, "LetzerFehler", "Keine ASIN / EAN / UPC / ISBN angegeben", "FulfillmentChannel", 1, "UserId", 2, "Plattform", 3);
                // B-2's DBNull Ean comes out as null in the view model.
                angebote.Rows.Add("2|3|B-2", "B-2", "Teller", 5m, DBNull.Value, 1, 5, DBNull.Value, 0, 2, 3);
                return angebote;
            });
            var verbindung = DB.Verbindung;
            var factory = DB.DatabaseConnectionFactory;
            var verbindungen = DbConnectionManager.ConnectionFactory;
            var anmeldung = typeof(DbConnectionManager).GetField("_parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var angemeldet = anmeldung.GetValue(DbConnectionManager.Current);
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            DB.Verbindung = () => fake;
            DbConnectionManager.ConnectionFactory = _ => fake;
            DB.DatabaseConnectionFactory = _ => new DatabaseConnection(fake, false);
            try
            {
                var liste = new MarktplatzVerwaltungDatasource().AmazonAufzuschaltendeAngebote;
                using (var form = new Form())
                {
                    var control = new AmazonAufzuschaltendeAngeboteControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    control.DataSource = liste;
                    // The control already has its data source, but the list is still suspended, so
                    // no offers query is sent.
                    Application.DoEvents();
                    Assert.That(fake.Statements.Where(anweisung => anweisung.Key.StartsWith("SELECT Angebote.*", StringComparison.Ordinal)), Is.Empty);

                    liste.Resume(true);
                    var angebote = (DataListView)typeof(AmazonAufzuschaltendeAngeboteControl).GetField("dataListView", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                    Warten(() => angebote.Items.Count == 2);
                    // With no choices the list sorts by SellerSku ascending.
                    Assert.That(fake.Statements.Last().Key, Does.Contain("FROM dbo.pf_amazon_angebot_neu").And.EndWith(") AS Angebote ORDER BY Angebote.SellerSku ASC"));
                    var zeilen = angebote.Objects.Cast<AmazonAufzuschaltendesAngebotViewModel>().ToList();
                    Assert.That(zeilen.Select(zeile => (zeile.SellerSku, zeile.Status, zeile.ProductIdType, zeile.Ean, zeile.FulfillmentChannel)),
                        Is.EqualTo(new[] { ("A-1", "Fehler", "EAN", "4006381333931", "AFN"), ("B-2", "in Bearbeitung", "ASIN", null, "MFN") }));
                    var farbe = new ListViewRenderArgs { BackgroundColor = Color.White };
                    // The Fehler row turns a white cell LightSalmon.
                    zeilen[0].BeforeRender(farbe);
                    Assert.That(farbe.BackgroundColor, Is.EqualTo(Color.LightSalmon));

                    // Each choice triggers a reload. The wait ends once the latest statement
                    // carries @Suche, meaning the search has reached the query.
                    liste.Filter.AmazonUserForBinding = "haendler-de";
                    liste.Filter.SearchText = "4006";
                    Warten(() => fake.Statements.Last().Key.Contains("@Suche"));
                    var abfrage = fake.Statements.Last();
                    Assert.That(abfrage.Key, Does.Contain(" WHERE Angebote.PfUsername = @AmazonUser AND (Angebote.Asin LIKE @Suche OR Angebote.Isbn LIKE @Suche"));
                    // The search text is wrapped in % for a contains match, and the account goes
                    // in as @AmazonUser.
                    Assert.That(new[] { abfrage.Value["AmazonUser"], abfrage.Value["Suche"] }, Is.EqualTo(new[] { "haendler-de", "%4006%" }));
                }
            }
            finally
            {
                // The hooks are static and shared by all tests, so they are restored whether or
                // not the assertions passed.
                DB.Verbindung = verbindung;
                DB.DatabaseConnectionFactory = factory;
                DbConnectionManager.ConnectionFactory = verbindungen;
                anmeldung.SetValue(DbConnectionManager.Current, angemeldet);
            }
        }

        /// <summary>
        /// Polls every 20 ms for up to 30 seconds, running Application.DoEvents so the background
        /// load can update the list view; on timeout it returns quietly.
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
    }
}
