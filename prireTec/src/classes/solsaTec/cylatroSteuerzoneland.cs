/*
 * Maps one country of a tax zone, stored as the pair kSteuerzone and cISO.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tSteuerzoneLand: ein Land einer Steuerzone.
    /// </summary>
    public class cylatroSteuerzoneland : cylatroObject
    {
        /// <summary>
        /// Both columns are passed as the key, so a row is found by zone and country code together,
        /// not by a single id.
        /// </summary>
        public cylatroSteuerzoneland()
            : base("tSteuerzoneLand", "kSteuerzone", "cISO")
        {
        }

        public int kSteuerzone
        {
            get { return getInt("kSteuerzone"); }
            set { set("kSteuerzone", value); }
        }

        public string cISO
        {
            get { return get("cISO", true); }
            set { set("cISO", value); }
        }
    }
}
