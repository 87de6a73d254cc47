namespace prireTec.classes.Models.Artikeldetails.ArtikelDateien
{
    /// <summary>
    /// Ein Download (tDownload), wie tArtikelDownload ihn einem Artikel zuordnet; derselbe Download kann mehreren Artikeln
    /// zugeordnet sein.
    /// </summary>
    public class ArtikelDownload : IArtikelDownload
    {
        public ArtikelDownload(int kDownload, string defaultName)
        {
            this.kDownload = kDownload;
            DefaultName = defaultName;
        }

        public int kDownload { get; }

        public string DefaultName { get; }
    }
}
