namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Shops der Artikel (tArtikelShop).
    /// </summary>
    public class jallaZashopList : cylatroObjectList<jallaZashop>
    {
        /// <summary>Die Shops aller Artikel.</summary>
        public static jallaZashopList FindAll()
        {
            return CreateAndFill<jallaZashopList>("SELECT * FROM dbo.tArtikelShop", true);
        }

        /// <summary>
        /// Merkt die Artikel, die die Konfiguratorgruppe haben (tArtikelKonfiggruppe), in allen ihren Shops zum Abgleich
        /// vor (cInet = 'Y').
        /// </summary>
        public static void UploadForKonfiggruppe(int kKonfiggruppe)
        {
            DB.executeCommandSQL("UPDATE tArtikelShop SET cInet = 'Y' WHERE kArtikel IN (SELECT kArtikel FROM tArtikelKonfiggruppe WHERE kKonfiggruppe = @kKonfiggruppe)",
                new pelriTix("@kKonfiggruppe", kKonfiggruppe));
        }
    }
}
