using System.Collections.Generic;
using prireTec.classes.solsaTec;

namespace WMS.Core.Hilfsklassen
{
    /// <summary>
    /// Links one order position and article to the serial numbers allowed for it.
    /// </summary>
    public class LagerArtikelInhalt
    {
        public int kBestellPos { get; set; }
        public int kArtikel { get; set; }
        /// <summary>
        /// Not set by the constructor; stays 0 until assigned.
        /// </summary>
        public int kLieferScheinPos { get; set; }
        public List<string> lSeriennummern { get; set; } //Seriennummern die maximal in den LA Platz gebucht werden dürfen

        /// <summary>
        /// Ctor LagerArtikelInhalt
        /// </summary>
        /// <param name="kBestellPos">Position P:kBestellPos</param>
        /// <param name="kArtikel">Artikel P:kArtikel</param>
        /// <param name="lSeriennummern">Seriennummer P:cSeriennummer</param>
        public LagerArtikelInhalt(int kBestellPos, int kArtikel, List<string> lSeriennummern)
        {
            this.kBestellPos = kBestellPos;
            this.kArtikel = kArtikel;
            // Stores the caller's list by reference, so later changes to it show here.
            this.lSeriennummern = lSeriennummern;
        }
    }
}
