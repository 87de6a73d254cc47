/*
 * Returns a customer's addresses via the list constructor, which loads them ordered by kAdresse.
 */
namespace prireTec.classes.solsaTec
{
    public partial class cylatroAdresseList
    {
        /// <summary>Die Anschriften des Kunden.</summary>
        public static cylatroAdresseList FindByKunde(int kKunde)
        {
            return new cylatroAdresseList(kKunde);
        }
    }
}
