/*
 * Drives the Amazon orders list of the marketplace datasource against one FakeConnection that
 * answers only the orders query and the positions query, then checks the SQL text and parameters
 * it has recorded. The test swaps four global hooks first: the record-layer connection, the
 * connection manager's login parameters, the manager's connection factory and the DB connection
 * factory. The finally block puts each one back, so later tests see the real ones again. Nothing
 * loads until Resume. After that, changing the filter, clicking the filter bar's clear button and
 * choosing an order each cause a new query through the same fake.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonBestellungsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonBestellungsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer;

namespace melveFen.Tests
{
    /// <summary>
    /// The marketplace window's Amazon orders list on a faked SQL Server: the orders that are neither deleted nor own
    /// fulfilment orders, their states as texts and colours, shipping fields editable only while the order is open, and
    /// the filter's account and search as parameters with only the known sort columns.
    /// </summary>
    [TestFixture]
    public class AmazonBestellverwaltungTests
    {
        [Test]
        public void MarktplatzVerwaltungDatasource_LoadsTheAmazonOrdersWhenShown_WithTheirStates_AndNarrowsThemByAccountAndSearch_AndTheFilterBarClearsThem_AndThePositionsOfTheChosenOne()
        {
            // The fake matches only on how the SQL starts and returns null for any other
            // statement. The order row has Status 40, VersandStatus 30 and Stornogrund -1. The
            // list turns these into "offen - Übernahmefehler", "teilversendet" and an empty
            // cancellation text.
            var fake = new FakeConnection((sql, parameter) => sql.StartsWith("SELECT Bestellungen.*", StringComparison.Ordinal)
                ? FakeConnection.Row("Id", 7, "AmazonBestellungId", 7, "UserId", 2, "UserName", "haendler-de", "OrderId", "302-1",
                    "Status", 40, "VersandStatus", 30, "OrderStatus", 30, "Stornogrund", -1, "ErrorMessage", "Menge falsch")
                : sql.StartsWith("SELECT Positionen.*", StringComparison.Ordinal)
                    ? FakeConnection.Row("Id", 11, "AmazonBestellungId", 7, "AmazonBestellungPosId", 11, "ArtNr", "A-1", "CustomUrl", "https://www.amazon.de/custom/11")
                    : null);
            // The current hooks are kept here so that the finally block can restore them whatever
            // the asserts do.
            var factory = DB.DatabaseConnectionFactory;
            var recordVerbindung = DB.Verbindung;
            // The settlement list beside it reads its accounts through the record layer: none.
            DB.Verbindung = () => new FakeConnection((sql, p) => null);
            // The manager's private _parameters field is read by reflection, because Setup below
            // overwrites the login and it has to be put back afterwards.
            var anmeldung = typeof(DbConnectionManager).GetField("_parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var angemeldet = anmeldung.GetValue(DbConnectionManager.Current);
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            var verbindungen = DbConnectionManager.ConnectionFactory;
            // Both the manager and the DB layer hand out the same fake, so every statement from
            // either path ends up in the one Statements list.
            DbConnectionManager.ConnectionFactory = _ => fake;
            DB.DatabaseConnectionFactory = _ => new DatabaseConnection(fake, false);
            try
            {
                // A freshly made datasource is still suspended, so GetData yields nothing and runs
                // no statement.
                var bestellungen = new MarktplatzVerwaltungDatasource().AmazonBestellverwaltung;
                Assert.That(bestellungen.GetData(), Is.Empty);
                Assert.That(fake.Statements, Is.Empty);

                bestellungen.Resume(false);
                var bestellung = bestellungen.GetData().Single();
                Assert.That(new object[] { bestellung.Id, bestellung.OrderId, bestellung.UserName, bestellung.Status, bestellung.VersandStatus, bestellung.Stornogrund, bestellung.IstUebernommen },
                    Is.EqualTo(new object[] { 7, "302-1", "haendler-de", "offen - Übernahmefehler", "teilversendet", string.Empty, true }));
                // By default, deleted orders and own fulfilment orders are excluded, and the
                // newest purchase date comes first.
                Assert.That(fake.Statements.Single().Key, Does.Contain("WHERE pf_amazon_bestellung.nDeleted = 0 AND pf_amazon_bestellung.kFulfillmentAuftrag = 0")
                    .And.EndWith(") AS Bestellungen ORDER BY Bestellungen.Purchasedate DESC"));

                // A failed import is orange whatever its shipping state, and its shipping address may still be mended.
                var zeile = new ListViewRenderArgs { ColumnName = MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_LA_Ort, BackgroundColor = Color.White };
                // BeforeRender sets the colour and editability of the cell named by ColumnName,
                // which here is the shipping city column.
                bestellung.BeforeRender(zeile);
                Assert.That((zeile.BackgroundColor, zeile.IsEditable), Is.EqualTo((Color.Orange, true)));

                // Only the known column reaches the ORDER BY. The second entry, which names no
                // known column, is dropped.
                bestellungen.Filter.Sorting = new[] { new FilterSortInfo("SumGesamtOfItemPrice", ListSortDirection.Descending), new FilterSortInfo("1; DROP TABLE x", ListSortDirection.Ascending) };
                bestellungen.Filter.AmazonUserForBinding = "haendler-de";
                bestellungen.Filter.SearchText = "302";
                bestellungen.GetData().ToList();
                var abfrage = fake.Statements.Last();
                // The account and the search text go in as parameters rather than into the SQL,
                // and one search value is shared by all four LIKE tests.
                Assert.That(abfrage.Key, Does.EndWith(" WHERE Bestellungen.UserName = @AmazonUser AND (Bestellungen.OrderId LIKE @Suche OR Bestellungen.BuyerName LIKE @Suche"
                    + " OR Bestellungen.RecipientName LIKE @Suche OR Bestellungen.BuyerEmail LIKE @Suche) ORDER BY Bestellungen.SumGesamtOfItemPrice DESC"));
                // The search text is wrapped in % on both sides, so "302" matches anywhere in the
                // field.
                Assert.That(new[] { abfrage.Value["AmazonUser"], abfrage.Value["Suche"] }, Is.EqualTo(new[] { "haendler-de", "%302%" }));

                // The orders control's filter bar: its clear button drops account and search, and the list loads every order again.
                using (var form = new System.Windows.Forms.Form())
                {
                    // The bar is bound to the very Filter object the list queries, so clearing the
                    // bar changes what the list loads next.
                    var filterBar = new AmazonBestellverwaltungFilterControl { DataSource = bestellungen.Filter };
                    form.Controls.Add(filterBar);
                    form.Show();
                    // buttonClear is a private field, so it is reached by reflection.
                    var leeren = (System.Windows.Forms.Button)typeof(AmazonBestellverwaltungFilterControl)
                        .GetField("buttonClear", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(filterBar);
                    leeren.PerformClick();
                }
                // Clear resets the account and the search to null but leaves the sorting alone, as
                // the next query shows.
                Assert.That((bestellungen.Filter.AmazonUserForBinding, bestellungen.Filter.SearchText), Is.EqualTo(((object)null, (string)null)));
                bestellungen.GetData().ToList();
                Assert.That(fake.Statements.Last().Key, Does.EndWith(") AS Bestellungen ORDER BY Bestellungen.SumGesamtOfItemPrice DESC"));

                // Its positions list loads nothing while no single order is chosen, then the chosen order's positions with the
                // position's key and customisation page that its actions use.
                var positionen = new AmazonBestellungPosListeDatasource();
                // The statement count is kept so the test can prove that the positions list runs
                // no query while no order is set.
                var anzahl = fake.Statements.Count;
                Assert.That(positionen.GetData(), Is.Empty);
                Assert.That(fake.Statements.Count, Is.EqualTo(anzahl));
                // Setting the order key alone lets the next GetData load its positions, passed as
                // kAmazonBestellung = 7.
                positionen.Filter.AmazonBestellung = bestellung.AmazonBestellungId;
                var position = positionen.GetData().Single();
                Assert.That((position.Business.AmazonBestellungPosId, position.Business.AmazonBestellungId, position.ArtNr, position.CustomUrl),
                    Is.EqualTo((11, 7, "A-1", "https://www.amazon.de/custom/11")));
                Assert.That(fake.Statements.Last().Value["kAmazonBestellung"], Is.EqualTo(7));
            }
            finally
            {
                // Each hook is put back from the value saved before the try block.
                DB.DatabaseConnectionFactory = factory;
                DB.Verbindung = recordVerbindung;
                DbConnectionManager.ConnectionFactory = verbindungen;
                anmeldung.SetValue(DbConnectionManager.Current, angemeldet);
            }
        }
    }
}
