namespace prireTec.classes.solsaTec
{
    public partial class cylatroWarenlagereingangList
    {
        /// <summary>Die Wareneingänge des Artikels.</summary>
        public static cylatroWarenlagereingangList FindByArtikel(int kArtikel)
        {
            // Wraps the key in a jallaZa; the overload queries by its kArtikel.
            return FindByArtikel(new jallaZa(kArtikel));
        }
    }
}
