/*
 * Looks up the orders that belong to a user's VCS or VCS-Lite entries, given a list of Amazon
 * order IDs, for choosing an order in the credit-note data. Both methods run the same query
 * against different source tables. The IDs are sent in batches, each as its own parameterised IN
 * list. Results from all batches are collected in one session and mapped into the private Auftrag
 * class.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Amazon.Contracts.Domain;
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.ControllerClasses.Amazon;

/// <summary>
/// Service für VCS-Buchungsdaten
/// </summary>
public static class AmazonVcsBuchungsdatenService
{
    /// <summary>
    /// Liefert die Aufträge für die Auftragsauswahl der Gutschriftsdaten am uebergebenen OrderIdListe
    /// </summary>
    public static List<IAmazonAuftragauswahlEntity> GetAuftragauswahl(IDatabaseConnection connection, int userId, List<string> orderIds)
    {
        var auftragList = new List<IAmazonAuftragauswahlEntity>();
        using (var session = connection.BeginSession())
        {
            // An order is found in two ways: through the Amazon order positions linked to order
            // positions, or by an external order number equal to OrderID. ISNULL prefers the key
            // and gross value from the position path. The WHERE clause drops entries for which
            // neither path finds an order.
            var const_Query = """
                SELECT DISTINCT ISNULL(tAuftrag.kAuftrag, Auftrag.kAuftrag) AS kAuftrag,
                	Auftrag.cAuftragsNr,
                	Auftrag.cExterneAuftragsnummer,
                	ISNULL(tAuftragEckdaten.fWertBrutto, AuftrackEckdaten.fWertBrutto) AS fWertBrutto
                FROM Amazon.tVcs
                LEFT JOIN dbo.pf_amazon_bestellung ON pf_amazon_bestellung.kUser = tVcs.kUser
                	AND pf_amazon_bestellung.cOriginalOrderId = tVcs.OrderID
                LEFT JOIN dbo.pf_amazon_bestellungpos ON pf_amazon_bestellungpos.kAmazonBestellung = pf_amazon_bestellung.kAmazonBestellung
                LEFT JOIN Verkauf.tAuftragPosition ON tAuftragPosition.kAmazonBestellungPos = pf_amazon_bestellungpos.kAmazonBestellungPos
                LEFT JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tAuftragPosition.kAuftrag
                LEFT JOIN Verkauf.tAuftragEckdaten ON tAuftragEckdaten.kAuftrag = tAuftrag.kAuftrag
                LEFT JOIN Verkauf.tAuftrag AS Auftrag ON Auftrag.cExterneAuftragsnummer = tVcs.OrderID
                LEFT JOIN Verkauf.tAuftragEckdaten AS AuftrackEckdaten ON AuftrackEckdaten.kAuftrag = Auftrag.kAuftrag
                WHERE tVcs.kUser = @UserId
                	AND (tAuftrag.kAuftrag IS NOT NULL OR Auftrag.kAuftrag IS NOT NULL)
                	AND tVcs.OrderID IN ({0})
                """;

            // Each part from InSetsOf(300) becomes its own query. DISTINCT removes duplicates only
            // within one batch, so an order reached from IDs in different batches can appear more
            // than once in the result.
            foreach (var part in orderIds.InSetsOf(300))
            {
                // The Select index restarts for every part, so the parameter names run item0,
                // item1 and so on within each batch. Only these names go into the SQL text; the ID
                // values are always bound as string parameters.
                var dbValueList = part.Select((item, counter) => DbValue.Create($"item{counter}", item, DbType.String)).ToList();
                var insqlparam = string.Join(", ", dbValueList.Select(_ => _.ParameterName));

                // UserId is added after the IN text is built, so it never appears inside the IN
                // list.
                dbValueList.Add(DbValue.Create("UserId", userId, DbType.Int32));

                // Formatting puts the placeholder list into {0}, for example "@item0, @item1" if
                // ParameterName carries the prefix.
                auftragList.AddRange(session.Query<Auftrag>(string.Format(const_Query, insqlparam), dbValueList));
            }
        }

        // An empty orderIds list still opens a session, but it runs no query and returns an empty
        // list.
        return auftragList;
    }

    /// <summary>
    /// Liefert die Aufträge für die Auftragsauswahl der Gutschriftsdaten am uebergebenen OrderIdListe
    /// </summary>
    public static List<IAmazonAuftragauswahlEntity> GetAuftragauswahlVcsLite(IDatabaseConnection connection, int userId, List<string> orderIds)
    {
        // Same steps as GetAuftragauswahl, with Amazon.tVcsLite as the source table.
        var auftragList = new List<IAmazonAuftragauswahlEntity>();

        using (var session = connection.BeginSession())
        {
            var const_Query = """
                SELECT DISTINCT ISNULL(tAuftrag.kAuftrag, Auftrag.kAuftrag) AS kAuftrag,
                	Auftrag.cAuftragsNr,
                	Auftrag.cExterneAuftragsnummer,
                	ISNULL(tAuftragEckdaten.fWertBrutto, AuftrackEckdaten.fWertBrutto) AS fWertBrutto
                FROM Amazon.tVcsLite
                LEFT JOIN dbo.pf_amazon_bestellung ON pf_amazon_bestellung.kUser = tVcsLite.kUser
                	AND pf_amazon_bestellung.cOriginalOrderId = tVcsLite.OrderID
                LEFT JOIN dbo.pf_amazon_bestellungpos ON pf_amazon_bestellungpos.kAmazonBestellung = pf_amazon_bestellung.kAmazonBestellung
                LEFT JOIN Verkauf.tAuftragPosition ON tAuftragPosition.kAmazonBestellungPos = pf_amazon_bestellungpos.kAmazonBestellungPos
                LEFT JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tAuftragPosition.kAuftrag
                LEFT JOIN Verkauf.tAuftragEckdaten ON tAuftragEckdaten.kAuftrag = tAuftrag.kAuftrag
                LEFT JOIN Verkauf.tAuftrag AS Auftrag ON Auftrag.cExterneAuftragsnummer = tVcsLite.OrderID
                LEFT JOIN Verkauf.tAuftragEckdaten AS AuftrackEckdaten ON AuftrackEckdaten.kAuftrag = Auftrag.kAuftrag
                WHERE tVcsLite.kUser = @UserId
                	AND (tAuftrag.kAuftrag IS NOT NULL OR Auftrag.kAuftrag IS NOT NULL)
                	AND tVcsLite.OrderID IN ({0})
                """;

            foreach (var part in orderIds.InSetsOf(300))
            {
                var dbValueList = part.Select((item, counter) => DbValue.Create($"item{counter}", item, DbType.String)).ToList();
                var insqlparam = string.Join(", ", dbValueList.Select(_ => _.ParameterName));

                dbValueList.Add(DbValue.Create("UserId", userId, DbType.Int32));

                auftragList.AddRange(session.Query<Auftrag>(string.Format(const_Query, insqlparam), dbValueList));
            }
        }

        return auftragList;
    }

    /// <summary>
    /// Query row that implements the selection interface. The Column attributes map the SQL aliases
    /// from both queries onto the properties.
    /// </summary>
    private class Auftrag : IAmazonAuftragauswahlEntity
    {
        [Column("kAuftrag")]
        public int Id { get; set; }
        [Column("cAuftragsNr")]
        public string Auftragsnummer { get; set; }
        [Column("cExterneAuftragsnummer")]
        public string ExterneAuftragsnummer { get; set; }
        [Column("fWertBrutto")]
        public decimal Wert { get; set; }
        
        /// <summary>
        /// A new key is built from Id on every access.
        /// </summary>
        public VerkaufAuftragKey AuftragKey => new(Id);
    }
}
