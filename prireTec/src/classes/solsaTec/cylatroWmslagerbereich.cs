/*
 * Maps one storage area row of tWMSLagerBereich to typed properties read and written by column
 * name.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWMSLagerBereich: ein Bereich eines WMS-Lagers.
    /// </summary>
    public partial class cylatroWmslagerbereich : cylatroObject
    {
        public cylatroWmslagerbereich()
            : base("tWMSLagerBereich", "kWMSLagerBereich")
        {
        }

        public int kWMSLagerBereich
        {
            get { return getInt("kWMSLagerBereich"); }
            set { set("kWMSLagerBereich", value); }
        }

        /// <summary>
        /// kWarenLager ties the area to its warehouse, and the list class selects areas by it.
        /// </summary>
        public int kWarenLager
        {
            get { return getInt("kWarenLager"); }
            set { set("kWarenLager", value); }
        }

        /// <summary>
        /// cKuerzel is the short code by which the list orders areas.
        /// </summary>
        public string cKuerzel
        {
            get { return get("cKuerzel", true); }
            set { set("cKuerzel", value); }
        }
    }
}
