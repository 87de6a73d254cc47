/*
 * Reads every fulfillment order in one query and maps each row to a FulfillmentauftragBase,
 * highest kFulfillmentAuftrag first. Each object carries the order number and the delivery
 * address. The query has no WHERE clause and no parameters, so the whole table is returned. The
 * address columns come from VorgangAbfrage.AdressSpalten with the prefix La, which the Lac… reads
 * below depend on.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading;
using prireTec.BusinessLayer.Versandverwaltung.Fulfillmentauftragsliste;
using prireTec.DbaLayer.Verkaufsverwaltung.Repository;

namespace prireTec.DbaLayer.Versandverwaltung.Repository
{
    /// <summary>
    /// Liest die Fulfillment-Aufträge aus dbo.tFulfillmentAuftrag mit der Nummer ihres Auftrags (Verkauf.tAuftrag) und
    /// dessen Lieferadresse (Verkauf.tAuftragAdresse, nTyp 0), der neueste zuerst.
    /// </summary>
    public class FulfillmentauftragRepository
    {
        public IEnumerable<FulfillmentauftragBase> FindAll(FulfillmentauftragFilter filter, CancellationToken cancellationToken)
        {
            // Both LEFT JOINs use kBestellung as the order key. A fulfillment order whose
            // kBestellung matches no order keeps its row, with an empty order number and address.
            // An order with two delivery addresses (nTyp 0) returns the row twice.
            DataTable tabelle = DB.getDataRows(@"SELECT tFulfillmentAuftrag.kFulfillmentAuftrag, tFulfillmentAuftrag.kLieferschein, tFulfillmentAuftrag.cLieferscheinnummer,
                    tFulfillmentAuftrag.kBestellung, tFulfillmentAuftrag.nFulfillmentDienstleister, tAuftrag.cAuftragsNr, "
                + VorgangAbfrage.AdressSpalten("Lieferadresse", "La") + @"
                FROM dbo.tFulfillmentAuftrag
                LEFT JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tFulfillmentAuftrag.kBestellung
                LEFT JOIN Verkauf.tAuftragAdresse AS Lieferadresse ON Lieferadresse.kAuftrag = tFulfillmentAuftrag.kBestellung AND Lieferadresse.nTyp = 0
                ORDER BY tFulfillmentAuftrag.kFulfillmentAuftrag DESC");

            var auftraege = new List<FulfillmentauftragBase>();
            foreach (DataRow row in tabelle.Rows)
            {
                // The token is checked once per row, but only after the query has returned, so
                // cancelling stops only the mapping. It throws OperationCanceledException, and the
                // partly filled list is dropped.
                cancellationToken.ThrowIfCancellationRequested();
                auftraege.Add(new FulfillmentauftragBase
                {
                    kFulfillmentAuftrag = VorgangAbfrage.Zahl(row, "kFulfillmentAuftrag"),
                    kLieferschein = VorgangAbfrage.Zahl(row, "kLieferschein"),
                    cLieferscheinnummer = VorgangAbfrage.Text(row, "cLieferscheinnummer"),
                    kBestellung = VorgangAbfrage.Zahl(row, "kBestellung"),
                    cAuftragsNr = VorgangAbfrage.Text(row, "cAuftragsNr"),
                    nFulfillmentDienstleister = VorgangAbfrage.Zahl(row, "nFulfillmentDienstleister"),
                    LieferadresseFirma = VorgangAbfrage.Text(row, "LacFirma"),
                    LieferadresseAnrede = VorgangAbfrage.Text(row, "LacAnrede"),
                    LieferadresseVorname = VorgangAbfrage.Text(row, "LacVorname"),
                    LieferadresseNachname = VorgangAbfrage.Text(row, "LacName"),
                    LieferadresseStrasse = VorgangAbfrage.Text(row, "LacStrasse"),
                    LieferadressePlz = VorgangAbfrage.Text(row, "LacPLZ"),
                    LieferadresseOrt = VorgangAbfrage.Text(row, "LacOrt"),
                    LieferadresseLand = VorgangAbfrage.Text(row, "LacLand"),
                    LieferadresseZusatz = VorgangAbfrage.Text(row, "LacZusatz"),
                    LieferadresseAdressZusatz = VorgangAbfrage.Text(row, "LacAdressZusatz"),
                    LieferadresseBundesland = VorgangAbfrage.Text(row, "LacBundesland")
                });
            }
            return auftraege;
        }
    }
}
