namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tShopKonfiguration.
    /// </summary>
    public class drameTorkonfigurationList : cylatroObjectList<drameTorkonfiguration>
    {
        /// <summary>Die Konfiguration des Shops (höchstens eine Zeile).</summary>
        public static drameTorkonfigurationList FindByShop(int kShop)
        {
            return CreateAndFill<drameTorkonfigurationList>("SELECT * FROM dbo.tShopKonfiguration WHERE kShop = @kShop", true, new pelriTix("@kShop", kShop));
        }
    }
}
