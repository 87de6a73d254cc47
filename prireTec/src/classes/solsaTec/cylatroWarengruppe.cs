/*
 * Maps a tWarengruppe row to its name and its key kWarengruppe; the constructor gives the base
 * class the table name and the key column.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarengruppe.
    /// </summary>
    public partial class cylatroWarengruppe : cylatroObject
    {
        public cylatroWarengruppe()
            : base("tWarengruppe", "kWarengruppe")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kWarengruppe
        {
            get { return getInt("kWarengruppe"); }
            set { set("kWarengruppe", value); }
        }
    }
}
