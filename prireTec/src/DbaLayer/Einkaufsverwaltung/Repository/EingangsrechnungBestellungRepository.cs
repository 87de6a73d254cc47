/*
 * Finds the supplier orders that one incoming invoice bills, following each invoice line to its
 * order line and from there to the order.
 */
using System.Collections.Generic;
using prireTec.BusinessLayer.Einkaufsverwaltung.Eingangsrechnungsliste;
using static prireTec.DbaLayer.Einkaufsverwaltung.Repository.EinkaufListenabfrage;

namespace prireTec.DbaLayer.Einkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Lieferantenbestellungen, deren Positionen eine Eingangsrechnung abrechnet.
    /// </summary>
    public class EingangsrechnungBestellungRepository
    {
        /// <summary>
        /// Each order comes back once, even when the invoice bills several of its lines, because
        /// the select list starts with DISTINCT.
        /// </summary>
        public IEnumerable<EingangsrechnungBestellungenBase> FindByEingangsrechnung(int kEingangsrechnung)
        {
            // The inner joins drop invoice lines not linked to an order line, so an invoice
            // without such links yields no orders. Lesen is given no custom SQL and no sort order.
            return new EinkaufListenabfrage(
                    "DISTINCT tLieferantenBestellung.kLieferantenBestellung, tLieferantenBestellung.cEigeneBestellnummer, tLieferantenBestellung.cFremdbelegnummer",
                    @"tEingangsrechnungPos
                      JOIN tLieferantenBestellungPos ON tLieferantenBestellungPos.kLieferantenBestellungPos = tEingangsrechnungPos.kLieferantenBestellungPos
                      JOIN tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLieferantenBestellungPos.kLieferantenBestellung",
                    "tLieferantenBestellung.kLieferantenBestellung")
                .Wo("tEingangsrechnungPos.kEingangsrechnung = {0}", kEingangsrechnung)
                .Lesen(null, null, row => new EingangsrechnungBestellungenBase
                {
                    Id = Zahl(row, "kLieferantenBestellung"),
                    EigeneBestellnummer = Text(row, "cEigeneBestellnummer"),
                    Fremdbelegnummer = Text(row, "cFremdbelegnummer")
                });
        }
    }
}
