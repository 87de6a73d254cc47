namespace prireTec.classes.Models.Artikeldetails.ArtikelDateien
{
    /// <summary>
    /// Ein Upload, wie er in tArtikelUpload unter einem Artikel steht; seine Namen je Sprache stehen unter seinem Schlüssel in
    /// tArtikelUploadSprache.
    /// </summary>
    public class ArtikelUpload : IArtikelUpload
    {
        public ArtikelUpload(int kArtikelUpload, int kArtikel, string defaultName)
        {
            this.kArtikelUpload = kArtikelUpload;
            this.kArtikel = kArtikel;
            DefaultName = defaultName;
        }

        public int kArtikelUpload { get; }

        /// <summary>Der Artikel, unter dem die Zeile steht.</summary>
        public int kArtikel { get; }

        public string DefaultName { get; }
    }
}
