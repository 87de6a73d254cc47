/*
 * Copies key, invoice key, number and price of a cylatroGutschrift into read-only properties at
 * construction; later changes to that record do not reach them.
 */
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Amazon.Retouren
{
    /// <summary>
    /// Die Angaben einer Gutschrift, die eine Korrekturgutschrift aufheben soll.
    /// </summary>
    public class InverseGutschrift
    {
        public InverseGutschrift(cylatroGutschrift gutschrift)
        {
            GutschriftId = gutschrift.kGutschrift;
            // A credit note without an invoice (null kRechnung) gets RechnungId 0.
            RechnungId = gutschrift.kRechnung.GetValueOrDefault();
            GutschriftsNr = gutschrift.cGutschriftNr;
            Preis = gutschrift.fPreis;
        }

        public int GutschriftId { get; }

        public int RechnungId { get; }

        public string GutschriftsNr { get; }

        public decimal Preis { get; }
    }
}
