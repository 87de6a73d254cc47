/*
 * Tests how ScxOrderItemMappingService matches SCX order items to articles, using a FakeConnection
 * that picks its answer by a piece of the query text. SetUp saves both connection factories,
 * replaces the database factory with an NSubstitute connection and gives the connection manager
 * its parameters. TearDown puts both factories back. The test routes the manager's factory to the
 * FakeConnection, so the offer lookup, the article-number lookup, the article rows and the
 * descriptions all come from tables built here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order;
using CYLATRO.Wawi.Sync.Core.Logging;
using melveFen.Classes.Sync.Scx.Services;
using NSubstitute;
using NUnit.Framework;
using prireTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The SCX order creation of the first commit (Classes/Sync/Scx) on a faked connection: its article matching.
    /// </summary>
    [TestFixture]
    public class ScxAuftragsanlageTests
    {
        private Func<string, IDatabaseConnection> _dbFactory;
        private Func<string, System.Data.Common.DbConnection> _managerFactory;

        [SetUp]
        public void SetUp()
        {
            _dbFactory = DB.DatabaseConnectionFactory;
            _managerFactory = DbConnectionManager.ConnectionFactory;
            DB.DatabaseConnectionFactory = _ => Substitute.For<IDatabaseConnection>();
            // Gives the manager connection parameters, so it can hand out connections; the test
            // later routes those connections through ConnectionFactory.
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
        }

        [TearDown]
        public void TearDown()
        {
            DB.DatabaseConnectionFactory = _dbFactory;
            DbConnectionManager.ConnectionFactory = _managerFactory;
        }

        /// <summary>
        /// Column types come from the first row's values, so zeilen needs at least one row and
        /// later rows must match those types. For example, 2.5m makes fEKNetto a decimal column and
        /// 4m then fits it.
        /// </summary>
        private static DataTable Tabelle(string[] spalten, params object[][] zeilen)
        {
            var tabelle = new DataTable();
            for (var i = 0; i < spalten.Length; i++)
                tabelle.Columns.Add(spalten[i], zeilen[0][i].GetType());
            foreach (var zeile in zeilen)
                tabelle.Rows.Add(zeile);
            return tabelle;
        }

        [Test]
        public void MatchArtikel_TakesTheOfferBeforeTheSku_FallsBackToTheArticleNumber_AndNamesTheArticleInTheOrdersLanguage()
        {
            var fake = new FakeConnection((sql, parameters) =>
            {
                // The lookup for offer 11 gives article 100 in shop 3 with an empty SKU.
                if (sql.Contains("tOffer.kOffer IN (11)"))
                    return FakeConnection.Row("kOffer", 11L, "cChannelOfferId", "", "kArtikel", 100, "kShop", 3, "cSku", "");
                // Any article-number lookup gets article 200 as B-1, whatever was asked for, so
                // item 3 stays unmatched only because no row carries its SKU.
                if (sql.Contains("WHERE tArtikel.cArtNr IN"))
                    return FakeConnection.Row("kOffer", 0L, "cChannelOfferId", "", "kArtikel", 200, "kShop", 0, "cSku", "B-1");
                if (sql.Contains("nIstVariationsKombiVater"))
                    return Tabelle(new[] { "kArtikel", "nIstVariationsKombiVater", "cArtNr", "cName", "fEKNetto", "nIstStueckliste" },
                        new object[] { 100, false, "A-1", "Artikel A", 2.5m, false },
                        new object[] { 200, false, "B-1", "Artikel B", 4m, false });
                // Two names for article 100: the default language, and language 2 for shop 3,
                // which the call with shop 3 and language 2 must pick.
                if (sql.Contains("FROM dbo.tArtikelBeschreibung"))
                    return Tabelle(new[] { "kArtikel", "cName", "kSprache", "kShop", "kPlattform", "nStandardSprache" },
                        new object[] { 100, "Artikel A", 1, 0, 1, true },
                        new object[] { 100, "Article A", 2, 3, 1, false });
                return null;
            });
            DbConnectionManager.ConnectionFactory = _ => fake;
            var service = new ScxOrderItemMappingService(fake, new ScxLogger(Substitute.For<IScxLogger>()));
            var items = new List<ScxOrderItem>
            {
                // Its offer names article 100; its SKU is article 200's number, which must not win.
                new ScxOrderItem { OrderItemId = "1", Type = "ITEM", OfferId = 11, Sku = "B-1" },
                new ScxOrderItem { OrderItemId = "2", Type = "item", Sku = "B-1" },
                new ScxOrderItem { OrderItemId = "3", Type = "ITEM", Sku = "UNBEKANNT" },
                new ScxOrderItem { OrderItemId = "4", Type = "SHIPPING", Sku = "B-1" }
            };

            // Shop 3 and language 2. The shipping item 4 must be left out of the result
            // altogether, because the keys hold only items 1 to 3.
            var treffer = service.MatchArtikel(items, 3, 2).ToDictionary(t => t.OrderItemId);

            Assert.That(treffer.Keys, Is.EquivalentTo(new[] { "1", "2", "3" }));
            Assert.That(treffer["1"].ArtikelId, Is.EqualTo(100));
            Assert.That(treffer["1"].Artikel.Beschreibung.Name, Is.EqualTo("Article A"));
            // Item 2's type is in lower case and is still matched, so the type check ignores case.
            Assert.That(treffer["2"].ArtikelId, Is.EqualTo(200));
            Assert.That(treffer["2"].Artikel.ArtNr, Is.EqualTo("B-1"));
            Assert.That(treffer["3"].IsMapped, Is.False);
            // The SKUs go in as parameters of the statement.
            Assert.That(fake.Sent("SELECT \n\t0 AS kOffer").Single().Values, Has.Member("UNBEKANNT"));
        }
    }
}
