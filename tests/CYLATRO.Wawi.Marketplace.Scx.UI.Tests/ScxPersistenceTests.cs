/*
 * Tests the SCX log data service, the logging configuration service and the offer services against
 * a substituted IDatabaseConnection. The checks cover the SQL text and parameter objects each
 * service sends. Each service gets a factory returning the same substitute, and BeginBatch returns
 * it too, so statements sent inside a batch are recorded on the same object. Parameter objects are
 * read back by reflection using their property names.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Database;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Models.Offers;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.Core.Domain.Services.Offer;
using CYLATRO.Wawi.Marketplace.Scx.Core.Persistence;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Dtos.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Domain.Services.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.Types.Exceptions.Offers;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;
using CYLATRO.Wawi.Marketplace.Scx.UI.ApplicationServices.Logbuch;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.Tests
{
    /// <summary>
    /// The SCX log, its logging configuration and the offers' stock bounds on a fake connection to the database.
    /// </summary>
    public class ScxPersistenceTests
    {
        /// <summary>
        /// Recreated in SetUp for each test, so received-call counts do not carry over between
        /// tests.
        /// </summary>
        private IDatabaseConnection _connection;

        [SetUp]
        public void SetUp()
        {
            _connection = Substitute.For<IDatabaseConnection>();
            _connection.BeginBatch().Returns(_connection);
        }

        [Test]
        public void Logbuch_SessionConditionGoesToSql_TextSearchRunsOnTheRowsRead()
        {
            _connection.Query<ScxLogbuchEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(new[]
            {
                new ScxLogbuchEntity { Id = 1, LogSitzung = 5, ShopId = 4, TimeStamp = new DateTime(2026, 1, 1), Message = "Fehler beim Abgleich" },
                new ScxLogbuchEntity { Id = 2, LogSitzung = 5, ShopId = 9, TimeStamp = new DateTime(2026, 1, 2), Message = "Abgleich fertig" },
            });
            _connection.Query<ScxSellerShopEntity>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new[] { new ScxSellerShopEntity { ShopId = 4, Name = "Shop A" } });
            var service = new ScxLogbuchDataService(new ScxLogbuchDbContext(() => _connection));

            // The severity comparison appears in the expected SQL as [nSchweregrad] >= @p1, but
            // ToLower().Contains does not, so the text search must run on the rows read; it drops
            // entry 2 although the query returned it.
            var eintraege = service.GetLogbuch(5, e => e.Severity >= 0 && e.Message.ToLower().Contains("fehler"));

            // Entry 1's shop 4 takes its name from the seller shop query.
            Assert.That(eintraege.Select(e => (e.Id, e.ShopName)), Is.EqualTo(new[] { (1, "Shop A") }));
            _connection.Received().Query<ScxLogbuchEntity>(
                "SELECT [kLogeintrag], [kLogsitzung], [dZeitpunkt], [nSchweregrad], [nQuelle], [kShop], [cMeldung], [nErweiterterInhalt], [cErweiterteMeldung] FROM [SCX].[tLogeintrag] WHERE [kLogsitzung] = @p0 AND [nSchweregrad] >= @p1",
                Arg.Any<object>(), Arg.Any<int?>());
        }

        [Test]
        public async Task LoggingConfiguration_DefaultsWhenNoneIsStored_SavedAsUpsert()
        {
            var service = new ScxLogbuchLoggingConfigurationService(() => _connection);

            // No query result is configured for a stored configuration, so the test expects the
            // defaults: retention values 3 and 7 and a LogDateEnd earlier than now.
            var configuration = await service.GetConfigurationAsync(LogsitzungTyp.Api);
            configuration.DisableLogging = true;
            await service.UpdateConfigurationAsync(configuration);

            Assert.That((configuration.AufbewahrungErfolgreich, configuration.AufbewahrungFehlerhaft), Is.EqualTo((3, 7)));
            Assert.That(configuration.LogDateEnd, Is.LessThan(DateTime.Now));
            // Saving must be a single statement that updates and inserts when no row was updated,
            // carrying DisableLogging as nLoggingDeaktiviert.
            _connection.Received(1).ExecuteNonQuery(Arg.Is<string>(s => s.StartsWith("UPDATE dbo.tLoggingConfiguration") && s.Contains("IF @@ROWCOUNT = 0 INSERT")),
                Arg.Is<object>(p => (bool)p.GetType().GetProperty("nLoggingDeaktiviert").GetValue(p)), Arg.Any<int?>());
        }

        [Test]
        public void Offers_EachOfferGetsItsBound_NothingWithoutABound()
        {
            var service = new ScxOfferService(() => _connection);
            var offers = new[] { new ScxArtikelShopDto(new ArtikelKey(5), new ShopKey(2)), new ScxArtikelShopDto(new ArtikelKey(6), new ShopKey(2)) };

            // With both bounds null, no update may be sent; with a maximum of 20, each of the two
            // offers gets one update with nMindestBestand null, which makes exactly two calls.
            service.SetMinMaxStock(offers, null, null);
            service.SetMinMaxStock(offers, null, 20);

            _connection.Received(2).ExecuteNonQuery(Arg.Is<string>(s => s.StartsWith("UPDATE SCX.tOffer")),
                Arg.Is<object>(p => (int?)p.GetType().GetProperty("nMaximalerBestand").GetValue(p) == 20 && p.GetType().GetProperty("nMindestBestand").GetValue(p) == null),
                Arg.Any<int?>());
        }

        [Test]
        public async Task Offers_EndMarksOnlyTheShopsOffers_DeleteRemovesTheirDataOnlyWhenAsked()
        {
            var service = new ScxOfferService(() => _connection);
            var keys = new[] { new ScxOfferKey(7), new ScxOfferKey(8) };

            // Ending must send one update per offer, for 7 and 8, with kShop 3 and nWawiStatus 2,
            // filtered by both offer and shop.
            await service.SetOfferToEndAsync(new ShopKey(3), keys, CancellationToken.None);
            await service.DeleteOfferAsync(keys.Take(1), false);
            await service.DeleteOfferAsync(keys.Skip(1), true);

            _connection.Received(2).ExecuteNonQuery("UPDATE SCX.tOffer SET nWawiStatus = @nWawiStatus WHERE kOffer = @kOffer AND kShop = @kShop",
                Arg.Is<object>(p => (int)p.GetType().GetProperty("kShop").GetValue(p) == 3 && (int)p.GetType().GetProperty("nWawiStatus").GetValue(p) == 2),
                Arg.Any<int?>());
            // Offer 7, deleted with false, loses only its tOffer row; offer 8, deleted with true,
            // also gets two deletes from tOfferFehler or tExternOffer.
            _connection.DidNotReceive().ExecuteNonQuery(Arg.Is<string>(s => s.StartsWith("DELETE FROM SCX.tOfferFehler") || s.StartsWith("DELETE FROM SCX.tExternOffer")),
                Arg.Is<object>(p => (long)p.GetType().GetProperty("kOffer").GetValue(p) == 7), Arg.Any<int?>());
            _connection.Received(2).ExecuteNonQuery("DELETE FROM SCX.tOffer WHERE kOffer = @kOffer", Arg.Any<object>(), Arg.Any<int?>());
            _connection.Received(2).ExecuteNonQuery(Arg.Is<string>(s => s.StartsWith("DELETE FROM SCX.tOfferFehler") || s.StartsWith("DELETE FROM SCX.tExternOffer")),
                Arg.Is<object>(p => (long)p.GetType().GetProperty("kOffer").GetValue(p) == 8), Arg.Any<int?>());
        }

        [Test]
        public void OfferAssignment_AnOfferNoRowHoldsFails()
        {
            // Every statement reports zero affected rows, so the assignment finds no offer row and
            // must throw MarketplaceOfferAssignmentFailedException.
            _connection.ExecuteNonQuery(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(0);
            var service = new ScxOfferItemAssignmentService(() => _connection);

            Assert.ThrowsAsync<MarketplaceOfferAssignmentFailedException>(() =>
                service.AssignItemToOfferAsync(new ScxOfferKey(9), new ArtikelKey(5), new ScxCategoryKey(2), CancellationToken.None));
        }
    }
}
