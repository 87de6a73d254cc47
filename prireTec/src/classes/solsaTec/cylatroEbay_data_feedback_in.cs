/*
 * Maps one ebay_data_feedback_in row, a feedback received from an eBay user, onto string and int
 * properties that read and write the same-named columns. The class has no queries of its own, so
 * rows are loaded and saved through the cylatroObject base and listed with
 * cylatroEbay_data_feedback_inList.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_data_feedback_in: eine Bewertung, die ein eBay-Benutzer abgegeben hat.
    /// </summary>
    public class cylatroEbay_data_feedback_in : cylatroObject
    {
        /// <summary>
        /// Binds the record to table ebay_data_feedback_in with key column kFeedbackIn.
        /// </summary>
        public cylatroEbay_data_feedback_in()
            : base("ebay_data_feedback_in", "kFeedbackIn")
        {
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

        public string CommentingUser
        {
            get { return get("CommentingUser", true); }
            set { set("CommentingUser", value); }
        }

        public int CommentingUserScore
        {
            get { return getInt("CommentingUserScore"); }
            set { set("CommentingUserScore", value); }
        }

        public string CommentText
        {
            get { return get("CommentText", true); }
            set { set("CommentText", value); }
        }

        /// <summary>
        /// CommentTime is kept as text, not as DateTime, so parse it before comparing or sorting
        /// times.
        /// </summary>
        public string CommentTime
        {
            get { return get("CommentTime", true); }
            set { set("CommentTime", value); }
        }

        /// <summary>Positive, Neutral oder Negative.</summary>
        public string CommentType
        {
            get { return get("CommentType", true); }
            set { set("CommentType", value); }
        }

        public string FeedbackID
        {
            get { return get("FeedbackID", true); }
            set { set("FeedbackID", value); }
        }

        /// <summary>
        /// FeedbackRole is plain text, and no values are checked here.
        /// </summary>
        public string FeedbackRole
        {
            get { return get("FeedbackRole", true); }
            set { set("FeedbackRole", value); }
        }
    }
}
