namespace prireTec.classes.Models.Artikeldetails
{
    /// <summary>
    /// Die Art eines Artikels: ob er eine Stückliste ist (tArtikel.kStueckliste &gt; 0) oder Vater von Variationskombinationen
    /// (tArtikel.nIstVater).
    /// </summary>
    public class ArtikelTyp
    {
        public ArtikelTyp(bool istStueckliste, bool istVariationsKombiVater)
        {
            IstStueckliste = istStueckliste;
            IstVariationsKombiVater = istVariationsKombiVater;
        }

        public bool IstStueckliste { get; set; }

        public bool IstVariationsKombiVater { get; }
    }
}
