namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_angebot_ext: ein Amazon-Angebot eines Artikels (nach Seller-SKU).
    /// </summary>
    public class dbPf_amazon_angebot_ext : cylatroObject
    {
        public dbPf_amazon_angebot_ext()
            : base("pf_amazon_angebot_ext", "kAngebot")
        {
        }

        /// <summary>Setzt die Löschmarke (nDelete) aller Angebote mit der Seller-SKU.</summary>
        public static void setDeleteAll(string cSellerSKU, string nDelete)
        {
            DB.executeCommandSQL("UPDATE pf_amazon_angebot_ext SET nDelete = @nDelete WHERE cSellerSKU = @cSellerSKU",
                new pelriTix("@nDelete", nDelete), new pelriTix("@cSellerSKU", cSellerSKU));
        }
    }
}
