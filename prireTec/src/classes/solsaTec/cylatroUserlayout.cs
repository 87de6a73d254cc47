/*
 * Maps one row of tUserLayout onto typed properties. Each property reads and writes its own column
 * by name through the base object's get and set, and the row is keyed by kUserLayout alone.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tUserLayout: das Layout einer Liste für einen Benutzer (CYLATRO.Data/sql/dbo.tUserLayout.sql).
    /// </summary>
    public partial class cylatroUserlayout : cylatroObject
    {
        /// <summary>
        /// The base receives the table and its single key column, so kUserLayout must hold the key
        /// of the row being loaded or saved.
        /// </summary>
        public cylatroUserlayout()
            : base("tUserLayout", "kUserLayout")
        {
        }

        public int kUserLayout
        {
            get { return getInt("kUserLayout"); }
            set { set("kUserLayout", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cWert
        {
            get { return get("cWert", true); }
            set { set("cWert", value); }
        }
    }
}
