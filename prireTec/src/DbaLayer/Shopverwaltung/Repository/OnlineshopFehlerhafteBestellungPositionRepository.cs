/*
 * Both methods return early, without touching the database, when the filter's BestellungId is zero
 * or negative. Otherwise they run a query keyed by @kInetBestellung on the connection given to the
 * constructor: one lists the positions, the other counts them.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using prireTec.BusinessLayer.Shopverwaltung;

namespace prireTec.DbaLayer.Shopverwaltung.Repository
{
    /// <summary>
    /// Reads the positions (dbo.tInetBestellungPos) of the faulty shop order the filter names, through the connection its
    /// data source hands in; the order's key goes as a parameter. No order chosen: no positions.
    /// </summary>
    public class OnlineshopFehlerhafteBestellungPositionRepository
    {
        /// <summary>
        /// Gross values are computed in SQL from net price and VAT percent. fVKNetto 10 with fMwSt
        /// 19 gives VkBrutto 11.9, and fAnzahl 3 makes BruttoGesamt 35.7. Positions come back in
        /// key order.
        /// </summary>
        private const string Sql = @"SELECT tInetBestellungPos.kInetBestellung AS InetBestellungId, tInetBestellungPos.cArtNr AS Artikelnummer,
                      tInetBestellungPos.cName AS Name, tInetBestellungPos.fAnzahl AS Anzahl, tInetBestellungPos.fVKNetto AS VkNetto,
                      tInetBestellungPos.fMwSt AS MwSt, tInetBestellungPos.fVKNetto * (1 + tInetBestellungPos.fMwSt / 100) AS VkBrutto,
                      tInetBestellungPos.fAnzahl * tInetBestellungPos.fVKNetto * (1 + tInetBestellungPos.fMwSt / 100) AS BruttoGesamt,
                      tInetBestellungPos.cEinheit AS Einheit
                  FROM dbo.tInetBestellungPos
                  WHERE tInetBestellungPos.kInetBestellung = @kInetBestellung
                  ORDER BY tInetBestellungPos.kInetBestellungPos";

        private readonly IDatabaseConnection _connection;

        public OnlineshopFehlerhafteBestellungPositionRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        public IList<OnlineshopFehlerhafteBestellungPosition> FindAll(OnlineshopFehlerhafteBestellungPositionFilter filter)
        {
            // An id of 0 or less yields an empty list, not null.
            return filter.BestellungId > 0
                ? _connection.Query<OnlineshopFehlerhafteBestellungPosition>(Sql, new { kInetBestellung = filter.BestellungId }).ToList()
                : new List<OnlineshopFehlerhafteBestellungPosition>();
        }

        public int Count(OnlineshopFehlerhafteBestellungPositionFilter filter)
        {
            // Same guard as FindAll: the result is 0 without running the query.
            return filter.BestellungId > 0
                ? _connection.ExecuteScalar<int>("SELECT COUNT(*) FROM dbo.tInetBestellungPos WHERE tInetBestellungPos.kInetBestellung = @kInetBestellung",
                    new { kInetBestellung = filter.BestellungId })
                : 0;
        }
    }
}
