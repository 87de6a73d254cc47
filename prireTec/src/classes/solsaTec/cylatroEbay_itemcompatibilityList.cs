namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_itemcompatibility.
    /// </summary>
    public class cylatroEbay_itemcompatibilityList : cylatroObjectList<cylatroEbay_itemcompatibility>
    {
        /// <summary>Die Zeilen des Angebots.</summary>
        public static cylatroEbay_itemcompatibilityList FindByItem(int kItem)
        {
            return CreateAndFill<cylatroEbay_itemcompatibilityList>("SELECT * FROM ebay_itemcompatibility WHERE kItem = @kItem", true, new pelriTix("@kItem", kItem));
        }
    }
}
