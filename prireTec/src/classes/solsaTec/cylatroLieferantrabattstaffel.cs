/*
 * A concrete discount-tier row. It binds the base's supplier, threshold and percent columns to
 * tLieferantRabattStaffel, uses kLieferantRabattStaffel as the key, and adds that integer key as a
 * property.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Stufe der Rabattstaffel eines Lieferanten (tLieferantRabattStaffel).
    /// </summary>
    public class cylatroLieferantrabattstaffel : cylatroLieferantrabattstaffelBase
    {
        public cylatroLieferantrabattstaffel()
            : base("tLieferantRabattStaffel", "kLieferantRabattStaffel")
        {
        }

        public int kLieferantRabattStaffel
        {
            get { return getInt("kLieferantRabattStaffel"); }
            set { set("kLieferantRabattStaffel", value); }
        }
    }
}
