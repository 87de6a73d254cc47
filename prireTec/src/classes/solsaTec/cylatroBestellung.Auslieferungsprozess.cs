/*
 * Gives the order's positions and its total undelivered quantity, both read from the database on
 * every access by kBestellung. The total sums fAnzahlOffen from the delivery-info view over the
 * order's positions, and ISNULL makes it 0 when the order has none.
 */
using System;
using System.Globalization;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroBestellung
    {
        /// <summary>Die Positionen des Auftrags (tbestellpos), in der Reihenfolge ihrer Anlage.</summary>
        public cylatroBestellposList Positionen
        {
            // Each read builds a new list from a fresh query and caches nothing.
            get
            {
                var lPositionen = new cylatroBestellposList();
                lPositionen.fillListFromDB("SELECT * FROM tbestellpos WHERE tBestellung_kBestellung = @kBestellung ORDER BY kBestellPos", true,
                    new pelriTix("@kBestellung", kBestellung));
                return lPositionen;
            }
        }

        /// <summary>Die noch nicht gelieferte Menge aller Positionen des Auftrags (Versand.vBestellPosLieferInfo.fAnzahlOffen).</summary>
        public decimal OffenAuftragsGesamtMenge => Convert.ToDecimal(DB.getScalar(
            "SELECT ISNULL(SUM(Versand.vBestellPosLieferInfo.fAnzahlOffen), 0) FROM tbestellpos " +
            "JOIN Versand.vBestellPosLieferInfo ON Versand.vBestellPosLieferInfo.kBestellPos = tbestellpos.kBestellPos " +
            "WHERE tbestellpos.tBestellung_kBestellung = @kBestellung",
            new pelriTix("@kBestellung", kBestellung)), CultureInfo.InvariantCulture);
    }
}
