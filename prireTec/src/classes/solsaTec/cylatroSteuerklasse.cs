/*
 * Maps a tax class row of tSteuerklasse, keyed by kSteuerklasse, with its name.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tSteuerklasse.
    /// </summary>
    public partial class cylatroSteuerklasse : cylatroObject
    {
        public cylatroSteuerklasse()
            : base("tSteuerklasse", "kSteuerklasse")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>
        /// This is the same column that the base constructor is given as the key.
        /// </summary>
        public int kSteuerklasse
        {
            get { return getInt("kSteuerklasse"); }
            set { set("kSteuerklasse", value); }
        }
    }
}
