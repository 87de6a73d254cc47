namespace prireTec.classes.Models.Artikeldetails.ArtikelDateien
{
    /// <summary>
    /// Eine Mediendatei, wie sie in tMedienDatei unter einem Artikel steht; ihre Namen je Sprache, ihre Shops und Attribute
    /// stehen unter ihrem Schlüssel in tMedienDateiSprache, tMedienDateiShop und tMedienDateiAttribut.
    /// </summary>
    public class ArtikelMedienDatei : IArtikelMedienDatei
    {
        public ArtikelMedienDatei(int kMedienDatei, int kArtikel, string standardName)
        {
            this.kMedienDatei = kMedienDatei;
            this.kArtikel = kArtikel;
            StandardName = standardName;
        }

        public int kMedienDatei { get; }

        /// <summary>Der Artikel, unter dem die Zeile steht.</summary>
        public int kArtikel { get; }

        public string StandardName { get; }
    }
}
