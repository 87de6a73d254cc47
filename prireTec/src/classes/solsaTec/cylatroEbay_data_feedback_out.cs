namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_data_feedback_out: eine Bewertung, die an eBay gesendet wird (Sent = 'N', bis eBay sie annimmt).
    /// </summary>
    public partial class cylatroEbay_data_feedback_out : cylatroObject
    {
        public cylatroEbay_data_feedback_out()
            : base("ebay_data_feedback_out", "kFeedbackOut")
        {
        }

        public int kFeedbackOut
        {
            get { return getInt("kFeedbackOut"); }
            set { set("kFeedbackOut", value); }
        }

        /// <summary>Die Nummer, die eBay der abgegebenen Bewertung gibt; leer (NULL), solange sie eingereiht ist.</summary>
        public string FeedbackID
        {
            get { return get("FeedbackID", true); }
            set { set("FeedbackID", value); }
        }

        public string ItemID
        {
            get { return get("ItemID", true); }
            set { set("ItemID", value); }
        }

        public string TransactionID
        {
            get { return get("TransactionID", true); }
            set { set("TransactionID", value); }
        }

        public string TargetUser
        {
            get { return get("TargetUser", true); }
            set { set("TargetUser", value); }
        }

        public string CommentText
        {
            get { return get("CommentText", true); }
            set { set("CommentText", value); }
        }

        public string CommentType
        {
            get { return get("CommentType", true); }
            set { set("CommentType", value); }
        }

        /// <summary>'Y', wenn eBay die Bewertung angenommen hat, sonst 'N'.</summary>
        public string Sent
        {
            get { return get("Sent", true); }
            set { set("Sent", value); }
        }

        /// <summary>Ob eBay die Bewertung angenommen hat (<see cref="Sent"/> 'Y'); nicht gesendet wird sie in die Warteschlange gestellt ('N').</summary>
        public bool Gesendet
        {
            get { return Sent == "Y"; }
            set { Sent = value ? "Y" : "N"; }
        }
    }
}
