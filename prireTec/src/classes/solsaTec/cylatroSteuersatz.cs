/*
 * Maps a tax rate row that links a tax class to a tax zone through kSteuerklasse and kSteuerzone,
 * with the rate itself in fSteuersatz as a double.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tSteuersatz: der Steuersatz einer Steuerklasse in einer Steuerzone.
    /// </summary>
    public class cylatroSteuersatz : cylatroObject
    {
        public cylatroSteuersatz()
            : base("tSteuersatz", "kSteuersatz")
        {
        }

        public int kSteuersatz
        {
            get { return getInt("kSteuersatz"); }
            set { set("kSteuersatz", value); }
        }

        /// <summary>
        /// Together with kSteuerklasse this column selects the rate; the row's own key is
        /// kSteuersatz.
        /// </summary>
        public int kSteuerzone
        {
            get { return getInt("kSteuerzone"); }
            set { set("kSteuerzone", value); }
        }

        public int kSteuerklasse
        {
            get { return getInt("kSteuerklasse"); }
            set { set("kSteuerklasse", value); }
        }

        public double fSteuersatz
        {
            get { return getDouble("fSteuersatz"); }
            set { set("fSteuersatz", value); }
        }
    }
}
