/*
 * Wraps one outbound member message as an eBay call. The constructor targets the send-message
 * endpoint, copies the message's fields into post variables, and flags messages that have no item.
 * Execute runs the base ExecuteCall, and WorkOnResult returns true without reading the response,
 * so success depends on ExecuteCall alone.
 */
using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen;
using melveFen.Classes.plattformen.calls;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay.MemberMessage;

public class CallEbaySendMemberMessage : EbayCall
{
    public CallEbaySendMemberMessage(cylatroEbay_data_membermessage_out memberMessage, cylatroEbay_user oEbayUser, ICallDebugSession callDebugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen)
        : base(oEbayUser, callDebugSession, plattformAbgleichOptionen)
    {
        URL = EbayCalls.EbayCallSendMemberMessage;
        ResponseMode = 1;
        SetPostVar("kMemberMessageOut", memberMessage.kMemberMessageOut);
        SetPostVar("ItemID", memberMessage.ItemID);
        SetPostVar("EmailCopyToSender", memberMessage.EmailCopyToSender);
        SetPostVar("Body", memberMessage.Body);
        SetPostVar("DisplayToPublic", memberMessage.DisplayToPublic);
        SetPostVar("MessageType", memberMessage.MessageType);
        SetPostVar("QuestionType", memberMessage.QuestionType);
        SetPostVar("ParentMessageID", memberMessage.ParentMessageID);
        SetPostVar("SenderID", memberMessage.RecipientID);
        SetPostVar("Subject", memberMessage.Subject);

        // A message with a null or empty ItemID is still sent, with an empty ItemID plus the extra
        // withoutItemReference flag set to "1".
        if (string.IsNullOrEmpty(memberMessage.ItemID))
        {
            SetPostVar("withoutItemReference", "1");
        }

        Callname = "Sende Benutzernachrichten zu eBay";
    }

    /// <summary>
    /// MemberMessageSender uses this boolean to decide whether to mark the message as sent.
    /// </summary>
    public override bool Execute()
    {
        return ExecuteCall();
    }

    public override bool WorkOnResult()
    {
        return true;
    }
}
