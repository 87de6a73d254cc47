namespace prireTec.classes.Models.Artikeldetails.Variationen
{
    /// <summary>
    /// Der Name eines Variationswerts (tEigenschaftWertSprache.cName) oder einer Variation (tEigenschaftSprache.cName).
    /// </summary>
    public class ArtikelVariationWertBezeichnung
    {
        public ArtikelVariationWertBezeichnung(string bezeichnung)
        {
            Bezeichnung = bezeichnung;
        }

        public string Bezeichnung { get; }
    }
}
