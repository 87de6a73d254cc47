/*
 * Maps one row of tLHMTyp, keyed by kLHMTyp, onto typed properties that read and write the named
 * columns through the base record's get and set calls.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLHMTyp.
    /// </summary>
    public partial class cylatroLhmtyp : cylatroObject
    {
        public cylatroLhmtyp()
            : base("tLHMTyp", "kLHMTyp")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kLHMTyp
        {
            get { return getInt("kLHMTyp"); }
            set { set("kLHMTyp", value); }
        }
    }
}
