/*
 * Turns the shop list's filter into WHERE conditions with ShopverwaltungBedingungen.Aus and
 * appends them to a fixed SELECT over dbo.tInetBestellung. It runs the query on the connection
 * passed to the constructor and returns the rows as a list.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using prireTec.BusinessLayer.Shopverwaltung;

namespace prireTec.DbaLayer.Shopverwaltung.Repository
{
    /// <summary>
    /// Reads the faulty shop orders (dbo.tInetBestellung) narrowed by the shop list's filter, through the connection its
    /// data source hands in. The values go as parameters.
    /// </summary>
    public class InetBestellungRepository
    {
        private readonly IDatabaseConnection _connection;

        public InetBestellungRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        public IEnumerable<OnlineshopFehlerhafteBestellungBase> FindAll(ShopverwaltungFilter filter)
        {
            // The searches map to billing columns. The name search looks at billing last and first
            // name, the mail search only at the billing mail, and the address search at billing
            // street and city. Example: ShopUser 3 with name search 'Mei' yields
            // 'tInetBestellung.kShop = @p0' and '(tInetBestellung.cRechnungName LIKE @p1 OR
            // tInetBestellung.cRechnungVorname LIKE @p1)', with @p1 = '%Mei%'.
            var (bedingungen, parameter) = ShopverwaltungBedingungen.Aus(filter, "tInetBestellung.kShop",
                new[] { "tInetBestellung.cRechnungName", "tInetBestellung.cRechnungVorname" },
                new[] { "tInetBestellung.cRechnungMail" },
                new[] { "tInetBestellung.cRechnungStrasse", "tInetBestellung.cRechnungOrt" });

            // With no conditions the WHERE is left out entirely, so an empty filter lists every
            // order, newest dErstellt first.
            var sql = @"SELECT tInetBestellung.kInetBestellung AS InetBestellungId, tInetBestellung.kShop AS ShopId,
                      tInetBestellung.dErstellt AS Timestamp, tInetBestellung.cBestellNr AS InetBestNr,
                      tInetBestellung.cRechnungFirma AS RechnungFirma, tInetBestellung.cRechnungName AS RechnungName,
                      tInetBestellung.cRechnungVorname AS RechnungVorname, tInetBestellung.cRechnungStrasse AS RechnungStrasse,
                      tInetBestellung.cRechnungPLZ AS RechnungPlz, tInetBestellung.cRechnungOrt AS RechnungPLZ,
                      tInetBestellung.cRechnungLand AS RechnungLand, tInetBestellung.cRechnungTel AS RechnungTel,
                      tInetBestellung.cRechnungMail AS RechnungMail, tInetBestellung.cLieferFirma AS LieferFirma,
                      tInetBestellung.cLieferName AS LieferName, tInetBestellung.cLieferVorname AS LieferVorname,
                      tInetBestellung.cLieferStrasse AS LieferStrasse, tInetBestellung.cLieferPLZ AS LieferPlz,
                      tInetBestellung.cLieferOrt AS LieferOrt, tInetBestellung.cLieferLand AS LieferLand,
                      tInetBestellung.cLieferTel AS LieferTel, tInetBestellung.cLieferMail AS LieferMail,
                      tInetBestellung.cKommentar AS Kommentar
                  FROM dbo.tInetBestellung"
                      + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : string.Empty)
                      + " ORDER BY tInetBestellung.dErstellt DESC";

            // ToList reads all rows before the method returns.
            return _connection.Query<OnlineshopFehlerhafteBestellungBase>(sql, parameter).ToList();
        }
    }
}
