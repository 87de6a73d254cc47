namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_mapitemartikelzuordnungen: der Artikel, dem der Angebotsimport ein eBay-Angebot zugeordnet hat,
    /// wenn die SKU des Angebots nicht die Artikelnummer ist. Der Angebotsimport löscht die Zuordnung eines Angebots über
    /// dessen ItemID, ohne anderen Schlüssel: ItemID ist der Schlüssel.
    /// </summary>
    public class cylatroEbay_mapitemartikelzuordnungen : cylatroObject
    {
        public cylatroEbay_mapitemartikelzuordnungen()
            : base("ebay_mapitemartikelzuordnungen", "ItemID")
        {
        }

        /// <summary>Die Angebotsnummer bei eBay.</summary>
        public string ItemID
        {
            get { return get("ItemID", true); }
            set { set("ItemID", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }
    
        /// <summary>Der Artikel, dem das Angebot mit der Nummer zugeordnet wurde (0: keiner).</summary>
        public static int FindArtikel(string cItemID)
        {
            int.TryParse(DB.getScalar("SELECT kArtikel FROM dbo.ebay_mapitemartikelzuordnungen WHERE ItemID = @ItemID", new pelriTix("@ItemID", cItemID ?? "")), out int kArtikel);
            return kArtikel;
        }
}
}
