namespace prireTec.classes.solsaTec.Verkauf
{
    using System.Linq;

    public partial class cylatroAuftragposition
    {
        /// <summary>
        /// Wahr, wenn der Artikel der Position (bei einer Stückliste jede Komponente) nicht bei einem anderen Lieferanten als
        /// Standardlieferant für Streckengeschäft hinterlegt ist (tLiefArtikel.nDropShippingStandard), der Lieferant
        /// <paramref name="kLieferant"/> ihn also per Dropshipping liefern kann.
        /// </summary>
        public bool checkDropshipping(int kLieferant)
        {
            var lArtikel = IstStückliste ? Komponenten.Select(oKomponente => oKomponente.kArtikel.GetValueOrDefault()).ToList() : new System.Collections.Generic.List<int> { kArtikel.GetValueOrDefault() };
            return lArtikel.Where(kArtikelPosition => kArtikelPosition > 0).All(kArtikelPosition => DB.getScalar<int>(
                "SELECT COUNT(*) FROM tLiefArtikel WHERE tArtikel_kArtikel = @kArtikel AND nDropShippingStandard = 1 AND tLieferant_kLieferant <> @kLieferant",
                new pelriTix("@kArtikel", kArtikelPosition), new pelriTix("@kLieferant", kLieferant)) == 0);
        }
    }
}
