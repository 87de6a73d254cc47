/*
 * Runs the POS delivery step against a scripted fake database and checks the SQL it sends. SetUp
 * resets a set of switches to defaults and installs a FakeConnection whose callback matches each
 * statement by its text prefix and returns a table or null. Tests change the switches before
 * calling Ausliefern, then read the recorded statements through Sent and Inserted. The database
 * factories and the voucher service are replaced for the run, and each is put back in TearDown or
 * in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database.Entities.Pos;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using melveFen.Classes.Sync.PosOrderSteps;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Tests
{
    /// <summary>
    /// The POS order step that delivers the Wawi order of a POS receipt (<see cref="DeliveryStep" />), run as the POS order
    /// creation runs its steps, on a faked connection: the till's warehouse, the order's stock reserved anew through the
    /// delivery engine (Classes/Versand/Auslieferung) and delivered by the first commit's delivery process.
    /// </summary>
    [TestFixture]
    public class PosAuslieferungTests
    {
        /// <summary>
        /// Records every statement the step sends and answers each one through the callback built
        /// in SetUp, so every test gets a fresh recorder.
        /// </summary>
        private FakeConnection _fake;
        /// <summary>
        /// Created first in SetUp, before WawiKernStartup runs, and reset first in TearDown.
        /// </summary>
        private Verbindungsstand _stand;
        /// <summary>
        /// The DatabaseConnectionFactory found before SetUp replaces it, so TearDown can restore
        /// it.
        /// </summary>
        private Func<string, IDatabaseConnection> _logFactory;
        /// <summary>
        /// The DbConnectionManager connection factory found before SetUp replaces it, so TearDown
        /// can restore it.
        /// </summary>
        private Func<string, System.Data.Common.DbConnection> _verbindungen;
        /// <summary>
        /// When true, the blocking query returns a row for position 90, and the step must refuse
        /// the order.
        /// </summary>
        private bool _gesperrt;
        /// <summary>
        /// The current quantity of entry 700. The default of 20 covers the 6 sold, while 4 leaves
        /// the order 2 short.
        /// </summary>
        private double _bestand;
        /// <summary>
        /// The order's open value, compared with a gross value of 60. At 0 the order counts as
        /// paid, and at 60 nothing of it is paid.
        /// </summary>
        private decimal _offenerWert;
        /// <summary>
        /// The nType of position 90. Tests set it to 4 to make the position a voucher.
        /// </summary>
        private int _positionstyp;
        /// <summary>
        /// Quantity of position 90, returned both as fAnzahl and as the open quantity of the two
        /// open-amount queries, so the whole position is always open.
        /// </summary>
        private decimal _menge;
        /// <summary>
        /// The cLagerArtikel flag of article 500. "Y" makes its stock tracked by serial number, so
        /// the tLagerArtikel rows S-1 to S-3 come into play.
        /// </summary>
        private string _seriennummernartikel;
        /// <summary>
        /// Turns on the first block of the callback, which adds voucher position 91 and its
        /// article, entry and serial number.
        /// </summary>
        private bool _gutscheinVerkauft;
        /// <summary>
        /// The nCharge flag of article 500. Set to 1, stock is kept by lot, and entry 700 carries
        /// lot L-1.
        /// </summary>
        private int _charge;
        /// <summary>
        /// Best-before date of entry 700. The default value makes the article report nMHD 0, and
        /// any other value makes it report 1.
        /// </summary>
        private DateTime _mhd;

        [SetUp]
        public void SetUp()
        {
            // Built before the startup call so that TearDown can reset whatever the test run
            // changed through it.
            _stand = new Verbindungsstand();
            WawiKernStartup.Run(0, false);
            // Static logged-in user key that the step's writes can read.
            DB.kAngemeldeterBenutzer = 5;
            // Resets every switch, because NUnit reuses one fixture instance for all its tests.
            _gesperrt = false;
            _bestand = 20.0;
            _offenerWert = 0m;
            _positionstyp = 0;
            _menge = 6m;
            _seriennummernartikel = "N";
            _gutscheinVerkauft = false;
            _charge = 0;
            _mhd = default;
            // Prefixes are compared ordinally, so case and spacing must match exactly. The first
            // branch that matches wins, which makes the order of the checks part of the data.
            _fake = new FakeConnection((sql, p) =>
            {
                // Order 9 also sold a digital voucher: position 91, 1 of article 501 (a voucher, type 4, whose article keeps serial
                // numbers), in entry 702 of place 21 with its serial number G-1.
                if (_gutscheinVerkauft)
                {
                    // Comes before the general position query further down, so with a voucher
                    // sold, order 9 has two positions: 90 (6 of article 500, type 0) and 91 (1 of
                    // article 501, type 4).
                    if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag", StringComparison.Ordinal))
                    {
                        var positionen = FakeConnection.Row("kAuftragPosition", 90, "kAuftrag", 9, "kArtikel", 500, "cArtNr", "A-500", "fAnzahl", 6m, "nType", 0);
                        // Values follow the column order of the first row: position, order,
                        // article, SKU, quantity, type.
                        positionen.Rows.Add(91, 9, 501, "G-501", 1m, 4);
                        return positionen;
                    }
                    // Only the lookup keyed with 501 is answered here. Other article lookups fall
                    // through to the general tArtikel branch for article 500.
                    if (sql.StartsWith("SELECT * FROM tArtikel WHERE [kArtikel]", StringComparison.Ordinal) && Equals(p["@pk0"], 501))
                        return FakeConnection.Row("kArtikel", 501, "cArtNr", "G-501", "cLagerAktiv", "Y", "cLagerArtikel", "Y");
                    // Only position 91's open quantity is 1. Position 90 still gets _menge from
                    // the general branch.
                    if (sql.StartsWith("SELECT ISNULL((SELECT SUM(fAnzahlOffen) FROM Versand.vBestellPosLieferInfo", StringComparison.Ordinal) && Equals(p["@kBestellPos"], 91))
                        return FakeConnection.Row("fAnzahlOffen", 1.0);
                    // All three ways of reading stock entries return entry 702 for article 501, so
                    // a search for stock and a lookup by key agree.
                    if ((sql.StartsWith("SELECT * FROM dbo.tWarenLagerEingang WHERE kArtikel", StringComparison.Ordinal) && Equals(p["@kArtikel"], 501))
                        || (sql.StartsWith("SELECT * FROM tWarenLagerEingang WHERE [kWarenLagerEingang]", StringComparison.Ordinal) && Equals(p["@pk0"], 702))
                        || (sql.StartsWith("SELECT kWarenLagerEingang, kArtikel, kWarenLagerPlatz, fAnzahlAktuell FROM tWarenLagerEingang", StringComparison.Ordinal) && Equals(p["@kArtikel"], 501)))
                        return FakeConnection.Row("kWarenLagerEingang", 702, "kArtikel", 501, "kWarenLagerPlatz", 21, "fAnzahlAktuell", 1.0, "fAnzahlReserviertPickpos", 0.0);
                    // A single free serial number, G-1, in warehouse 2. Its zero picklist, order
                    // and note keys mark it as unassigned.
                    if (sql.StartsWith("SELECT * FROM tLagerArtikel WHERE kArtikel = @kArtikel", StringComparison.Ordinal) && Equals(p["@kArtikel"], 501))
                        return FakeConnection.Row("kLagerArtikel", 5, "kArtikel", 501, "cSeriennr", "G-1", "kWarenlager", 2, "kPicklistePos", 0, "kBestellPos", 0, "kLieferscheinPos", 0);
                    // Row for position 91, which the delivery reads by key.
                    if (sql.StartsWith("SELECT * FROM tbestellpos WHERE [kBestellPos]", StringComparison.Ordinal) && Equals(p["@pk0"], 91))
                        return FakeConnection.Row("kBestellPos", 91, "tBestellung_kBestellung", 9, "tArtikel_kArtikel", 501, "nAnzahl", 1.0);
                }
                // A failing step queues its order: the new queue entry's key.
                if (sql.StartsWith("INSERT INTO [Pos].[tQueue]", StringComparison.Ordinal))
                    return FakeConnection.Row("kQueue", 1);
                // Order 9 (POS receipt BON-7): position 90, 6 of article 500 (SKU A-500, a stock article), all of it open.
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftrag", StringComparison.Ordinal))
                    return FakeConnection.Row("kAuftragPosition", 90, "kAuftrag", 9, "kArtikel", 500, "cArtNr", "A-500", "fAnzahl", _menge, "nType", _positionstyp);
                // Header of order 9 with the number AU-9, which error messages quote.
                if (sql.StartsWith("SELECT * FROM Verkauf.tAuftrag WHERE kAuftrag IN", StringComparison.Ordinal))
                    return FakeConnection.Row("kAuftrag", 9, "cAuftragsNr", "AU-9");
                // Two different open-quantity queries are both answered with _menge as a double,
                // so the step sees position 90 fully open whichever query it uses.
                if (sql.StartsWith("SELECT ISNULL((SELECT SUM(fAnzahlOffen) FROM Versand.vBestellPosLieferInfo", StringComparison.Ordinal))
                    return FakeConnection.Row("fAnzahlOffen", (double)_menge);
                if (sql.StartsWith("SELECT ISNULL(SUM(Versand.vBestellPosLieferInfo.fAnzahlOffen), 0)", StringComparison.Ordinal))
                    return FakeConnection.Row("fAnzahlOffen", (double)_menge);
                // A blocked order: its position is named with the reason.
                if (sql.StartsWith("SELECT Pos.kAuftragPosition AS kBestellPos", StringComparison.Ordinal))
                    return _gesperrt ? FakeConnection.Row("kBestellPos", 90, "nSperrung", 6, "nWarnung", 0) : null;
                // POS shop 3 sells from warehouse 2, whose place 21 holds entry 700 with 20 of article 500.
                if (sql.StartsWith("SELECT tShop.kWarenlagerAusgang", StringComparison.Ordinal))
                    return FakeConnection.Row("kWarenlagerAusgang", 2);
                // The till's first place: place 21 in warehouse 2, where a correction receipt is
                // booked.
                if (sql.StartsWith("SELECT tWarenLagerPlatz.kWarenLager AS WarenlagerId", StringComparison.Ordinal))
                    return FakeConnection.Row("WarenlagerId", 2, "WarenlagerPlatzId", 21);
                // Both the search for active warehouses and the lookup by key return warehouse 2.
                if (sql.StartsWith("SELECT * FROM tWarenLager WHERE nAktiv = 1", StringComparison.Ordinal) || sql.StartsWith("SELECT * FROM tWarenLager WHERE [kWarenLager]", StringComparison.Ordinal))
                    return FakeConnection.Row("kWarenLager", 2, "cName", "Hauptlager");
                if (sql.StartsWith("SELECT * FROM tWarenLagerPlatz WHERE [kWarenLagerPlatz]", StringComparison.Ordinal))
                    return FakeConnection.Row("kWarenLagerPlatz", 21, "kWarenLager", 2);
                // Matches every remaining article query, so any article other than 501 in the
                // voucher case is reported as article 500.
                if (sql.StartsWith("SELECT * FROM tArtikel", StringComparison.Ordinal))
                    return FakeConnection.Row("kArtikel", 500, "cArtNr", "A-500", "cLagerAktiv", "Y", "cLagerArtikel", _seriennummernartikel, "nCharge", _charge, "nMHD", _mhd == default ? 0 : 1);
                // Article 500's serial numbers in warehouse 2: S-1, S-2 and S-3, all free.
                if (sql.StartsWith("SELECT * FROM tLagerArtikel WHERE kArtikel = @kArtikel", StringComparison.Ordinal))
                {
                    // Three free serial numbers: rows 1, 2 and 3 hold S-1, S-2 and S-3 in
                    // warehouse 2.
                    var seriennummern = FakeConnection.Row("kLagerArtikel", 1, "kArtikel", 500, "cSeriennr", "S-1", "kWarenlager", 2, "kPicklistePos", 0, "kBestellPos", 0, "kLieferscheinPos", 0);
                    seriennummern.Rows.Add(2, 500, "S-2", 2, 0, 0, 0);
                    seriennummern.Rows.Add(3, 500, "S-3", 2, 0, 0, 0);
                    return seriennummern;
                }
                // The correction receipt 701 that a paid order's missing stock is booked in as.
                if (sql.StartsWith("INSERT INTO tWarenLagerEingang (", StringComparison.Ordinal))
                    return FakeConnection.Row("kWarenLagerEingang", 701);
                // Has to come before the general entry branch below, which matches the same
                // prefix. Otherwise looking up 701 would return entry 700.
                if (sql.StartsWith("SELECT * FROM tWarenLagerEingang WHERE [kWarenLagerEingang]", StringComparison.Ordinal) && Equals(p["@pk0"], 701))
                    return FakeConnection.Row("kWarenLagerEingang", 701, "kArtikel", 500, "kWarenLagerPlatz", 21, "fAnzahlAktuell", 2.0, "fAnzahlReserviertPickpos", 0.0);
                // Entry 700 answers any other entry query, with _bestand as its quantity, lot L-1
                // and _mhd as its date. Example: _bestand 4 against 6 sold leaves the order 2
                // short.
                if (sql.StartsWith("SELECT * FROM dbo.tWarenLagerEingang WHERE kArtikel", StringComparison.Ordinal) || sql.StartsWith("SELECT * FROM tWarenLagerEingang WHERE [kWarenLagerEingang]", StringComparison.Ordinal)
                    || sql.StartsWith("SELECT kWarenLagerEingang, kArtikel, kWarenLagerPlatz, fAnzahlAktuell FROM tWarenLagerEingang", StringComparison.Ordinal)
                    || sql.StartsWith("SELECT * FROM dbo.tWarenLagerEingang WHERE kWarenLagerEingang IN (@k0)", StringComparison.Ordinal))
                    return FakeConnection.Row("kWarenLagerEingang", 700, "kArtikel", 500, "kWarenLagerPlatz", 21, "fAnzahlAktuell", _bestand, "fAnzahlReserviertPickpos", 0.0, "cChargenNr", "L-1", "dMHD", _mhd);
                // The gross value is fixed at 60, so _offenerWert alone decides whether the order
                // is paid, unpaid or partly paid.
                if (sql.StartsWith("SELECT fOffenerWert, fWertBrutto FROM Verkauf.tAuftragEckdaten", StringComparison.Ordinal))
                    return FakeConnection.Row("fOffenerWert", _offenerWert, "fWertBrutto", 60m);
                // Every reservation gets key 77, which serial numbers must then point to.
                if (sql.StartsWith("INSERT INTO tPicklistePos", StringComparison.Ordinal))
                    return FakeConnection.Row("kPicklistePos", 77);
                // The first commit's delivery process on the order (tBestellung) and its position.
                if (sql.StartsWith("SELECT * FROM tBestellung WHERE [kBestellung]", StringComparison.Ordinal))
                    return FakeConnection.Row("kBestellung", 9, "cBestellNr", "AU-9");
                // Any other position lookup returns position 90 of order 9 with 6.0, which differs
                // from _menge when a test lowers it.
                if (sql.StartsWith("SELECT * FROM tbestellpos WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kBestellPos", 90, "tBestellung_kBestellung", 9, "tArtikel_kArtikel", 500, "nAnzahl", 6.0);
                // Compared exactly, not by prefix. The single row supplies the column names and
                // types of tLieferschein. VergissSpalten clears the cache so these columns are
                // read from here.
                if (sql == "SELECT TOP 0 * FROM tLieferschein")
                    return FakeConnection.Row("kLieferschein", 0, "kBestellung", 0, "cLieferscheinNr", "", "dErstellt", DateTime.MinValue);
                // The same column layout for tLieferscheinPos.
                if (sql == "SELECT TOP 0 * FROM tLieferscheinPos")
                    return FakeConnection.Row("kLieferscheinPos", 0, "kLieferschein", 0, "kBestellPos", 0, "fAnzahl", 0.0);
                // The delivery note key 33 and the note position key 330 on the next branch are
                // what the stock-out and serial-number updates are expected to carry.
                if (sql.StartsWith("INSERT INTO tLieferschein (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferschein", 33);
                if (sql.StartsWith("INSERT INTO tLieferscheinPos (", StringComparison.Ordinal))
                    return FakeConnection.Row("kLieferscheinPos", 330);
                // Answers the batch that writes a picklist status with the key 901.
                if (sql.StartsWith("SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kStatus INT; INSERT INTO tPicklistePosStatus", StringComparison.Ordinal))
                    return FakeConnection.Row("kStatus", 901);
                // Statements that nothing matches, such as plain updates, get null but are still
                // recorded for Sent.
                return null;
            });
            // Every connection the code takes from DB gets the same fake, so the statements of all
            // connections land in one record.
            DB.Verbindung = () => _fake;
            // Needs a parsable connection string, even though no server is ever reached.
            DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            // The current factories are saved before they are replaced. Swapping these steps would
            // save the fakes instead of the originals.
            _logFactory = DB.DatabaseConnectionFactory;
            _verbindungen = DbConnectionManager.ConnectionFactory;
            DbConnectionManager.ConnectionFactory = _ => _fake;
            // Connections from this factory are NSubstitute substitutes, so anything sent through
            // them returns defaults and is not recorded by _fake.
            DB.DatabaseConnectionFactory = _ => Substitute.For<IDatabaseConnection>();
            // Drops the cached columns of tLieferschein and tLieferscheinPos so they are read from
            // the TOP 0 answers above.
            VergissSpalten();
        }

        [TearDown]
        public void TearDown()
        {
            _stand.Zuruecksetzen();
            // Restores DB.Verbindung to DB.ConnectionFactory, not to a saved value, unlike the two
            // factories below.
            DB.Verbindung = DB.ConnectionFactory;
            DB.DatabaseConnectionFactory = _logFactory;
            DbConnectionManager.ConnectionFactory = _verbindungen;
            // Clears the cached fake columns so later fixtures read the real ones.
            VergissSpalten();
        }

        [Test]
        public void DeliveryStep_ReservesTheTillsStock_AndDeliversTheOrder_AsShippedOnTheDayOfTheSale()
        {
            // The sale lies two days back, so a shipping date equal to the sale differs from
            // today.
            var verkauft = DateTime.Today.AddDays(-2);
            // The SKU is written in lower case on purpose. The step still resolves it to A-500, as
            // the last assertion's ProductId of 500 shows.
            var bon = new OrderEntity { ExternalOrderNumber = "BON-7", CreationDate = verkauft, OrderItems = new List<CustomerOrderItem> { new CustomerOrderItem { Sku = "a-500", Quantity = 6m } } };

            Ausliefern(new QueueEntity { ShopId = 3 }, bon);

            // The order's earlier reservations are released first. The releasing update has to
            // carry order 9 among its parameters.
            Assert.That(_fake.Sent("UPDATE Eingang SET fAnzahlReserviertPickpos = Eingang.fAnzahlReserviertPickpos - Pos.fAnzahl FROM dbo.tWarenLagerEingang").Single().Values, Has.Member(9));
            var reservierung = _fake.Sent("INSERT INTO tPicklistePos").Single();
            // One reservation for order 9, position 90, entry 700, quantity 6.0. The decimal 6
            // arrives as a double.
            Assert.That(new[] { reservierung["@kBestellung"], reservierung["@kBestellPos"], reservierung["@kWarenLagerEingang"], reservierung["@fAnzahl"] },
                Is.EqualTo(new object[] { 9, 90, 700, 6.0 }));
            Assert.That(new[] { _fake.Inserted("tLieferschein", "kBestellung"), _fake.Inserted("tLieferscheinPos", "kBestellPos"), _fake.Inserted("tLieferscheinPos", "fAnzahl") },
                Is.EqualTo(new object[] { 9, 90, 6.0 }));
            // The stock-out draws 6 from entry 700 and links it to note position 330, the key the
            // fake returned for the note position insert.
            var ausgang = _fake.Sent("UPDATE tWarenLagerEingang SET fAnzahlAktuell").Single();
            Assert.That(new[] { ausgang["@kWarenLagerEingang"], ausgang["@fAnzahl"], ausgang["@kLieferscheinPos"] }, Is.EqualTo(new object[] { 700, 6.0, 330 }));
            Assert.That(_fake.Sent("INSERT INTO tVersand (kLieferschein").Single()["@kBestellung"], Is.EqualTo(9));
            // The shipping date is the sale's CreationDate, not the day the step runs.
            Assert.That(_fake.Sent("UPDATE tVersand SET dVersendet = @Versanddatum").Single().Values, Has.Member(verkauft));
            Assert.That(bon.OrderItems[0].ProductId, Is.EqualTo(500));
        }

        [Test]
        public void DeliveryStep_DeliversNothingOfABlockedOrder_NamesItsPositionAndKeepsTheOrderOnTheQueueEntry()
        {
            // The blocking query now returns position 90, so the step must throw before reserving
            // anything.
            _gesperrt = true;
            var eintrag = new QueueEntity { ShopId = 3 };

            // The thrown type must be exactly Exception, because Assert.Throws does not accept
            // subclasses.
            var fehler = Assert.Throws<Exception>(() => Ausliefern(eintrag, new OrderEntity { ExternalOrderNumber = "BON-7", CreationDate = DateTime.Today }));

            Assert.That(fehler.Message, Does.Contain("AU-9").And.Contain("BON-7").And.Contain("Position #90 - Sperrungstatus: AuftragGesperrt"));
            // Even on failure, the queue entry keeps order 9 so the order can be picked up again.
            Assert.That(eintrag.AuftragId, Is.EqualTo(9));
            // Exactly one queue row is written for the failed order.
            Assert.That(_fake.Sent("INSERT INTO [Pos].[tQueue]"), Has.Count.EqualTo(1));
            Assert.That(_fake.Sent("INSERT INTO tPicklistePos"), Is.Empty);
            Assert.That(_fake.Sent("INSERT INTO tLieferschein ("), Is.Empty);
        }

        [Test]
        public void DeliveryStep_DeliversNoPartOfAnUnpaidOrderThatTheTillsStockDoesNotCover_AndBooksNoMissingStock()
        {
            // Stock of 4 for 6 sold, with an open value equal to the gross value of 60, so nothing
            // has been paid.
            _bestand = 4.0;
            _offenerWert = 60m;

            Ausliefern(new QueueEntity { ShopId = 3 }, new OrderEntity { ExternalOrderNumber = "BON-7", CreationDate = DateTime.Today,
                OrderItems = new List<CustomerOrderItem> { new CustomerOrderItem { Sku = "A-500", Quantity = 6m } } });

            Assert.That(_fake.Sent("INSERT INTO tPicklistePos"), Is.Empty);
            Assert.That(_fake.Sent("INSERT INTO tLieferschein ("), Is.Empty);
            // No position mapping is ever read, so the step stops before any per-position
            // handling, and no correction receipt is booked.
            Assert.That(_fake.Sent("SELECT tAuftragPositionMapping.*"), Is.Empty);
        }

        [Test]
        public void DeliveryStep_BooksInWhatThePaidOrderLacks_OnTheTillsFirstPlace_AndDeliversItAll()
        {
            // The order is paid (open value 0) but lacks 2 items: 6 sold minus 4 in stock.
            _bestand = 4.0;

            Ausliefern(new QueueEntity { ShopId = 3 }, new OrderEntity { ExternalOrderNumber = "BON-7", CreationDate = DateTime.Today,
                OrderItems = new List<CustomerOrderItem> { new CustomerOrderItem { Sku = "A-500", Quantity = 6m } } });

            // The missing 2 are booked in as a correction receipt on place 21, and the fake gives
            // that receipt the key 701.
            var korrektur = _fake.Sent("INSERT INTO tWarenLagerEingang (").Single();
            Assert.That(new[] { korrektur["@kArtikel"], korrektur["@fAnzahl"], korrektur["@kWarenLagerPlatz"], korrektur["@kBuchungsart"] },
                Is.EqualTo(new object[] { 500, 2.0, 21, (int)cylatroBuchungsartBase.Buchungsart.Korrekturbuchung }));
            // Two reservations in this order: 4 from entry 700, then the 2 booked in from entry
            // 701, adding up to the 6 delivered.
            Assert.That(_fake.Sent("INSERT INTO tPicklistePos").Select(r => new[] { r["@kWarenLagerEingang"], r["@fAnzahl"] }),
                Is.EqualTo(new[] { new object[] { 700, 4.0 }, new object[] { 701, 2.0 } }));
            Assert.That(_fake.Inserted("tLieferscheinPos", "fAnzahl"), Is.EqualTo(6.0));
        }

        [Test]
        public void DeliveryStep_BooksInWhatThePaidOrderLacksOfALot_UnderTheLotTheTillSold()
        {
            // Article 500 keeps lots; entry 700 holds 4 of lot L-1, the till sold 6 of it.
            _charge = 1;
            // Entry 700 holds 4 of lot L-1 while the till sold 6 of that lot.
            _bestand = 4.0;

            Ausliefern(new QueueEntity { ShopId = 3 }, new OrderEntity { ExternalOrderNumber = "BON-7", CreationDate = DateTime.Today,
                OrderItems = new List<CustomerOrderItem> { new CustomerOrderItem { Sku = "A-500", Quantity = 6m, DeliveryDetails = new List<OrderItemDeliveryDetails> { new OrderItemDeliveryDetails { LotNumber = "L-1", Quantity = 6m } } } } });

            var korrektur = _fake.Sent("INSERT INTO tWarenLagerEingang (").Single();
            // The correction receipt for the missing 2 carries lot L-1, so the reservations can
            // all draw on the same lot.
            Assert.That(new[] { korrektur["@kArtikel"], korrektur["@fAnzahl"], korrektur["@cChargenNr"] }, Is.EqualTo(new object[] { 500, 2.0, "L-1" }));
            Assert.That(_fake.Inserted("tLieferscheinPos", "fAnzahl"), Is.EqualTo(6.0));
        }

        [Test]
        public void DeliveryStep_ReservesTheLotAndDateTheTillSold_FromAnEntryWhoseBestBeforeDateCarriesATime()
        {
            // Article 500 keeps lots and best-before dates; entry 700 holds 20 of lot L-1, best before 31 January at noon.
            _charge = 1;
            // Entry 700's date has a time of 12:00, while the till sold the date alone at
            // midnight.
            _mhd = new DateTime(2027, 1, 31, 12, 0, 0);

            Ausliefern(new QueueEntity { ShopId = 3 }, new OrderEntity { ExternalOrderNumber = "BON-7", CreationDate = DateTime.Today,
                OrderItems = new List<CustomerOrderItem> { new CustomerOrderItem { Sku = "A-500", Quantity = 6m, DeliveryDetails = new List<OrderItemDeliveryDetails> { new OrderItemDeliveryDetails { LotNumber = "L-1", BestBeforeDate = new DateTime(2027, 1, 31), Quantity = 6m } } } } });

            var reservierung = _fake.Sent("INSERT INTO tPicklistePos").Single();
            // All 6 come from entry 700, so the two dates count as the same day.
            Assert.That(new[] { reservierung["@kWarenLagerEingang"], reservierung["@fAnzahl"] }, Is.EqualTo(new object[] { 700, 6.0 }));
            // Because entry 700 matches, nothing is booked in as missing.
            Assert.That(_fake.Sent("INSERT INTO tWarenLagerEingang ("), Is.Empty);
        }

        [Test]
        public void DeliveryStep_DeactivatesNoArticleWithSerialNumbersWhereTheTillForbidsTheDelivery()
        {
            // Position 90 sold 6 of article 500, no voucher, with the serial numbers S-1 and S-2.
            _seriennummernartikel = "Y";
            // A substitute voucher service so the test can check which calls it received.
            var cloud = Substitute.For<IVoucherCloudService>();
            var bon = new OrderEntity
            {
                ExternalOrderNumber = "BON-7", CreationDate = DateTime.Today, Settings = new OrderSettings { Deliver = false },
                OrderItems = new List<CustomerOrderItem>
                {
                    new CustomerOrderItem { Sku = "A-500", Quantity = 6m, DeliveryDetails = new List<OrderItemDeliveryDetails> { new OrderItemDeliveryDetails { SerialNumber = "S-1" }, new OrderItemDeliveryDetails { SerialNumber = "S-2" } } }
                }
            };
            // Replaces the voucher service registered in the shared container for this run. The
            // finally block below puts a real VoucherCloudService back even if the step throws, so
            // other tests are not affected.
            DiContainer.Instance.LoadModules(new ModuleBase[] { new GutscheinModule(cloud) });
            try
            {
                Ausliefern(new QueueEntity { ShopId = 3 }, bon);
            }
            finally
            {
                DiContainer.Instance.LoadModules(new ModuleBase[] { new GutscheinModule(new VoucherCloud.VoucherCloudService()) });
            }

            // Position 90 is a plain article (type 0), so its serial numbers lead to no voucher
            // position and no deactivation.
            cloud.DidNotReceiveWithAnyArgs().CreateVoucherPosition(default, default, default);
            cloud.DidNotReceiveWithAnyArgs().DeaktiviereVoucherAsync(default);
        }

        [Test]
        public void DeliveryStep_DeliversNothingWhereTheTillForbidsIt_AndDeactivatesTheVouchersItSold()
        {
            // Position 90 sold vouchers (type 4, whose article keeps no serial numbers: not digital); the till handed out G-1 and G-2.
            _positionstyp = 4;
            var cloud = Substitute.For<IVoucherCloudService>();
            var gutscheine = Substitute.For<IVoucherPosition>();
            // The voucher position is requested for position key 90 with a quantity of 2, one per
            // serial number the till handed out, with G-1 and G-2 in that order. Other arguments
            // would return null.
            cloud.CreateVoucherPosition(new VerkaufAuftragPositionKey(90), 2m, Arg.Is<IList<string>>(n => n.SequenceEqual(new[] { "G-1", "G-2" }))).Returns(gutscheine);
            var bon = new OrderEntity
            {
                ExternalOrderNumber = "BON-7", CreationDate = DateTime.Today, Settings = new OrderSettings { Deliver = false },
                OrderItems = new List<CustomerOrderItem>
                {
                    new CustomerOrderItem { Sku = "A-500", Quantity = 6m, DeliveryDetails = new List<OrderItemDeliveryDetails> { new OrderItemDeliveryDetails { SerialNumber = "G-1" }, new OrderItemDeliveryDetails { SerialNumber = "G-2" } } }
                }
            };
            DiContainer.Instance.LoadModules(new ModuleBase[] { new GutscheinModule(cloud) });
            try
            {
                Ausliefern(new QueueEntity { ShopId = 3 }, bon);
            }
            finally
            {
                DiContainer.Instance.LoadModules(new ModuleBase[] { new GutscheinModule(new VoucherCloud.VoucherCloudService()) });
            }

            // Exactly one deactivation, for the single voucher position created above.
            cloud.Received(1).DeaktiviereVoucherAsync(Arg.Is<IEnumerable<IVoucherPosition>>(l => l.Single() == gutscheine));
            Assert.That(_fake.Sent("INSERT INTO tPicklistePos"), Is.Empty);
            Assert.That(_fake.Sent("INSERT INTO tLieferschein ("), Is.Empty);
        }

        [Test]
        public void DeliveryStep_ReservesTheSerialNumbersTheTillSold_AndBooksThemOutWithTheNotePosition()
        {
            // Position 90 and its open quantity shrink to 2, matching the two serial numbers sold.
            _menge = 2m;
            _seriennummernartikel = "Y";
            var bon = new OrderEntity
            {
                ExternalOrderNumber = "BON-7", CreationDate = DateTime.Today,
                OrderItems = new List<CustomerOrderItem>
                {
                    new CustomerOrderItem { Sku = "A-500", Quantity = 2m, DeliveryDetails = new List<OrderItemDeliveryDetails> { new OrderItemDeliveryDetails { SerialNumber = "S-3" }, new OrderItemDeliveryDetails { SerialNumber = "S-1" } } }
                }
            };

            Ausliefern(new QueueEntity { ShopId = 3 }, bon);

            // Rows 1 (S-1) and 3 (S-3) are bound to reservation 77 and row 2 (S-2) is not. Because
            // the comparison is by equivalence, the order of the updates does not matter.
            Assert.That(_fake.Sent("UPDATE tLagerArtikel SET kPicklistePos = @kPicklistePos").Select(p => new[] { p["@kLagerArtikel"], p["@kPicklistePos"] }),
                Is.EquivalentTo(new[] { new object[] { 1, 77 }, new object[] { 3, 77 } }));
            // Each serial number is booked out one row at a time for position 90, note position
            // 330 and warehouse 2.
            Assert.That(_fake.Sent("UPDATE TOP (1) tLagerArtikel SET kBestellPos = @kBestellPos, kLieferscheinPos = @kLieferscheinPos")
                    .Select(p => new[] { p["@cSeriennr"], p["@kBestellPos"], p["@kLieferscheinPos"], p["@kWarenlager"] }),
                Is.EquivalentTo(new[] { new object[] { "S-1", 90, 330, 2 }, new object[] { "S-3", 90, 330, 2 } }));
        }

        [Test]
        public void DeliveryStep_DeliversOnlyTheDigitalVouchersWhereTheTillForbidsTheDelivery_AndKeepsTheShippingDate()
        {
            // Adds voucher position 91 with its digital serial number G-1 to the order.
            _gutscheinVerkauft = true;
            var bon = new OrderEntity
            {
                ExternalOrderNumber = "BON-7", CreationDate = DateTime.Today.AddDays(-2), Settings = new OrderSettings { Deliver = false },
                OrderItems = new List<CustomerOrderItem>
                {
                    new CustomerOrderItem { Sku = "A-500", Quantity = 6m },
                    new CustomerOrderItem { Sku = "G-501", Quantity = 1m, DeliveryDetails = new List<OrderItemDeliveryDetails> { new OrderItemDeliveryDetails { SerialNumber = "G-1" } } }
                }
            };

            Ausliefern(new QueueEntity { ShopId = 3 }, bon);

            var reservierung = _fake.Sent("INSERT INTO tPicklistePos").Single();
            // With delivery forbidden, only voucher position 91 is reserved: 1 from entry 702.
            Assert.That(new[] { reservierung["@kBestellPos"], reservierung["@kWarenLagerEingang"], reservierung["@fAnzahl"] }, Is.EqualTo(new object[] { 91, 702, 1.0 }));
            Assert.That(_fake.Inserted("tLieferscheinPos", "kBestellPos"), Is.EqualTo(91));
            Assert.That(_fake.Sent("UPDATE TOP (1) tLagerArtikel SET kBestellPos = @kBestellPos, kLieferscheinPos = @kLieferscheinPos").Single()["@cSeriennr"], Is.EqualTo("G-1"));
            // No shipping date is written, so the shipping record keeps whatever date it already
            // has.
            Assert.That(_fake.Sent("UPDATE tVersand SET dVersendet"), Is.Empty);
        }

        /// <summary>
        /// Registers the given voucher service as a singleton in place of the real one.
        /// </summary>
        private sealed class GutscheinModule : ModuleBase
        {
            private readonly IVoucherCloudService _cloud;

            public GutscheinModule(IVoucherCloudService cloud) => _cloud = cloud;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_cloud);
        }

        private void Ausliefern(QueueEntity eintrag, OrderEntity bon)
        {
            // The order key and number the fake answers for, so the step's queries and messages
            // refer to order 9 and AU-9.
            var auftrag = new cylatroAuftrag { kAuftrag = 9, cAuftragsNr = "AU-9" };
            // Both wrappers are disposed when the step returns or throws, so Assert.Throws sees
            // the exception only after cleanup.
            using (var verbindung = new DatabaseConnection(_fake, false))
            using (var logger = new PosLogger(3))
            {
                new DeliveryStep(verbindung, eintrag, logger).Run(auftrag, bon);
            }
        }

        /// <summary>The record layer reads a table's columns once; the delivery's tables have columns of their own here.</summary>
        private static void VergissSpalten()
        {
            // Reads the private static column cache by reflection. If the field is renamed or
            // removed, GetField returns null and this line throws a NullReferenceException.
            var columns = (System.Collections.IDictionary)typeof(cylatroObject).GetField("dSpaltenJeTabelle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            // Locks on the dictionary itself while removing entries from the shared cache.
            lock (columns)
            {
                columns.Remove("tLieferschein");
                columns.Remove("tLieferscheinPos");
            }
        }
    }
}
