/*
 * Tests two import steps that work on a substituted transaction list. The pending-booking manager
 * reads the newly added transactions and the stored pending ones from a date before the run. It
 * then removes added entries it pairs and rewrites a stored pending booking from its booked match.
 * The duplicate manager changes the booking time and id of identical copies. SetUp swaps the DB
 * connection factory so any connection opened returns a fresh substitute, and TearDown restores
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using NSubstitute;
using NUnit.Framework;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Tests
{
    /// <summary>
    /// The bank modules' pending bookings (Modules/Sepa/Common/SepaNonBookedTransactionManager): a pending booking gives way
    /// to the booked one that the bank reports later, a stored one takes over its data; an ambiguous one stays. Copies of one
    /// booking in an import (SepaDuplicateTransactionManager) get distinct identifiers.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichVorgemerkteUmsaetzeTests
    {
        /// <summary>
        /// The connection factory in place before SetUp, put back in TearDown.
        /// </summary>
        private Func<string, CYLATRO.Database.IDatabaseConnection> _factory;

        private Verbindungsstand _stand;

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            // tOptions holds no setting, so the purposes are not compared.
            _factory = DB.DatabaseConnectionFactory;
            // Sets up the connection manager from a connection string before the factory is
            // replaced below.
            CYLATRO.Database.DbConnectionManager.Current.Setup(CYLATRO.Database.DbConnectionParameters.CreateFromConnectionString("Data Source=fake;Initial Catalog=eazybusiness"));
            DB.DatabaseConnectionFactory = _ => Substitute.For<CYLATRO.Database.IDatabaseConnection>();
        }

        [TearDown]
        public void TearDown()
        {
            _stand.Zuruecksetzen();
            DB.DatabaseConnectionFactory = _factory;
        }

        /// <summary>
        /// Properties are assigned, not configured with Returns, so the substitute remembers them
        /// and values the manager writes later are visible to the test. The purpose and transaction
        /// id both come from id.
        /// </summary>
        private static IZahlungsabgleichTransaktion Umsatz(string name, decimal betrag, int tag, bool vorgemerkt, string id)
        {
            var umsatz = Substitute.For<IZahlungsabgleichTransaktion>();
            umsatz.Name = name;
            umsatz.Betrag = betrag;
            umsatz.Waehrung = "EUR";
            umsatz.Verwendungszweck = "Rechnung " + id;
            umsatz.Konto = "DE02120300000000202051";
            umsatz.Buchungsdatum = new DateTime(2024, 3, tag);
            umsatz.Buchungstyp = vorgemerkt ? ZahlungsabgleichUmsatzBuchungstyp.Vorgemerkter_Umsatz : ZahlungsabgleichUmsatzBuchungstyp.Zahlungseingang;
            umsatz.TransaktionId = id;
            return umsatz;
        }

        [Test]
        public void PendingBookings_GiveWayToTheBookedOnes_AndAnAmbiguousOneStays()
        {
            // Four cases: a new pending and a new booked booking whose names differ only in case;
            // a stored pending 40.005 against a new booked 40.01, which compares equal only after
            // rounding to cents; one stored pending booking against two booked ones of the same
            // amount; and a pending booking dated after the booked one.
            var neuVorgemerkt = Umsatz("Anna Schmidt", 119.00m, 1, true, "V1");
            var neuGebucht = Umsatz("anna schmidt", 119.00m, 2, false, "B1");
            var gespeichertVorgemerkt = Umsatz("Bernd Maier", 40.005m, 1, true, "V2");
            var gebuchtZuGespeichert = Umsatz("Bernd Maier", 40.01m, 3, false, "B2");
            var mehrdeutig = Umsatz("Clara Berg", 10m, 1, true, "V3");
            var gebuchtClara1 = Umsatz("Clara Berg", 10m, 2, false, "B3");
            var gebuchtClara2 = Umsatz("Clara Berg", 10m, 4, false, "B4");
            var frueherGebucht = Umsatz("Dora Lang", 5m, 1, false, "B5");
            var spaeterVorgemerkt = Umsatz("Dora Lang", 5m, 2, true, "V4");

            var added = new List<IZahlungsabgleichTransaktion>
            {
                neuVorgemerkt, neuGebucht, gebuchtZuGespeichert, gebuchtClara1, gebuchtClara2, frueherGebucht, spaeterVorgemerkt
            };
            var transaktionen = Substitute.For<IZahlungsabgleichTransaktionList>();
            // Hands out a fresh copy of added on each call; the Remove callback changes added
            // itself, so removals never modify a list the manager may be enumerating.
            transaktionen.GetAddedTransactions().Returns(_ => added.ToList());
            // The stored pending bookings are the ambiguous one and the 40.005 one, whatever date
            // is passed.
            transaktionen.GetPendingTransactions(Arg.Any<DateTime?>()).Returns(new[] { gespeichertVorgemerkt, mehrdeutig });
            transaktionen.When(liste => liste.Remove(Arg.Any<IZahlungsabgleichTransaktion>()))
                .Do(call => added.Remove(call.Arg<IZahlungsabgleichTransaktion>()));

            // Runs on 5 March; the stored pending bookings are expected to be read from 20
            // February, fourteen days earlier.
            new SepaNonBookedTransactionManager(transaktionen).Run(new DateTime(2024, 3, 5), Substitute.For<IZahlungsabgleichLogger>());

            // The new pending booking is dropped; the stored one becomes the booked payment (amounts rounded to cents),
            // whose new copy is dropped; a pending booking dated after the booked one is no match.
            Assert.That(added, Is.EquivalentTo(new[] { neuGebucht, gebuchtClara1, gebuchtClara2, frueherGebucht, spaeterVorgemerkt }));
            // Booking type, transaction id and date all come from B2, the booked match dated 3
            // March.
            Assert.That(gespeichertVorgemerkt.Buchungstyp, Is.EqualTo(ZahlungsabgleichUmsatzBuchungstyp.Zahlungseingang));
            Assert.That(gespeichertVorgemerkt.TransaktionId, Is.EqualTo("B2"));
            Assert.That(gespeichertVorgemerkt.Buchungsdatum, Is.EqualTo(new DateTime(2024, 3, 3)));
            // With two booked matches none is chosen, so this booking stays pending and both
            // booked copies stay in added.
            Assert.That(mehrdeutig.Buchungstyp, Is.EqualTo(ZahlungsabgleichUmsatzBuchungstyp.Vorgemerkter_Umsatz));
            transaktionen.Received().GetPendingTransactions(new DateTime(2024, 2, 20));
        }

        [Test]
        public void ThreeCopiesOfOneBooking_GetOneSecondEach_AndThreeDifferentIds()
        {
            // Three substitutes with identical data, all dated 1 March at midnight and with id X.
            var kopien = Enumerable.Range(0, 3).Select(_ => Umsatz("Anna Schmidt", 119.00m, 1, false, "X")).ToList();
            var transaktionen = Substitute.For<IZahlungsabgleichTransaktionList>();
            transaktionen.GetAddedTransactions().Returns(kopien);

            new SepaDuplicateTransactionManager(transaktionen, Substitute.For<IZahlungsabgleichLogger>()).Run();

            // The copies are told apart by adding 0, 1 and 2 seconds in list order, and each ends
            // up with its own transaction id.
            Assert.That(kopien.Select(kopie => kopie.Buchungsdatum.Second), Is.EqualTo(new[] { 0, 1, 2 }));
            Assert.That(kopien.Select(kopie => kopie.TransaktionId).Distinct().Count(), Is.EqualTo(3));
        }
    }
}
