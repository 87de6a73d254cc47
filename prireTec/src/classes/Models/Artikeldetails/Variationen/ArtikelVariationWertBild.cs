namespace prireTec.classes.Models.Artikeldetails.Variationen
{
    /// <summary>
    /// Das Bild eines Variationswerts in der Wawi (tEigenschaftWertPict mit kPlattform 1 und kShop 0).
    /// </summary>
    public class ArtikelVariationWertBild
    {
        public ArtikelVariationWertBild(int interneBildNummer)
        {
            InterneBildNummer = interneBildNummer;
            GespeicherteBildNummer = interneBildNummer;
        }

        /// <summary>Das Bild in tBild (tEigenschaftWertPict.kBild; 0: keins).</summary>
        public int InterneBildNummer { get; set; }

        /// <summary>Das Bild, wie es gelesen oder zuletzt geschrieben wurde.</summary>
        public int GespeicherteBildNummer { get; set; }
    }
}
