/*
 * Each property reads and writes its column through cylatroObject's get and set. A row belongs to
 * one template through kStatistikVorlage, and cylatroStatistiksteuerelementList loads all rows of
 * a template by that key.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tStatistikSteuerelement: der gespeicherte Wert eines Filters (Name des Steuerelements) einer
    /// Statistikvorlage.
    /// </summary>
    public partial class cylatroStatistiksteuerelement : cylatroObject
    {
        public cylatroStatistiksteuerelement()
            : base("tStatistikSteuerelement", "kStatistikSteuerelement")
        {
        }

        public int kStatistikSteuerelement
        {
            get { return getInt("kStatistikSteuerelement"); }
            set { set("kStatistikSteuerelement", value); }
        }

        /// <summary>
        /// Foreign key that fillSteuerelementeByKey filters on to load every saved value of one
        /// template.
        /// </summary>
        public int kStatistikVorlage
        {
            get { return getInt("kStatistikVorlage"); }
            set { set("kStatistikVorlage", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cValue
        {
            get { return get("cValue", true); }
            set { set("cValue", value); }
        }
    }
}
