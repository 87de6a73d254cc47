namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_itemcomp_bike.
    /// </summary>
    public class cylatroEbay_itemcomp_bikeList : cylatroObjectList<cylatroEbay_itemcomp_bike>
    {
        /// <summary>Die Zeilen des Angebots.</summary>
        public static cylatroEbay_itemcomp_bikeList FindByItem(int kItem)
        {
            return CreateAndFill<cylatroEbay_itemcomp_bikeList>("SELECT * FROM ebay_itemcomp_bike WHERE kItem = @kItem", true, new pelriTix("@kItem", kItem));
        }
    }
}
