/*
 * Reads the list of fulfilment orders in one query. FindAll collects up to three optional
 * conditions for account, state and search, each with a named parameter, and joins them with AND.
 * It then adds an ORDER BY built from the filter's allowed sort names. Both are placed outside a
 * derived table so they can use its aliases. The account is reached through the order's warehouse,
 * not through the order itself.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the Amazon multi-channel fulfilment orders: the fulfilment orders of dbo.tFulfillmentAuftrag (the columns the
    /// first commit's fulfilment order record names) with the delivery address of their order (Verkauf.tAuftragAdresse,
    /// nTyp 0, as the shipping window's fulfilment list reads it), their warehouse's kind (tWarenLager.nFulfillment) and
    /// that warehouse's Amazon account (tWarenLager.kUser), narrowed by the account, the state and the search and sorted by
    /// the list's columns, the values as parameters.
    /// </summary>
    public class AmazonFulfillmentAuftragsRepository
    {
        /// <summary>The columns the list may sort by (the rows' properties).</summary>
        private static readonly string[] Sortierspalten =
        {
            "Lieferscheinnummer", "Bestellnummer", "ErstelltAm", "LieferadresseKundennummer", "Status", "LieferadresseFirma",
            "LieferadresseVorname", "LieferadresseName", "LieferadresseStrasse", "LieferadressePLZ", "LieferadresseOrt",
            "LieferadresseLand", "InBearbeitung", "Kommentar", "Lieferprioritaet", "FulfillmentDienstleister", "PfUsername",
            "Fehlermeldung", "LieferadresseBundesland"
        };

        /// <summary>
        /// With no account, state 0, no search text and no allowed sort entry, it returns every
        /// fulfilment order with the newest first.
        /// </summary>
        public IEnumerable<AmazonFulfillmentAuftragBase> FindAll(AmazonFulfillmentAuftragsFilter filter)
        {
            var parameter = new Dictionary<string, object>();
            var bedingungen = new List<string>();
            // Besides null and non-string values, an empty account name is also skipped here, so
            // it means no account filter at all.
            if (filter.AmazonUserForBinding is string amazonUser && !string.IsNullOrEmpty(amazonUser))
            {
                parameter.Add("@AmazonUser", amazonUser);
                bedingungen.Add("Auftraege.PfUsername = @AmazonUser");
            }

            // FulfillmentStatus 0 lets every state through; any other value keeps only orders with
            // exactly that nStatus.
            if (filter.FulfillmentStatus != 0)
            {
                parameter.Add("@Status", filter.FulfillmentStatus);
                bedingungen.Add("Auftraege.Status = @Status");
            }

            if (!string.IsNullOrEmpty(filter.SearchText))
            {
                // The % on both sides lets LIKE find the text anywhere in the column.
                parameter.Add("@Suche", "%" + filter.SearchText + "%");
                // An order matches if its order number, its delivery note number, or the delivery
                // address's name or company contains the text.
                bedingungen.Add("(Auftraege.Bestellnummer LIKE @Suche OR Auftraege.Lieferscheinnummer LIKE @Suche"
                                + " OR Auftraege.LieferadresseName LIKE @Suche OR Auftraege.LieferadresseFirma LIKE @Suche)");
            }

            // The condition text is built once and is empty when no condition applies, so the
            // query then has no WHERE clause.
            var bedingung = bedingungen.Count == 0 ? string.Empty : " WHERE " + string.Join(" AND ", bedingungen);

            // Only names in Sortierspalten reach the SQL; for example, LieferadresseOrt ascending
            // gives "Auftraege.LieferadresseOrt ASC". Without an allowed entry, the list sorts by
            // creation date with the newest first.
            var sortierung = (filter.Sorting ?? Enumerable.Empty<FilterSortInfo>())
                .Where(sort => Sortierspalten.Contains(sort.PropertyName))
                .Select(sort => "Auftraege." + sort.PropertyName + (sort.Direction == ListSortDirection.Descending ? " DESC" : " ASC"))
                .DefaultIfEmpty("Auftraege.ErstelltAm DESC");

            // The delivery address is the tAuftragAdresse row of the order's kBestellung with nTyp
            // 0; an order without one keeps null address columns. Lieferprioritaet reads Standard
            // where none is stored. A warehouse without an account leaves UserId and PfUsername
            // null, so such orders drop out as soon as an account filter is set.
            var sql = @"SELECT Auftraege.* FROM (
                    SELECT tFulfillmentAuftrag.kFulfillmentAuftrag AS Id, tFulfillmentAuftrag.kFulfillmentAuftrag AS FulfillmentAuftragId,
                        tFulfillmentAuftrag.kLieferschein AS LieferscheinId, tFulfillmentAuftrag.kKunde AS KundeId,
                        tFulfillmentAuftrag.kWarenlager AS WarenlagerId, tWarenLager.nFulfillment AS WarenlagerFulfillment,
                        tFulfillmentAuftrag.kSprache AS SpracheId, tFulfillmentAuftrag.cLieferscheinnummer AS Lieferscheinnummer,
                        tFulfillmentAuftrag.cBestellnummer AS Bestellnummer, tFulfillmentAuftrag.dErstellt AS ErstelltAm,
                        tKunde.cKundenNr AS LieferadresseKundennummer, tFulfillmentAuftrag.nStatus AS Status,
                        Lieferadresse.cFirma AS LieferadresseFirma, Lieferadresse.cVorname AS LieferadresseVorname,
                        Lieferadresse.cName AS LieferadresseName, Lieferadresse.cStrasse AS LieferadresseStrasse,
                        Lieferadresse.cPLZ AS LieferadressePLZ, Lieferadresse.cOrt AS LieferadresseOrt, Lieferadresse.cLand AS LieferadresseLand,
                        Lieferadresse.cBundesland AS LieferadresseBundesland, Lieferadresse.cTel AS LieferadresseTel,
                        Lieferadresse.cFax AS LieferadresseFax, Lieferadresse.cMail AS LieferadresseEmail,
                        tFulfillmentAuftrag.dInBearbeitung AS InBearbeitung, tFulfillmentAuftrag.cKommentar AS Kommentar,
                        ISNULL(tFulfillmentAuftrag.cLieferprioritaet, N'Standard') AS Lieferprioritaet,
                        tFulfillmentAuftrag.nFulfillmentDienstleister AS FulfillmentDienstleister,
                        tWarenLager.kUser AS UserId, pf_user.cName AS PfUsername, tFulfillmentAuftrag.cFehlermeldung AS Fehlermeldung
                    FROM dbo.tFulfillmentAuftrag
                    LEFT JOIN dbo.tWarenLager ON tWarenLager.kWarenLager = tFulfillmentAuftrag.kWarenlager
                    LEFT JOIN dbo.pf_user ON pf_user.kUser = tWarenLager.kUser
                    LEFT JOIN dbo.tKunde ON tKunde.kKunde = tFulfillmentAuftrag.kKunde
                    LEFT JOIN Verkauf.tAuftragAdresse AS Lieferadresse ON Lieferadresse.kAuftrag = tFulfillmentAuftrag.kBestellung AND Lieferadresse.nTyp = 0
                ) AS Auftraege"
                      + bedingung
                      + " ORDER BY " + string.Join(", ", sortierung);

            // The connection is opened per call and disposed at the end of the block.
            using (var connection = DB.DatabaseConnection())
            {
                // ToList reads all rows before the connection is disposed.
                return connection.Query<AmazonFulfillmentAuftragBase>(sql, parameter).ToList();
            }
        }
    }
}
