namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikelDownload.
    /// </summary>
    public class jallaZadownloadList : cylatroObjectList<jallaZadownload>
    {
        /// <summary>Die Downloads aller Artikel.</summary>
        public static jallaZadownloadList FindAll()
        {
            return CreateAndFill<jallaZadownloadList>("SELECT * FROM dbo.tArtikelDownload", true);
        }
    }
}
