using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLagerArtikel (Seriennummern im Lager).
    /// </summary>
    public class bririLiaList : cylatroObjectList<bririLia>
    {
        /// <summary>
        /// Bucht die Seriennummern des Artikels aus dem Lager aus: die freien Einträge (weder Auftrag noch Lieferschein)
        /// mit diesen Seriennummern bekommen die Auftrags- und die Lieferscheinposition.
        /// </summary>
        public static void bucheSeriennummernAus(List<string> lSeriennummern, int kBestellPos, int kArtikel, int kLieferscheinPos, int kWarenlager)
        {
            if (lSeriennummern == null)
                return;
            foreach (string cSeriennr in lSeriennummern)
            {
                DB.executeCommandSQL(@"UPDATE TOP (1) tLagerArtikel SET kBestellPos = @kBestellPos, kLieferscheinPos = @kLieferscheinPos
                                       WHERE kArtikel = @kArtikel AND kWarenlager = @kWarenlager AND cSeriennr = @cSeriennr
                                       AND kBestellPos = 0 AND kLieferscheinPos = 0",
                    new pelriTix("@kBestellPos", kBestellPos),
                    new pelriTix("@kLieferscheinPos", kLieferscheinPos),
                    new pelriTix("@kArtikel", kArtikel),
                    new pelriTix("@kWarenlager", kWarenlager),
                    new pelriTix("@cSeriennr", cSeriennr));
            }
        }
    }
}
