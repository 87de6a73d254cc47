/*
 * Maps one tEinheit row by its key kEinheit and its name; the Sprachen part uses kEinheit to load
 * the unit's name in each language in use.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tEinheit.
    /// </summary>
    public partial class cylatroEinheit : cylatroObject
    {
        public cylatroEinheit()
            : base("tEinheit", "kEinheit")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kEinheit
        {
            get { return getInt("kEinheit"); }
            set { set("kEinheit", value); }
        }
    }
}
