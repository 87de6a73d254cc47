/*
 * Wraps one outbound feedback record as an eBay call. The constructor points the call at the
 * set-feedback endpoint and copies the record's fields into post variables. Execute runs the base
 * ExecuteCall, and WorkOnResult accepts any result without reading it.
 */
using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen;
using melveFen.Classes.plattformen.calls;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay.Feedback;

public class CallEbaySendFeedback : EbayCall
{
    public CallEbaySendFeedback(cylatroEbay_data_feedback_out feedbackOut, cylatroEbay_user oEbayUser, ICallDebugSession callDebugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen)
        : base(oEbayUser, callDebugSession, plattformAbgleichOptionen)
    {
        URL = EbayCalls.EbayCallSetFeedback;
        ResponseMode = 1;
        SetPostVar("kFeedbackOut", feedbackOut.kFeedbackOut);
        SetPostVar("ItemID", feedbackOut.ItemID);
        SetPostVar("TargetUser", feedbackOut.TargetUser);
        SetPostVar("CommentText", feedbackOut.CommentText);
        SetPostVar("CommentType", feedbackOut.CommentType);
        SetPostVar("TransactionID", feedbackOut.TransactionID);
        Callname = "Sende Feedbackbenachrichtigungen an eBay";
    }

    /// <summary>
    /// FeedbackSender uses this boolean to decide whether to mark the record as sent.
    /// </summary>
    public override bool Execute()
    {
        return ExecuteCall();
    }

    /// <summary>
    /// Returns true without inspecting the response, so any outcome depends on ExecuteCall alone.
    /// </summary>
    public override bool WorkOnResult()
    {
        return true;
    }
}
