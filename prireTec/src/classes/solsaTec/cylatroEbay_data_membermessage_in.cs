/*
 * Maps one incoming eBay member message (a buyer's question about a listing) onto a row of
 * ebay_data_membermessage_in keyed by kMemberMessageIn. Each property passes its column name to
 * the base class's get, getInt or set and adds no logic of its own. The incoming list builds a
 * conversation from these rows by matching ItemID and QuestionSenderID, ordered by CreationDate
 * and then kMemberMessageIn.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_data_membermessage_in.
    /// </summary>
    public partial class cylatroEbay_data_membermessage_in : cylatroObject
    {
        /// <summary>
        /// Gives the base class the table name and the key column kMemberMessageIn; that key also
        /// breaks ties when two questions share a CreationDate.
        /// </summary>
        public cylatroEbay_data_membermessage_in()
            : base("ebay_data_membermessage_in", "kMemberMessageIn")
        {
        }

        public int kMemberMessageIn
        {
            get { return getInt("kMemberMessageIn"); }
            set { set("kMemberMessageIn", value); }
        }

        /// <summary>Der Stand der Anfrage (<see cref="eStatus"/>): beantwortet, sobald eine Antwort eingereiht ist.</summary>
        public int Status
        {
            get { return getInt("Status"); }
            set { set("Status", value); }
        }

        /// <summary>
        /// The column is spelled kEbayuser with a lower-case u, as in the outgoing table, while the
        /// store and feedback-strategy records in this folder use kEbayUser.
        /// </summary>
        public int kEbayuser
        {
            get { return getInt("kEbayuser"); }
            set { set("kEbayuser", value); }
        }

        public string ItemID
        {
            get { return get("ItemID", true); }
            set { set("ItemID", value); }
        }

        /// <summary>
        /// Held as text; the conversation query sorts by the database column, not by this string.
        /// </summary>
        public string CreationDate
        {
            get { return get("CreationDate", true); }
            set { set("CreationDate", value); }
        }

        public string QuestionBody
        {
            get { return get("QuestionBody", true); }
            set { set("QuestionBody", value); }
        }

        public int QuestionDisplayToPublic
        {
            get { return getInt("QuestionDisplayToPublic"); }
            set { set("QuestionDisplayToPublic", value); }
        }

        public string QuestionMessageID
        {
            get { return get("QuestionMessageID", true); }
            set { set("QuestionMessageID", value); }
        }

        public string QuestionMessageType
        {
            get { return get("QuestionMessageType", true); }
            set { set("QuestionMessageType", value); }
        }

        public string QuestionQuestionType
        {
            get { return get("QuestionQuestionType", true); }
            set { set("QuestionQuestionType", value); }
        }

        public string QuestionRecipientID
        {
            get { return get("QuestionRecipientID", true); }
            set { set("QuestionRecipientID", value); }
        }

        /// <summary>
        /// Together with ItemID this picks out a conversation, because the incoming list selects
        /// every row with the same pair.
        /// </summary>
        public string QuestionSenderID
        {
            get { return get("QuestionSenderID", true); }
            set { set("QuestionSenderID", value); }
        }

        public string QuestionSubject
        {
            get { return get("QuestionSubject", true); }
            set { set("QuestionSubject", value); }
        }
    }
}
