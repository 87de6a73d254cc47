/*
 * Reads one offer's error rows and their count, using the same FROM/WHERE fragment so that the
 * list and the count cover the same rows.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using prireTec.BusinessLayer.Marktplatzverwaltung.SCXAngeboteListe;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the errors the channel reported for the chosen offer (SCX.tOfferFehler, newest first); without a chosen
    /// offer there are none. The offer's key goes as a parameter.
    /// </summary>
    public class ScxAngeboteFehlerRepository
    {
        /// <summary>
        /// Shared by FindAll and Count; each of them prepends its own SELECT.
        /// </summary>
        private const string Auswahl = @"FROM SCX.tOfferFehler WHERE tOfferFehler.kOffer = @kOffer";

        private readonly IDatabaseConnection _connection;

        public ScxAngeboteFehlerRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        public IEnumerable<ScxAngeboteFehlerBase> FindAll(ScxAngeboteFehlerFilter filter)
        {
            // An offer key of zero or below stands for no chosen offer, so the database is not
            // queried at all.
            if (filter.OfferId <= 0)
            {
                return Enumerable.Empty<ScxAngeboteFehlerBase>();
            }

            return _connection.Query<ScxAngeboteFehlerBase>(
                @"SELECT tOfferFehler.kOffer, tOfferFehler.cCode AS Code, tOfferFehler.cNachricht AS Message,
                      tOfferFehler.cNachrichtLang AS MessageLong, tOfferFehler.dErstelltUtc AS CreatedAtUtc "
                + Auswahl + " ORDER BY tOfferFehler.dErstelltUtc DESC",
                new Dictionary<string, object> { { "@kOffer", filter.OfferId } }).ToList();
        }

        /// <summary>
        /// Returns 0 without a query under the same rule as FindAll. Otherwise it counts every
        /// error of the offer.
        /// </summary>
        public int Count(ScxAngeboteFehlerFilter filter)
        {
            if (filter.OfferId <= 0)
            {
                return 0;
            }

            return _connection.ExecuteScalar<int>("SELECT COUNT(*) " + Auswahl, new Dictionary<string, object> { { "@kOffer", filter.OfferId } });
        }
    }
}
