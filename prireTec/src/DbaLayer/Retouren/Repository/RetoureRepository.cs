/*
 * Builds one SELECT over dbo.tRMRetoure that joins the return's related records and computes
 * status, invoice, tracking and counts in correlated subqueries. It wraps that SELECT as the
 * derived table Retouren and sorts the result by an ORDER BY built from the filter. The sort names
 * pass through the static Spalten set first, so only entity column names reach the SQL text. The
 * query runs on a connection obtained from DB.DatabaseConnection that is disposed when FindAll
 * returns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using prireTec.BusinessLayer;
using prireTec.DbaLayer.Retouren.Entity;
using prireTec.DbaLayer.Retouren.Repository.Business;

namespace prireTec.DbaLayer.Retouren.Repository
{
    /// <summary>
    /// Reads the returns of the returns list (dbo.tRMRetoure, the tables of prireTec's cylatroRm* records) with their
    /// customer and the customer's standard address, their pick-up address, company, warehouse, credit note, order,
    /// the order's first invoice, the newest label's tracking number, the status their positions share and the number of
    /// orders and delivery notes their positions come from; sorted by the filter's columns, the newest first otherwise.
    /// </summary>
    public class RetoureRepository
    {
        /// <summary>The columns the list may sort by: the column names of the entity.</summary>
        private static readonly HashSet<string> Spalten = new HashSet<string>(typeof(RetoureEntity).GetProperties()
            .Select(property => property.GetCustomAttribute<ColumnAttribute>()?.Name)
            .Where(name => name != null));

        /// <summary>
        /// The filter itself must not be null, because its Sorting is read without a check; a null
        /// Sorting is treated as empty.
        /// </summary>
        public IEnumerable<RetoureEntity> FindAll(RetoureFilter filter)
        {
            // Each sort entry becomes Retouren.<name> ASC or DESC. Names not in Spalten are
            // dropped silently, and any direction other than Descending sorts ascending. Example:
            // [cRetoureNr Descending, Foo Ascending] gives Retouren.cRetoureNr DESC. When nothing
            // is left, DefaultIfEmpty supplies Retouren.dErstellt DESC, so the ORDER BY is never
            // empty.
            var sortierung = (filter.Sorting ?? Enumerable.Empty<FilterSortInfo>())
                .Where(sort => Spalten.Contains(sort.PropertyName))
                .Select(sort => "Retouren." + sort.PropertyName + (sort.Direction == ListSortDirection.Descending ? " DESC" : " ASC"))
                .DefaultIfEmpty("Retouren.dErstellt DESC");

            // The inner select is wrapped as Retouren so the ORDER BY can name each column by its
            // alias with that prefix. The status subquery compares MIN and MAX of the positions'
            // status keys: keys 2 and 2 give the name of status 2, while keys 2 and 3 give NULL.
            // Names come from the language flagged nStandard = 1, and customer fields from the
            // address with nStandard = 1 and nTyp = 1. Every join is LEFT, so a return without
            // customer, order, warehouse or credit note still appears, with nulls in those
            // columns.
            var sql = @"SELECT Retouren.* FROM (
                    SELECT tRMRetoure.kRMRetoure, tRMRetoure.dErstellt, tRMRetoure.cRetoureNr, tAuftrag.cAuftragsNr AS cBestellNr,
                        (SELECT MIN(tRechnung.cRechnungsnr) FROM Verkauf.tAuftragRechnung
                            JOIN Rechnung.tRechnung ON tRechnung.kRechnung = tAuftragRechnung.kRechnung
                            WHERE tAuftragRechnung.kAuftrag = tRMRetoure.kBestellung) AS cRechnungsNr,
                        tKunde.cKundenNr, tAuftrag.cExterneAuftragsnummer AS ExterneAuftragsnummer, tGutschrift.cGutschriftNr,
                        tWarenLager.cName AS Warenlager,
                        (SELECT CASE WHEN MIN(tRMRetourePos.kRMStatus) = MAX(tRMRetourePos.kRMStatus) THEN MIN(tRMStatusSprache.cName) END
                            FROM tRMRetourePos
                            LEFT JOIN tRMStatusSprache ON tRMStatusSprache.kRMStatus = tRMRetourePos.kRMStatus AND tRMStatusSprache.kSprache = tSpracheUsed.kSprache
                            WHERE tRMRetourePos.kRMRetoure = tRMRetoure.kRMRetoure) AS cStatus,
                        tRMRetoure.kGutschrift, tAdresse.cAnrede, tAdresse.cTitel, tFirma.cName AS cFirma, tAdresse.cFirma AS cKundeFirma,
                        tAdresse.cZusatz, tAdresse.cVorname, tAdresse.cName, tAdresse.cStrasse, tAdresse.cAdressZusatz, tAdresse.cPLZ,
                        tAdresse.cOrt, tAdresse.cBundesland, tAdresse.cLand, tAdresse.cISO, tAdresse.cTel, tAdresse.cMobil, tAdresse.cFax,
                        tAdresse.cMail, tAdresse.cPostID,
                        -- The returns' table keeps no user (prireTec/sql/retouren.sql): the column stays empty.
                        CAST(NULL AS NVARCHAR(255)) AS cBenutzer,
                        Abholadresse.cAnrede AS Abholadresse_cAnrede, Abholadresse.cTitel AS Abholadresse_cTitel,
                        Abholadresse.cFirma AS Abholadresse_cFirma, Abholadresse.cZusatz AS Abholadresse_cZusatz,
                        Abholadresse.cVorname AS Abholadresse_cVorname, Abholadresse.cName AS Abholadresse_cName,
                        Abholadresse.cStrasse AS Abholadresse_cStrasse, Abholadresse.cAdressZusatz AS Abholadresse_cAdressZusatz,
                        Abholadresse.cPLZ AS Abholadresse_cPLZ, Abholadresse.cOrt AS Abholadresse_cOrt,
                        Abholadresse.cBundesland AS Abholadresse_cBundesland, Abholadresse.cLand AS Abholadresse_cLand,
                        Abholadresse.cISO AS Abholadresse_cISO, Abholadresse.cTel AS Abholadresse_cTel, Abholadresse.cMobil AS Abholadresse_cMobil,
                        Abholadresse.cFax AS Abholadresse_cFax, Abholadresse.cMail AS Abholadresse_cMail, Abholadresse.cPostID AS Abholadresse_cPostID,
                        (SELECT TOP 1 tRMRetourenEtikett.cIdentCode FROM tRMRetourenEtikett WHERE tRMRetourenEtikett.kRMRetoure = tRMRetoure.kRMRetoure
                            ORDER BY tRMRetourenEtikett.dErstellt DESC, tRMRetourenEtikett.kRMRetourenEtikett DESC) AS cTrackingId,
                        tAuftrag.cEbayUsername AS EbayUsername,
                        (SELECT COUNT(DISTINCT tLieferschein.kBestellung) FROM tRMRetourePos
                            JOIN tLieferscheinPos ON tLieferscheinPos.kLieferscheinPos = tRMRetourePos.kLieferscheinPos
                            JOIN tLieferschein ON tLieferschein.kLieferschein = tLieferscheinPos.kLieferschein
                            WHERE tRMRetourePos.kRMRetoure = tRMRetoure.kRMRetoure) AS AnzahlBestellungen,
                        (SELECT COUNT(DISTINCT tLieferscheinPos.kLieferschein) FROM tRMRetourePos
                            JOIN tLieferscheinPos ON tLieferscheinPos.kLieferscheinPos = tRMRetourePos.kLieferscheinPos
                            WHERE tRMRetourePos.kRMRetoure = tRMRetoure.kRMRetoure) AS fAnzahlLieferschein,
                        -- The fulfilment network's returns are in no table of the returns (their commands are out of the build):
                        -- no return is the network's.
                        CAST(0 AS BIT) AS IsDraderioCustomer, CAST(NULL AS NVARCHAR(255)) AS cDraderioReturnId
                    FROM dbo.tRMRetoure
                    LEFT JOIN dbo.tSpracheUsed ON tSpracheUsed.nStandard = 1
                    LEFT JOIN dbo.tKunde ON tKunde.kKunde = tRMRetoure.kKunde
                    LEFT JOIN dbo.tAdresse ON tAdresse.kKunde = tRMRetoure.kKunde AND tAdresse.nStandard = 1 AND tAdresse.nTyp = 1
                    LEFT JOIN dbo.tRMRetoureAbholAdresse AS Abholadresse ON Abholadresse.kRMRetoureAbholAdresse = tRMRetoure.kRMRetoureAbholAdresse
                    LEFT JOIN dbo.tFirma ON tFirma.kFirma = tRMRetoure.kFirma
                    LEFT JOIN dbo.tWarenLager ON tWarenLager.kWarenLager = tRMRetoure.kWarenlager
                    LEFT JOIN dbo.tGutschrift ON tGutschrift.kGutschrift = tRMRetoure.kGutschrift
                    LEFT JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tRMRetoure.kBestellung
                ) AS Retouren ORDER BY " + string.Join(", ", sortierung);

            // The connection lives only for this call; the using block disposes it when FindAll
            // returns.
            using (var connection = DB.DatabaseConnection())
            {
                return connection.Query<RetoureEntity>(sql);
            }
        }
    }
}
