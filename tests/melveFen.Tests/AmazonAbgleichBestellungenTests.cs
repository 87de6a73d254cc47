/*
 * Checks the Amazon orders-to-update list of the marketplace data source against a FakeConnection
 * that answers the order and position queries with one row each and records every statement with
 * its parameters. The test swaps the static connection hooks of DB and DbConnectionManager,
 * including the manager's private _parameters, and restores all of them in the finally block so
 * later tests see the usual wiring. The list is checked while suspended, after Resume, after
 * filter changes, and after the filter bar's clear button. The positions source is then checked
 * for the chosen order's AmazonBestellungId.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichBestellungsListe.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichBestellungsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer;

namespace melveFen.Tests
{
    /// <summary>
    /// The marketplace window's Amazon orders to update on a faked SQL Server: the orders whose shipment or cancellation
    /// the next sync sends, loaded when their list is shown, narrowed by account and search as parameters with only the
    /// known sort columns.
    /// </summary>
    [TestFixture]
    public class AmazonAbgleichBestellungenTests
    {
        [Test]
        public void MarktplatzVerwaltungDatasource_LoadsTheOrdersWithAnUnsentShipmentOrCancellationWhenShown_NarrowsThemByAccountAndSearch_AndTheFilterBarClearsThem_AndThePositionsOfTheChosenOne()
        {
            // The fake tells statements apart by their ordinal start. The order query gets order
            // 7, and the position query gets a position of that order with VersandStatus 1 and
            // ErrorCode 3. Every other statement gets null.
            var fake = new FakeConnection((sql, parameter) => sql.StartsWith("SELECT Bestellungen.*", StringComparison.Ordinal)
                ? FakeConnection.Row("Id", 7, "AmazonBestellungId", 7, "OrderId", "302-1", "Name", "haendler-de", "ItemPromotionDiscount", 1.5m)
                : sql.StartsWith("SELECT Positionen.*", StringComparison.Ordinal)
                    ? FakeConnection.Row("Id", 11, "AmazonBestellungId", 7, "ArtNr", "A-1", "QuantityPurchased", 2, "VersandStatus", 1, "ErrorCode", 3)
                    : null);
            // The current hooks are kept so the finally block can put each of them back.
            var factory = DB.DatabaseConnectionFactory;
            var recordVerbindung = DB.Verbindung;
            // DB.Verbindung hands out a second fake that answers nothing, so fake.Statements
            // records only what goes through the two connection factories.
            DB.Verbindung = () => new FakeConnection((sql, p) => null);
            // The manager's private _parameters are read by reflection so that the fake connection
            // string set up below can be undone.
            var anmeldung = typeof(DbConnectionManager).GetField("_parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var angemeldet = anmeldung.GetValue(DbConnectionManager.Current);
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            DB.DatabaseConnectionFactory = _ => new DatabaseConnection(fake, false);
            try
            {
                // A fresh data source keeps this list suspended: GetData returns nothing and sends
                // no statement until Resume is called.
                var bestellungen = new MarktplatzVerwaltungDatasource().AmazonAbgleichBestellungen;
                Assert.That(bestellungen.GetData(), Is.Empty);
                Assert.That(fake.Statements, Is.Empty);

                // Resume(false) lets the list load. The single statement is the unfiltered query,
                // which sorts by OrderId ascending when no sorting is set.
                bestellungen.Resume(false);
                var bestellung = bestellungen.GetData().Single();
                Assert.That(new object[] { bestellung.Id, bestellung.OrderId, bestellung.Name, bestellung.ItemPromotionDiscount },
                    Is.EqualTo(new object[] { 7, "302-1", "haendler-de", 1.5m }));
                // The two dBearbeitet IS NULL conditions restrict the list to orders whose
                // shipment or cancellation is still unprocessed.
                Assert.That(fake.Statements.Single().Key, Does.Contain("AND pf_amazon_bestellung_versand.dBearbeitet IS NULL)")
                    .And.Contain("AND pf_amazon_bestellung_storno.dBearbeitet IS NULL)")
                    .And.EndWith(") AS Bestellungen ORDER BY Bestellungen.OrderId ASC"));

                // Only the known PurchaseDate column reaches ORDER BY. The second entry names no
                // column and is dropped, as the assertion below shows.
                bestellungen.Filter.Sorting = new[] { new FilterSortInfo("PurchaseDate", ListSortDirection.Descending), new FilterSortInfo("1; DROP TABLE x", ListSortDirection.Ascending) };
                bestellungen.Filter.AmazonUserForBinding = "haendler-de";
                bestellungen.Filter.BestellNrEtc = "302";
                // ToList forces the query so that its recorded statement can be read.
                bestellungen.GetData().ToList();
                var abfrage = fake.Statements.Last();
                Assert.That(abfrage.Key, Does.EndWith(" WHERE Bestellungen.Name = @AmazonUser AND (Bestellungen.OrderId LIKE @Suche OR Bestellungen.BuyerName LIKE @Suche"
                    + " OR Bestellungen.RecipientName LIKE @Suche) ORDER BY Bestellungen.PurchaseDate DESC"));
                // The search text is wrapped in % on both sides, so "302" matches any order
                // number, buyer or recipient containing it.
                Assert.That(new[] { abfrage.Value["AmazonUser"], abfrage.Value["Suche"] }, Is.EqualTo(new[] { "haendler-de", "%302%" }));

                // The filter bar's clear button drops account and search, and the list loads every order to update again.
                using (var form = new System.Windows.Forms.Form())
                {
                    // The filter bar binds to the list's own filter object, so clearing it changes
                    // what the list queries next.
                    var filterBar = new AmazonAbgleichBestellungenFilterControl { DataSource = bestellungen.Filter };
                    form.Controls.Add(filterBar);
                    form.Show();
                    // buttonClear is private and is reached by reflection.
                    var leeren = (System.Windows.Forms.Button)typeof(AmazonAbgleichBestellungenFilterControl)
                        .GetField("buttonClear", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(filterBar);
                    leeren.PerformClick();
                }
                // Clear sets both the account and the search to null.
                Assert.That((bestellungen.Filter.AmazonUserForBinding, bestellungen.Filter.BestellNrEtc), Is.EqualTo(((object)null, (string)null)));
                bestellungen.GetData().ToList();
                // The earlier PurchaseDate DESC sort survives the clear, so clearing leaves
                // Sorting untouched while the WHERE part disappears.
                Assert.That(fake.Statements.Last().Key, Does.EndWith(") AS Bestellungen ORDER BY Bestellungen.PurchaseDate DESC"));

                // The positions list loads nothing while no single order is chosen, then the chosen order's positions with
                // their shipping state, an error of the shipping confirmation coloured as the old list does.
                var positionen = new AmazonAbgleichBestellungPosDataSource();
                // The statement count taken before asking the positions source shows that an unset
                // order sends no query.
                var anzahl = fake.Statements.Count;
                Assert.That(positionen.GetData(), Is.Empty);
                Assert.That(fake.Statements.Count, Is.EqualTo(anzahl));
                // Setting the order's key (7 here) lets the positions query run, with the key
                // passed as @kAmazonBestellung.
                positionen.Filter.AmazonAbgleichBestellung = bestellung.AmazonBestellungId;
                var position = positionen.GetData().Single();
                var zelle = new ListViewRenderArgs { BackgroundColor = Color.White };
                // VersandStatus 1 reads as "teilversendet", and ErrorCode 3 turns the white cell
                // LightSalmon.
                position.BeforeRender(zelle);
                Assert.That((position.ArtNr, position.QuantityPurchased, position.VersandStatus, zelle.BackgroundColor), Is.EqualTo(("A-1", 2, "teilversendet", Color.LightSalmon)));
                Assert.That(fake.Statements.Last().Key, Does.Contain("WHERE pf_amazon_bestellungpos.kAmazonBestellung = @kAmazonBestellung"));
                Assert.That(fake.Statements.Last().Value["kAmazonBestellung"], Is.EqualTo(7));
            }
            finally
            {
                // The hooks are static and shared by every test, so they are restored even when an
                // assertion failed.
                DB.DatabaseConnectionFactory = factory;
                DB.Verbindung = recordVerbindung;
                DbConnectionManager.ConnectionFactory = verbindungen;
                anmeldung.SetValue(DbConnectionManager.Current, angemeldet);
            }
        }
    }
}
