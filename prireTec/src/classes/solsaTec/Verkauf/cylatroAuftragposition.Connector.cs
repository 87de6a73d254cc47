/*
 * Derives a position's total prices from its stored unit price, tax rate and amount, and loads its
 * variation rows from Verkauf.tAuftragPositionEigenschaft.
 */
using prireTec.classes;

namespace prireTec.classes.solsaTec.Verkauf
{
    public partial class cylatroAuftragposition
    {
        /// <summary>Die Gesamtpreise der Position aus Einzelpreis, Menge und Steuersatz.</summary>
        public void GesamtpreiseAktualisieren()
        {
            fVkNettoGesamt = fVkNetto * fAnzahl;
            // Example: net 10, tax 19, amount 3 gives 30 net and 35.70 gross; the discount fRabatt
            // is not applied.
            fVkBruttoGesamt = fVkNetto * (1m + fMwSt / 100m) * fAnzahl;
        }

        /// <summary>Die Variationswerte der Position (Verkauf.tAuftragPositionEigenschaft).</summary>
        public System.Collections.Generic.List<cylatroAuftragpositioneigenschaft> VariationenIntern
        {
            get
            {
                // A fresh query runs on every read, so each access returns a newly loaded list.
                var lWerte = new cylatroObjectList<cylatroAuftragpositioneigenschaft>();
                lWerte.fillListFromDB("SELECT * FROM Verkauf.tAuftragPositionEigenschaft WHERE kAuftragPosition = @kAuftragPosition", true,
                    new pelriTix("@kAuftragPosition", kAuftragPosition));
                return lWerte.lObject;
            }
        }
    }
}
