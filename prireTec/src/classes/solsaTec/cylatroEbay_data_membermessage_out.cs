/*
 * Maps one outgoing eBay member message onto a row of ebay_data_membermessage_out keyed by
 * kMemberMessageOut. Each property hands its column name to the base class's get, getInt or set
 * and adds no logic. The outgoing list reads these rows in two ways: per account and Sent value,
 * and as the answers whose ParentMessageID is in a given set, ordered by kMemberMessageOut so they
 * come back in the order they were queued.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_data_membermessage_out: eine Nachricht an einen eBay-Benutzer, die gesendet wird (Sent = 'N',
    /// bis eBay sie annimmt).
    /// </summary>
    public partial class cylatroEbay_data_membermessage_out : cylatroObject
    {
        public cylatroEbay_data_membermessage_out()
            : base("ebay_data_membermessage_out", "kMemberMessageOut")
        {
        }

        public int kMemberMessageOut
        {
            get { return getInt("kMemberMessageOut"); }
            set { set("kMemberMessageOut", value); }
        }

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

        public int EmailCopyToSender
        {
            get { return getInt("EmailCopyToSender"); }
            set { set("EmailCopyToSender", value); }
        }

        public string Body
        {
            get { return get("Body", true); }
            set { set("Body", value); }
        }

        public int DisplayToPublic
        {
            get { return getInt("DisplayToPublic"); }
            set { set("DisplayToPublic", value); }
        }

        public string MessageType
        {
            get { return get("MessageType", true); }
            set { set("MessageType", value); }
        }

        public string QuestionType
        {
            get { return get("QuestionType", true); }
            set { set("QuestionType", value); }
        }

        /// <summary>
        /// The outgoing list finds answers by matching this column against an IN list built from
        /// one parameter per message number; an empty set returns at once without querying.
        /// </summary>
        public string ParentMessageID
        {
            get { return get("ParentMessageID", true); }
            set { set("ParentMessageID", value); }
        }

        public string RecipientID
        {
            get { return get("RecipientID", true); }
            set { set("RecipientID", value); }
        }

        public string Subject
        {
            get { return get("Subject", true); }
            set { set("Subject", value); }
        }

        /// <summary>'Y', wenn eBay die Nachricht angenommen hat, sonst 'N'.</summary>
        public string Sent
        {
            // The account query compares this column with its cSent argument as an exact value, so
            // a row holds 'Y' or 'N' to be found by either call.
            get { return get("Sent", true); }
            set { set("Sent", value); }
        }

        /// <summary>Die Nummer, die eBay der gesendeten Nachricht gibt; leer, solange sie eingereiht ist.</summary>
        public string MessageID
        {
            get { return get("MessageID", true); }
            set { set("MessageID", value); }
        }

        public string cStatus
        {
            get { return get("cStatus", true); }
            set { set("cStatus", value); }
        }
    }
}
