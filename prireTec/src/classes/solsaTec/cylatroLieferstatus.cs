/*
 * Maps tLieferStatus rows onto typed properties that read and write their columns by name through
 * the base record, so the properties keep no values of their own.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferStatus: der Name eines Lieferstatus in einer Sprache.
    /// </summary>
    public partial class cylatroLieferstatus : cylatroObject
    {
        /// <summary>
        /// kSprache goes to the base next to kLieferStatus, which fits a row being one status name
        /// in one language.
        /// </summary>
        public cylatroLieferstatus()
            : base("tLieferStatus", "kLieferStatus", "kSprache")
        {
        }

        public int kLieferStatus
        {
            get { return getInt("kLieferStatus"); }
            set { set("kLieferStatus", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
