using System.Collections.Generic;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.WMS_Alt
{
    /// <summary>
    /// Findet die Artikel (vWMSArtikel) zu einer gescannten Nummer: seine aktiven Nummern (tArtikelSpeicher), mit Gebinden
    /// auch die EAN und UPC seiner Gebinde (tGebinde).
    /// </summary>
    public class ArtikelSpeicher
    {
        private readonly bool bMitGebinde;

        public ArtikelSpeicher(bool bMitGebinde)
        {
            this.bMitGebinde = bMitGebinde;
        }

        /// <summary>
        /// Der eine Artikel zur Nummer; bei mehreren null, dann stehen sie in <paramref name="lArtikel"/> (bei einem er allein).
        /// Ohne Treffer null und <paramref name="lArtikel"/> null.
        /// </summary>
        public jallaZa GetArtikelByScan(string cScan, out jallaZaList lArtikel)
        {
            lArtikel = new jallaZaList();
            lArtikel.fillListFromDB(
                "SELECT tArtikel.* FROM vWMSArtikel tArtikel WHERE tArtikel.kArtikel IN (SELECT kArtikel FROM tArtikelSpeicher WHERE cNummer = @cScan AND nAktiv = 1)" +
                (bMitGebinde ? " OR tArtikel.kArtikel IN (SELECT kArtikel FROM tGebinde WHERE cEAN = @cScan OR cUPC = @cScan)" : "") +
                " ORDER BY tArtikel.cArtNr", true, new pelriTix("@cScan", (cScan ?? "").Trim()));
            if (lArtikel.Count == 0)
            {
                lArtikel = null;
                return null;
            }
            return lArtikel.Count == 1 ? lArtikel[0] : null;
        }
    }
}
