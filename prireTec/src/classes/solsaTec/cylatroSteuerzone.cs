/*
 * Maps a tax zone row of tSteuerzone: its key, its name and its kFirma column.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tSteuerzone.
    /// </summary>
    public partial class cylatroSteuerzone : cylatroObject
    {
        public cylatroSteuerzone()
            : base("tSteuerzone", "kSteuerzone")
        {
        }

        public int kSteuerzone
        {
            get { return getInt("kSteuerzone"); }
            set { set("kSteuerzone", value); }
        }

        /// <summary>
        /// kFirma is an int key; tSteuerzoneLand lists the zone's countries by kSteuerzone.
        /// </summary>
        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
