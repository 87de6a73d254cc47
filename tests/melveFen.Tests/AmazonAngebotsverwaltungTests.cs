/*
 * Checks the Amazon offers list of the marketplace window through its control. A FakeConnection
 * answers the marketplace names query with Amazon.de and the offers query with two rows, and
 * records each statement. The static connection hooks and DbConnectionManager's private
 * _parameters are swapped for the fake and restored in finally. The control is shown while the
 * list is suspended, then resumed and checked for its rows' cell colours through Farbe. After that
 * it is narrowed by three filter choices and cleared through its filter bar. Because loads run in
 * the background, Gesendet copies the statements under the fake's lock and Warten pumps the UI
 * until a condition holds.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonAngebotsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAngebotsListe;

namespace melveFen.Tests
{
    /// <summary>
    /// The marketplace window's Amazon offers list on a faked SQL Server: the offers of pf_amazon_angebot load when the list
    /// is shown, coloured by the first commit's view model after the old offers list's states, and its filter bar's
    /// choices narrow them with the old list's conditions and the values as parameters.
    /// </summary>
    [TestFixture]
    public class AmazonAngebotsverwaltungTests
    {
        [Test]
        public void AmazonAngebotsverwaltungControl_ShowsTheOffersWhenShown_ColouredByTheirState_AndTheFilterBarNarrowsThem()
        {
            var fake = new FakeConnection((sql, parameter) =>
            {
                // The marketplace names query gets Amazon.de, the value the filter chooses later.
                if (sql.StartsWith("SELECT DISTINCT tPlattform.cName", StringComparison.Ordinal))
                    return FakeConnection.Row("cName", "Amazon.de");
                if (!sql.StartsWith("SELECT Angebote.*", StringComparison.Ordinal))
                    return null;
                // Row A-1 is marked for deletion, has article 7 and an AMAZON_EU channel with an
                // UNSELLABLE condition. Row B-2 below has no delete mark, no article and the
                // DEFAULT channel, which gives the two colour cases checked later.
                var angebote = FakeConnection.Row("Id", "2|3|A-1", "Itemname", "Tasse", "SellerSku", "A-1", "Price", 9.9m, "Delete", (short)1,
                    "ArtikelId", 7, "LagerSenden", 1, "FulfillmentChannel", "AMAZON_EU", "WarehouseConditiontype", "UNSELLABLE", "LagerAktiv", true);
                angebote.Rows.Add("2|3|B-2", "Teller", "B-2", 5m, DBNull.Value, DBNull.Value, 1, "DEFAULT", DBNull.Value, true);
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
                var liste = new MarktplatzVerwaltungDatasource().AmazonAngebotsverwaltung;
                using (var form = new Form())
                {
                    var control = new AmazonAngebotsverwaltungControl { Dock = DockStyle.Fill };
                    form.Controls.Add(control);
                    form.Show();
                    control.DataSource = liste;
                    // DoEvents lets the control react to its new data source. The list is still
                    // suspended, so no offers query may appear yet.
                    Application.DoEvents();
                    Assert.That(fake.Statements.Where(anweisung => anweisung.Key.StartsWith("SELECT Angebote.*", StringComparison.Ordinal)), Is.Empty);

                    // Resume starts the load, and the two rows reach the list view later, which is
                    // why the test waits.
                    liste.Resume(true);
                    var angebote = (DataListView)typeof(AmazonAngebotsverwaltungControl).GetField("dataListView", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(control);
                    Warten(() => angebote.Items.Count == 2);
                    // The check accepts either line ending after the table name, so it does not
                    // depend on how the SQL text's lines end.
                    Assert.That(fake.Statements.Last().Key, Does.Contain("FROM dbo.pf_amazon_angebot\n").Or.Contain("FROM dbo.pf_amazon_angebot\r\n"));
                    // Without filter choices there is no WHERE, and the default sort is by
                    // Itemname ascending.
                    Assert.That(fake.Statements.Last().Key, Does.Not.Contain(" WHERE ").And.EndWith(") AS Angebote ORDER BY Angebote.Itemname ASC"));
                    var zeilen = angebote.Objects.Cast<AmazonAngebotViewmodel>().ToList();
                    // The old list's states: an offer marked for deletion (nDelete 1) is salmon, one without an article peach;
                    // an FBA offer that cannot be sold shows its stock red.
                    Assert.That(zeilen.Select(zeile => (zeile.SellerSku, Farbe(zeile, "Name"), Farbe(zeile, "Bestand Amazon"))), Is.EqualTo(new[]
                    {
                        ("A-1", Color.LightSalmon, Color.Red), ("B-2", Color.PeachPuff, Color.PeachPuff)
                    }));

                    // The three choices become the marketplace name parameter, the condition that
                    // excludes the DEFAULT fulfilment channel, and a %-wrapped search, as asserted
                    // below.
                    liste.Filter.AmazonMarktplatzForBinding = "Amazon.de";
                    liste.Filter.AmazonAngebotsFilterStyle = AmazonAngebotsFilterStyle.NurFbaAngebote;
                    liste.Filter.IsbnEtc = "Tas";
                    // Each choice reloads; the loads' queries may end in any order: the one with all three choices is read.
                    Warten(() => Gesendet(fake).Any(anweisung => anweisung.Key.Contains("@Suche")));
                    var abfrage = Gesendet(fake).Last(anweisung => anweisung.Key.Contains("@Suche"));
                    Assert.That(abfrage.Key, Does.Contain(" WHERE tPlattform.cName = @AmazonMarktplatz AND pf_amazon_angebot.cFulfillmentChannel!='DEFAULT' AND (pf_amazon_angebot.cASIN1 LIKE @Suche"));
                    Assert.That(new[] { abfrage.Value["AmazonMarktplatz"], abfrage.Value["Suche"] }, Is.EqualTo(new[] { "Amazon.de", "%Tas%" }));

                    // Statements sent before the clear are skipped below, so an earlier unfiltered
                    // load cannot satisfy the check.
                    var anzahl = Gesendet(fake).Count;
                    // The filter bar is taken as the only one among the children of the control's
                    // first child control, and its private buttonClear is read by reflection.
                    var leeren = (Button)typeof(AmazonAngebotsverwaltungFilterControl).GetField("buttonClear", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .GetValue(control.Controls[0].Controls.OfType<AmazonAngebotsverwaltungFilterControl>().Single());
                    leeren.PerformClick();
                    Func<bool> ungefiltert = () => Gesendet(fake).Skip(anzahl).Any(anweisung => anweisung.Key.StartsWith("SELECT Angebote.*", StringComparison.Ordinal) && !anweisung.Key.Contains(" WHERE "));
                    Warten(ungefiltert);
                    // The condition is asserted again after the wait because Warten returns
                    // quietly on timeout.
                    Assert.That(ungefiltert(), Is.True, "the cleared filter bar loads the offers without a condition");
                    // Clear also resets the filter style to Alle.
                    Assert.That(liste.Filter.AmazonAngebotsFilterStyle, Is.EqualTo(AmazonAngebotsFilterStyle.Alle));
                }
            }
            finally
            {
                DB.Verbindung = verbindung;
                DB.DatabaseConnectionFactory = factory;
                DbConnectionManager.ConnectionFactory = verbindungen;
                anmeldung.SetValue(DbConnectionManager.Current, angemeldet);
            }
        }

        /// <summary>The statements sent so far, read under the faked connection's lock (the list loads in the background).</summary>
        private static System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IDictionary<string, object>>> Gesendet(FakeConnection fake)
        {
            // The copy is taken inside the lock, so callers can enumerate it while background
            // loads keep adding statements.
            lock (fake.Statements)
                return fake.Statements.ToList();
        }

        /// <summary>
        /// Renders a white cell of the given column through the row's BeforeRender and returns the
        /// colour it is left with. White coming back means the row's state gave that column no
        /// colour.
        /// </summary>
        private static Color Farbe(AmazonAngebotViewmodel zeile, string spalte)
        {
            var zelle = new ListViewRenderArgs { ColumnName = spalte, BackgroundColor = Color.White };
            zeile.BeforeRender(zelle);
            return zelle.BackgroundColor;
        }

        /// <summary>
        /// Polls every 20 ms for up to 30 seconds, pumping UI messages between checks; on timeout
        /// it returns without an error.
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
