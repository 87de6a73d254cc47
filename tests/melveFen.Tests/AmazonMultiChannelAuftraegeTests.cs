using System;
using System.Drawing;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The marketplace window's Amazon multi-channel fulfilment orders on a faked SQL Server: the fulfilment orders with
    /// their state and delivery priority load when their list is shown and narrow by the search as a parameter; the
    /// positions list reads the chosen order's positions only.
    /// </summary>
    [TestFixture]
    public class AmazonMultiChannelAuftraegeTests
    {
        [Test]
        public void MarktplatzVerwaltungDatasource_LoadsTheFulfilmentOrdersWhenShown_AndThePositionsOfTheChosenOne()
        {
            var fake = new FakeConnection((sql, parameter) =>
            {
                if (sql.StartsWith("SELECT Auftraege.*", StringComparison.Ordinal))
                    return FakeConnection.Row("Id", 4, "FulfillmentAuftragId", 4, "Bestellnummer", "AU-7", "Status", 40, "Lieferprioritaet", "expedited",
                        "FulfillmentDienstleister", 1, "WarenlagerFulfillment", 2, "PfUsername", "haendler-de");
                if (sql.StartsWith("SELECT Positionen.*", StringComparison.Ordinal))
                    return FakeConnection.Row("Id", 9, "FulfillmentAuftragPosId", 9, "ArtNr", "A-1", "Anzahl", 2m, "Status", 50);
                return null;
            });
            var factory = DB.DatabaseConnectionFactory;
            var recordVerbindung = DB.Verbindung;
            // The settlement list beside it reads its accounts through the record layer: none.
            DB.Verbindung = () => new FakeConnection((sql, p) => null);
            var anmeldung = typeof(DbConnectionManager).GetField("_parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var angemeldet = anmeldung.GetValue(DbConnectionManager.Current);
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            var verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => fake;
            DB.DatabaseConnectionFactory = _ => new DatabaseConnection(fake, false);
            try
            {
                var auftraege = new MarktplatzVerwaltungDatasource().AmazonMultiChannelAuftraege;
                Assert.That(auftraege.GetData(), Is.Empty);
                Assert.That(fake.Statements, Is.Empty);

                auftraege.Resume(false);
                var auftrag = auftraege.GetData().Single();
                Assert.That(new object[] { auftrag.Id, auftrag.Bestellnummer, auftrag.Status, auftrag.Lieferprioritaet, auftrag.FulfillmentDienstleister, auftrag.PfUsername },
                    Is.EqualTo(new object[] { 4, "AU-7", "Fehler", AmazonMultiChannelAuftragViewModel.LieferprioritaetStatus.Expedited, "Amazon", "haendler-de" }));
                var zeile = new ListViewRenderArgs { BackgroundColor = Color.White };
                auftrag.BeforeRender(zeile);
                Assert.That(zeile.BackgroundColor, Is.EqualTo(Color.Red));
                Assert.That(fake.Statements.Single().Key, Does.Contain("FROM dbo.tFulfillmentAuftrag").And.EndWith(") AS Auftraege ORDER BY Auftraege.ErstelltAm DESC"));

                auftraege.Filter.SearchText = "AU-7";
                auftraege.GetData().ToList();
                Assert.That(fake.Statements.Last().Key, Does.Contain(" WHERE (Auftraege.Bestellnummer LIKE @Suche OR Auftraege.Lieferscheinnummer LIKE @Suche"));
                Assert.That(fake.Statements.Last().Value["Suche"], Is.EqualTo("%AU-7%"));

                var positionen = new AmazonMultiChannelAuftragPosDatasource();
                var anzahl = fake.Statements.Count;
                Assert.That(positionen.GetData(), Is.Empty);
                Assert.That(fake.Statements.Count, Is.EqualTo(anzahl));
                positionen.Filter.AmazonFulfillmentAuftrag = auftrag.Id;
                var position = positionen.GetData().Single();
                Assert.That((position.ArtNr, position.Anzahl, position.Status), Is.EqualTo(("A-1", 2m, "Abgeschlossen")));
                Assert.That(fake.Statements.Last().Value["kFulfillmentAuftrag"], Is.EqualTo(4));
            }
            finally
            {
                DB.DatabaseConnectionFactory = factory;
                DB.Verbindung = recordVerbindung;
                DbConnectionManager.ConnectionFactory = verbindungen;
                anmeldung.SetValue(DbConnectionManager.Current, angemeldet);
            }
        }
    }
}
