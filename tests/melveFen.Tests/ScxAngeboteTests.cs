using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.SCXAngeboteListe;

namespace melveFen.Tests
{
    /// <summary>
    /// The further channels' offer list of the marketplace window on a faked connection: the window's data source loads it
    /// only when shown, the node's mode reaches the query as a parameter, and the chosen offer's errors are read for it
    /// alone.
    /// </summary>
    [TestFixture]
    public class ScxAngeboteTests
    {
        [Test]
        public void MarktplatzVerwaltungDatasource_LoadsTheOffersOfTheNodesMode_AndTheChosenOffersErrors()
        {
            var factory = DB.DatabaseConnectionFactory;
            var recordVerbindung = DB.Verbindung;
            // The settlement list beside it reads its accounts through the record layer: none.
            DB.Verbindung = () => new FakeConnection((sql, p) => null);
            var anmeldung = typeof(DbConnectionManager).GetField("_parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var angemeldet = anmeldung.GetValue(DbConnectionManager.Current);
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            var abfragen = new List<(string Sql, Dictionary<string, object> Werte)>();
            var verbindung = Substitute.For<IDatabaseConnection>();
            verbindung.Query<SCXAngeboteBase>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
            {
                abfragen.Add((call.ArgAt<string>(0), new Dictionary<string, object>((Dictionary<string, object>)call.ArgAt<object>(1))));
                return new List<SCXAngeboteBase>
                {
                    new SCXAngeboteBase { Id = 4, kOffer = 4, SKU = "SKU-4", Channel = "Kaufland", ArtikelId = 9, Status = (byte)ScxAngebotStatus.Liste, WawiStatus = (int)ScxAngebotWawiStatus.Fehler }
                };
            });
            verbindung.Query<ScxAngeboteFehlerBase>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(call =>
            {
                abfragen.Add((call.ArgAt<string>(0), new Dictionary<string, object>((Dictionary<string, object>)call.ArgAt<object>(1))));
                return new List<ScxAngeboteFehlerBase> { new ScxAngeboteFehlerBase { kOffer = 4, Code = "E-1", Message = "EAN fehlt" } };
            });
            DB.DatabaseConnectionFactory = _ => verbindung;
            try
            {
                var dataSource = new MarktplatzVerwaltungDatasource();
                dataSource.Suspend();
                var angebote = dataSource.ScxDatasource.ScxAngebote;
                Assert.That(dataSource.ScxDatasource.Connection, Is.SameAs(verbindung));
                Assert.That(angebote.GetData(), Is.Empty);
                Assert.That(abfragen, Is.Empty);

                // As the window's "active offers" node does.
                angebote.Filter.Modus = ScxAngebotModus.Active;
                angebote.Resume(true);
                var angebot = angebote.GetData().Single();

                Assert.That((angebot.kOffer, angebot.SKU, angebot.AngebotStatus, angebot.ArtikelId), Is.EqualTo((4L, "SKU-4", ScxAngebotStatus.Liste, (int?)9)));
                Assert.That(abfragen.Single().Sql, Does.Contain("FROM SCX.tOffer").And.Contain("WHERE tOffer.nStatus = @nStatus"));
                Assert.That(abfragen.Single().Werte["@nStatus"], Is.EqualTo((byte)ScxAngebotStatus.Liste));

                angebote.Filter.Modus = ScxAngebotModus.All;
                angebote.GetData().ToList();
                Assert.That(abfragen.Last().Sql, Does.Not.Contain("WHERE"));

                var fehler = angebote.ScxAngeboteFehlerDatasource;
                Assert.That(fehler.GetData(), Is.Empty, "no offer chosen");
                fehler.Filter.OfferId = angebot.kOffer;
                Assert.That(fehler.GetData().Single().Message, Is.EqualTo("EAN fehlt"));
                Assert.That(abfragen.Last().Werte["@kOffer"], Is.EqualTo(4L));
            }
            finally
            {
                DB.DatabaseConnectionFactory = factory;
                DB.Verbindung = recordVerbindung;
                anmeldung.SetValue(DbConnectionManager.Current, angemeldet);
            }
        }
    }
}
