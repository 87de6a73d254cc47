namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_data_feedback: ein Bewertungstext eines eBay-Kontos, aus denen die eigenen Bewertungen gewählt werden.
    /// </summary>
    public class cylatroEbay_data_feedback : cylatroObject
    {
        public cylatroEbay_data_feedback()
            : base("ebay_data_feedback", "kFeedback")
        {
        }

        /// <summary>Der Bewertungstext.</summary>
        public string cString
        {
            get { return get("cString", true); }
            set { set("cString", value); }
        }
    }
}
