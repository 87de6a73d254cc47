namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_data_feedbackmgr: die Bewertungsstrategie eines eBay-Kontos, wann es selbst bewertet.
    /// </summary>
    public class cylatroEbay_data_feedbackmgrBase : cylatroObject
    {
        /// <summary>Wann das Konto den Käufer bewertet.</summary>
        public enum Option
        {
            /// <summary>Nachdem der Käufer bewertet hat.</summary>
            _1 = 1,

            /// <summary>Nachdem die Zahlung eingegangen ist.</summary>
            _2 = 2,

            /// <summary>
            /// Sobald die Zahlung mit dem Auftrag eingetragen ist, mit einem zufälligen Bewertungstext des Kontos (wie die
            /// Auftragserstellung bewertet; die Zahl ist gewählt).
            /// </summary>
            InOutRandom = 3
        }

        public cylatroEbay_data_feedbackmgrBase()
            : base("ebay_data_feedbackmgr", "kEbayUser")
        {
        }

        public int kEbayUser
        {
            get { return getInt("kEbayUser"); }
            set { set("kEbayUser", value); }
        }

        public Option nOption
        {
            get { return (Option)getInt("nOption"); }
            set { set("nOption", (int)value); }
        }
    }
}
