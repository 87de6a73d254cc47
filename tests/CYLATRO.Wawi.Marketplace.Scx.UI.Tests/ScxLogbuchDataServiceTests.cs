/*
 * Tests ScxLogbuchDataService over a substituted context whose sessions, entries and seller shops
 * are in-memory queryables. There are three sessions: two of type 8 and one of type 5. The tests
 * expect only the type 8 sessions to be listed and their entries read. Entries are matched to shop
 * names by ShopId, get an empty name where no shop matches, and come back newest first.
 */
using System;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Repositories;
using CYLATRO.Wawi.Marketplace.Scx.UI.ApplicationServices.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.Tests
{
    public class ScxLogbuchDataServiceTests
    {
        private static readonly DateTime Heute = new DateTime(2026, 12, 13, 12, 0, 0);

        /// <summary>
        /// Builds a fresh service for each test; AsQueryable lets the service run its LINQ queries
        /// over plain arrays.
        /// </summary>
        private static ScxLogbuchDataService Service()
        {
            var context = Substitute.For<IScxLogbuchDbContext>();
            context.SearchSitzungen.Returns(new[]
            {
                new ScxLogbuchSitzungEntity { Id = 1, SitzungsTyp = 8, StartTime = Heute.AddHours(-1), Status = 16 },
                new ScxLogbuchSitzungEntity { Id = 2, SitzungsTyp = 8, StartTime = Heute, Status = 129 },
                new ScxLogbuchSitzungEntity { Id = 3, SitzungsTyp = 5, StartTime = Heute, Status = 129 }
            }.AsQueryable());
            context.SearchModel.Returns(new[]
            {
                new ScxLogbuchEntity { Id = 10, LogSitzung = 1, ShopId = 4, TimeStamp = Heute.AddMinutes(-50), Message = "alt" },
                new ScxLogbuchEntity { Id = 11, LogSitzung = 1, ShopId = 9, TimeStamp = Heute.AddMinutes(-40), Message = "neu" },
                new ScxLogbuchEntity { Id = 12, LogSitzung = 2, ShopId = 4, TimeStamp = Heute, Message = "Fehler", Severity = 3 },
                new ScxLogbuchEntity { Id = 13, LogSitzung = 3, ShopId = 4, TimeStamp = Heute, Message = "andere Sitzung" }
            }.AsQueryable());
            context.SearchSellerShops.Returns(new[] { new ScxSellerShopEntity { ShopId = 4, Name = "Shop A" } }.AsQueryable());
            return new ScxLogbuchDataService(context);
        }

        [Test]
        public void GetLogbuch_GivesTheSessionsEntriesNewestFirstWithTheirShopNames()
        {
            var eintraege = Service().GetLogbuch(1);

            Assert.That(eintraege.Select(e => e.Id), Is.EqualTo(new[] { 11, 10 }));
            // Entry 11 belongs to shop 9, which has no seller shop row, so its name is
            // string.Empty; entry 10's shop 4 maps to "Shop A".
            Assert.That(eintraege.Select(e => e.ShopName), Is.EqualTo(new[] { string.Empty, "Shop A" }));
        }

        [Test]
        public void GetLogbuch_AppliesTheEntryFilter()
        {
            var eintraege = Service().GetLogbuch(1, e => e.Message == "alt");

            Assert.That(eintraege.Single().Id, Is.EqualTo(10));
        }

        [Test]
        public void GetLogbuchBySitzungFilter_GivesTheEntriesOfTheMatchingScxSessions()
        {
            // Sessions 2 and 3 both have status 129, but only entry 12 comes back, because session
            // 3 has type 5 and is left out.
            var eintraege = Service().GetLogbuchBySitzungFilter(s => s.Status == 129);

            Assert.That(eintraege.Select(e => e.Id), Is.EqualTo(new[] { 12 }));
        }

        [Test]
        public void GetScxLogbuchSitzungen_GivesOnlyScxSessionsNewestFirst()
        {
            var sitzungen = Service().GetScxLogbuchSitzungen();

            // Session 3 (type 5) is dropped; sessions 2 and 1 are ordered by StartTime, newest
            // first.
            Assert.That(sitzungen.Select(s => s.Id), Is.EqualTo(new[] { 2, 1 }));
            // Status 129 must map to Failure and 16 to Successfull.
            Assert.That(sitzungen.Select(s => s.Status), Is.EqualTo(new[] { LogsitzungStatus.Failure, LogsitzungStatus.Successfull }));
        }

        [Test]
        public void SitzungStatus_RunningIsUnknownAndAnUndefinedCodeIsAFailure()
        {
            // A null status must give Unknown, and a code with no mapping, such as 77, must give
            // Failure.
            Assert.That(new ScxLogbuchSitzungItemViewModel(new ScxLogbuchSitzungEntity { Status = null }).Status, Is.EqualTo(LogsitzungStatus.Unknown));
            Assert.That(new ScxLogbuchSitzungItemViewModel(new ScxLogbuchSitzungEntity { Status = 77 }).Status, Is.EqualTo(LogsitzungStatus.Failure));
        }
    }
}
