/*
 * Carries one row of the supplier order list as plain settable values that a loader fills; nothing
 * here computes or checks them. The key and the further columns of a user's own query come from
 * EinkaufListenzeile, so such columns land in Zusatzspalten rather than in these properties.
 */
using System;

namespace prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste
{
    /// <summary>
    /// A row of the supplier order list (tLieferantenBestellung with its supplier, warehouse, user, positions and the customer of a drop-shipping order).
    /// </summary>
    public class BestellungBase : EinkaufListenzeile
    {
        public string Bestellnummer { get; set; }

        public DateTime? Erstellt { get; set; }

        public string LieferantName { get; set; }

        /// <summary>
        /// Gemailt, Gefaxt, Gedruckt and Angemahnt are nullable, so a row without such a time holds
        /// null rather than a default date.
        /// </summary>
        public DateTime? Gemailt { get; set; }

        public DateTime? Gefaxt { get; set; }

        public DateTime? Gedruckt { get; set; }

        public DateTime? Angemahnt { get; set; }

        public string InternerKommentar { get; set; }

        public string Fremdbelegnummer { get; set; }

        public bool Bestaetigt { get; set; }

        public DateTime? Lieferdatum { get; set; }

        public string DruckAnmerkung { get; set; }

        public string WarenLagerName { get; set; }

        public DateTime? Exportiert { get; set; }

        public string BenutzerName { get; set; }

        public string BezugsAuftragsNummer { get; set; }

        public decimal SummePositionenNetto { get; set; }

        public decimal SummePositionenBrutto { get; set; }

        public int AnzahlPositionen { get; set; }

        public decimal MengeGeliefert { get; set; }

        /// <summary>
        /// Set as given: the class does not derive it from MengeGeliefert and Gesamtmenge, so the
        /// three agree only if the loader fills them consistently.
        /// </summary>
        public decimal ProzentGeliefert { get; set; }

        public decimal Gesamtmenge { get; set; }

        public string KundenNr { get; set; }

        public string KundeFirma { get; set; }

        public string KundeVorname { get; set; }

        public string KundeName { get; set; }

        public int? AlterBestellung { get; set; }

        public string Lieferanschrift { get; set; }

        public classes.solsaTec.cylatroLieferantenbestellung.Status Status { get; set; }

        public int InboundRefId { get; set; }

        public bool HatEingangsrechnung { get; set; }

        public bool ManuellAbgeschlossen { get; set; }
    }
}
