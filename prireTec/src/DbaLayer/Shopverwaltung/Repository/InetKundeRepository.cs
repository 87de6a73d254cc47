/*
 * Reads dbo.tinetkunde the same way as the shop order repository. The filter's conditions come
 * from ShopverwaltungBedingungen.Aus and are joined by AND into a fixed SELECT. The rows are
 * returned as a list from the connection handed to the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using prireTec.BusinessLayer.Shopverwaltung;

namespace prireTec.DbaLayer.Shopverwaltung.Repository
{
    /// <summary>
    /// Reads the shops' new customers (dbo.tinetkunde) narrowed by the shop list's filter, through the connection its
    /// data source hands in. The values go as parameters.
    /// </summary>
    public class InetKundeRepository
    {
        private readonly IDatabaseConnection _connection;

        public InetKundeRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        public IEnumerable<OnlineshopKundeBase> FindAll(ShopverwaltungFilter filter)
        {
            // Here the mail search looks at both user name and mail, and the address search at
            // street and cStadt. A blank search text adds no condition.
            var (bedingungen, parameter) = ShopverwaltungBedingungen.Aus(filter, "tinetkunde.kShop",
                new[] { "tinetkunde.cNachname", "tinetkunde.cVorname" },
                new[] { "tinetkunde.cBenutzername", "tinetkunde.cMail" },
                new[] { "tinetkunde.cStrasse", "tinetkunde.cStadt" });

            // An empty filter leaves out the WHERE and lists every customer, highest kInetkunde
            // first.
            var sql = @"SELECT tinetkunde.kInetkunde AS InetKundeId, tinetkunde.kShop AS ShopId, tinetkunde.kKundenGruppe AS KundenGruppeId,
                      tinetkunde.cFirma AS Firma, tinetkunde.cNachname AS Nachname, tinetkunde.cVorname AS Vorname,
                      tinetkunde.cTel AS Tel, tinetkunde.cFax AS Fax, tinetkunde.cMail AS Mail, tinetkunde.cBenutzername AS Benutzername,
                      tinetkunde.cStrasse AS Strasse, tinetkunde.cPLZ AS PLZ, tinetkunde.cStadt AS Stadt, tinetkunde.cLand AS Land,
                      tinetkunde.cUSTID AS USTID
                  FROM dbo.tinetkunde"
                      + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : string.Empty)
                      + " ORDER BY tinetkunde.kInetkunde DESC";

            return _connection.Query<OnlineshopKundeBase>(sql, parameter).ToList();
        }
    }
}
