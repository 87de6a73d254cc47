/*
 * Builds one filtered query over delivery notes and maps each row to a LieferscheinBase for the
 * list. A VorgangAbfrage supplies the WHERE text and parameters from the filter. The fixed SELECT
 * adds, for each delivery note, a count of shipped packages and four 0/1 flags from correlated
 * subqueries; the mapping turns these into an int and four booleans. The token is checked per row
 * only after the query has returned, so cancelling interrupts the mapping, not the database call.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading;
using prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste;
using prireTec.DbaLayer.Verkaufsverwaltung.Repository;

namespace prireTec.DbaLayer.Versandverwaltung.Repository
{
    /// <summary>
    /// Liest die Lieferscheine der Lieferscheinliste aus dbo.tLieferschein mit ihrem Auftrag (Verkauf.tAuftrag, seine Eckdaten,
    /// der Kunde und seine Lieferadresse) und dem, was ihr Löschen verhindert: versandte Pakete (tVersand.dVersendet),
    /// Dropshipping (tLieferantenBestellung.kLieferschein), Fulfillment (dbo.tFulfillmentAuftrag), CYLATRO Fulfillment
    /// (FulfillmentNetwork.tFulfillmentAuftrag) und Retouren ihrer Positionen (tRMRetourePos.kLieferscheinPos), wie der Filter
    /// sie eingrenzt, der neueste zuerst.
    /// </summary>
    public class LieferscheinRepository
    {
        /// <summary>
        /// The CROSS APPLY below exposes dErstellt, kFirma and kZahlungsart under the alias Beleg.
        /// A SELECT without FROM yields exactly one row, so it neither drops nor repeats delivery
        /// notes. For a delivery note without an order, kFirma and kZahlungsart are NULL. The
        /// position subquery is tied to the outer row through tLieferschein.kLieferschein, so that
        /// alias must stay.
        /// </summary>
        public IEnumerable<LieferscheinBase> FindAll(LieferscheinFilter filter, CancellationToken cancellationToken)
        {
            // Zeitraum, Firma und Zahlungsart des Filters gelten dem Datum des Lieferscheins und der Firma und Zahlungsart
            // seines Auftrags (Beleg).
            var abfrage = new VorgangAbfrage(filter, "Beleg",
                new[] { "tLieferschein.cLieferscheinNr", "tAuftrag.cAuftragsNr" },
                new[] { "tKunde.cKundenNr", "Rechnungsadresse.cFirma", "Rechnungsadresse.cName" },
                "SELECT 1 FROM dbo.tLieferscheinPos JOIN Verkauf.tAuftragPosition ON tAuftragPosition.kAuftragPosition = tLieferscheinPos.kBestellPos WHERE tLieferscheinPos.kLieferschein = tLieferschein.kLieferschein AND {0}");
            // The count includes only packages with dVersendet set: three packages, one of them
            // sent, give nAnzahlVersendetePakete 1. Each flag is 1 as soon as one matching row
            // exists; nIstRetourniert reaches the delivery note through tLieferscheinPos, so one
            // returned position is enough. abfrage.Where follows the last join with no separator,
            // so its text must start with whitespace or be empty.
            DataTable tabelle = DB.getDataRows(@"SELECT tLieferschein.kLieferschein, tLieferschein.cLieferscheinNr, tLieferschein.dErstellt, tAuftrag.kKunde, tAuftrag.cAuftragsNr,
                    tKunde.cKundenNr, tAuftragEckdaten.nRechnungStatus,
                    (SELECT COUNT(*) FROM dbo.tVersand WHERE tVersand.kLieferschein = tLieferschein.kLieferschein AND tVersand.dVersendet IS NOT NULL) AS nAnzahlVersendetePakete,
                    CASE WHEN EXISTS (SELECT 1 FROM dbo.tLieferantenBestellung WHERE tLieferantenBestellung.kLieferschein = tLieferschein.kLieferschein) THEN 1 ELSE 0 END AS nIstDropshipping,
                    CASE WHEN EXISTS (SELECT 1 FROM dbo.tFulfillmentAuftrag WHERE tFulfillmentAuftrag.kLieferschein = tLieferschein.kLieferschein) THEN 1 ELSE 0 END AS nIstFulfillment,
                    CASE WHEN EXISTS (SELECT 1 FROM FulfillmentNetwork.tFulfillmentAuftrag WHERE tFulfillmentAuftrag.kLieferschein = tLieferschein.kLieferschein) THEN 1 ELSE 0 END AS nIstCylatroFulfillment,
                    CASE WHEN EXISTS (SELECT 1 FROM dbo.tRMRetourePos JOIN dbo.tLieferscheinPos ON tLieferscheinPos.kLieferscheinPos = tRMRetourePos.kLieferscheinPos
                        WHERE tLieferscheinPos.kLieferschein = tLieferschein.kLieferschein) THEN 1 ELSE 0 END AS nIstRetourniert, "
                + VorgangAbfrage.AdressSpalten("Lieferadresse", "La") + @"
                FROM dbo.tLieferschein
                LEFT JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tLieferschein.kBestellung
                CROSS APPLY (SELECT tLieferschein.dErstellt, tAuftrag.kFirma, tAuftrag.kZahlungsart) AS Beleg
                LEFT JOIN Verkauf.tAuftragEckdaten ON tAuftragEckdaten.kAuftrag = tAuftrag.kAuftrag
                LEFT JOIN dbo.tKunde ON tKunde.kKunde = tAuftrag.kKunde
                LEFT JOIN Verkauf.tAuftragAdresse AS Rechnungsadresse ON Rechnungsadresse.kAuftrag = tAuftrag.kAuftrag AND Rechnungsadresse.nTyp = 1
                LEFT JOIN Verkauf.tAuftragAdresse AS Lieferadresse ON Lieferadresse.kAuftrag = tAuftrag.kAuftrag AND Lieferadresse.nTyp = 0"
                + abfrage.Where + " ORDER BY tLieferschein.kLieferschein DESC", abfrage.Parameter);

            var lieferscheine = new List<LieferscheinBase>();
            foreach (DataRow row in tabelle.Rows)
            {
                cancellationToken.ThrowIfCancellationRequested();
                // Each flag column holds 0 or 1, so != 0 gives the boolean. dErstellt is null when
                // the column is missing or holds NULL.
                lieferscheine.Add(new LieferscheinBase
                {
                    kLieferschein = VorgangAbfrage.Zahl(row, "kLieferschein"),
                    cLieferscheinNr = VorgangAbfrage.Text(row, "cLieferscheinNr"),
                    dErstellt = row.Table.Columns.Contains("dErstellt") && !row.IsNull("dErstellt") ? System.Convert.ToDateTime(row["dErstellt"]) : (System.DateTime?)null,
                    kKunde = VorgangAbfrage.Zahl(row, "kKunde"),
                    cAuftragsNr = VorgangAbfrage.Text(row, "cAuftragsNr"),
                    cKundenNr = VorgangAbfrage.Text(row, "cKundenNr"),
                    nRechnungStatus = VorgangAbfrage.Zahl(row, "nRechnungStatus"),
                    nAnzahlVersendetePakete = VorgangAbfrage.Zahl(row, "nAnzahlVersendetePakete"),
                    IstDropshipping = VorgangAbfrage.Zahl(row, "nIstDropshipping") != 0,
                    IstFulfillment = VorgangAbfrage.Zahl(row, "nIstFulfillment") != 0,
                    IstCylatroFulfillment = VorgangAbfrage.Zahl(row, "nIstCylatroFulfillment") != 0,
                    IstRetourniert = VorgangAbfrage.Zahl(row, "nIstRetourniert") != 0,
                    LieferadresseFirma = VorgangAbfrage.Text(row, "LacFirma"),
                    LieferadresseVorname = VorgangAbfrage.Text(row, "LacVorname"),
                    LieferadresseNachname = VorgangAbfrage.Text(row, "LacName"),
                    LieferadresseOrt = VorgangAbfrage.Text(row, "LacOrt"),
                    LieferadresseLand = VorgangAbfrage.Text(row, "LacLand")
                });
            }
            return lieferscheine;
        }
    }
}
