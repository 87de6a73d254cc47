/*
 * Loads every tInetKunde row of one shop, passing kShop as an SQL parameter.
 */
namespace prireTec.classes.solsaTec
{
    public partial class cylatroInetkundeList
    {
        /// <summary>Die Shopkunden des Shops.</summary>
        public static cylatroInetkundeList FindByShop(int kShop)
        {
            return CreateAndFill<cylatroInetkundeList>("SELECT * FROM tInetKunde WHERE kShop = @kShop", true, new pelriTix("@kShop", kShop));
        }
    }
}
