using System;
using System.Globalization;

namespace prireTec.classes.solsaTec.Verkauf
{
    public partial class cylatroAuftragposition
    {
        /// <summary>Die Menge, die noch nicht geliefert ist (Versand.vBestellPosLieferInfo.fAnzahlOffen).</summary>
        public decimal MengeOffen => Convert.ToDecimal(DB.getScalar(
            "SELECT ISNULL((SELECT SUM(fAnzahlOffen) FROM Versand.vBestellPosLieferInfo WHERE kBestellPos = @kBestellPos), 0)",
            new pelriTix("@kBestellPos", kAuftragPosition)), CultureInfo.InvariantCulture);

        /// <summary>Der Auftrag der Position (kAuftrag).</summary>
        public cylatroBestellung Bestellung => new cylatroBestellung(kAuftrag);

        /// <summary>Die Menge, die schon geliefert ist: die Menge ohne die nicht gelieferte (<see cref="MengeOffen"/>).</summary>
        public decimal GelieferteMenge => Menge - MengeOffen;

        /// <summary>
        /// Die Menge, die noch zu bearbeiten ist: die nicht gelieferte (Versand.vBestellPosLieferInfo.fAnzahlOffen) ohne die, die auf
        /// Picklistenpositionen vor dem Ausliefern (Status unter 40) liegt, wie der Wareneingang der WMS die offene Menge rechnet.
        /// </summary>
        public decimal ZuBearbeiten => Convert.ToDecimal(DB.getScalar(
            "SELECT ISNULL((SELECT SUM(fAnzahlOffen) FROM Versand.vBestellPosLieferInfo WHERE kBestellPos = @kBestellPos), 0) " +
            "- ISNULL((SELECT SUM(fAnzahl) FROM tPicklistePos WHERE kBestellPos = @kBestellPos AND nStatus < 40), 0)",
            new pelriTix("@kBestellPos", kAuftragPosition)), CultureInfo.InvariantCulture);
    }
}
