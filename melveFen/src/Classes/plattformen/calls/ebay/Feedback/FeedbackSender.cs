/*
 * Sends one eBay user's unsent feedback records one at a time. Each record is marked as sent and
 * saved only when its call reports success.
 */
using melveFen.Classes.plattformen;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay.Feedback;

public class FeedbackSender
{
    private readonly ICallDebugSession _callDebugSession;
    private readonly IPlattformAbgleichOptionen _plattformAbgleichOptionen;

    public FeedbackSender(ICallDebugSession callDebugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen)
    {
        _callDebugSession = callDebugSession;
        _plattformAbgleichOptionen = plattformAbgleichOptionen;
    }

    public void SendFeedbackForUser(cylatroEbay_user ebayUser)
    {
        var list = new cylatroEbay_data_feedback_outList();
        // Loads only entries flagged "N"; after a successful call an entry becomes "Y" and drops
        // out of later loads.
        list.fillByEbayUserId(ebayUser.kEbayuser, "N");
        foreach (var entry in list)
        {
            // A failed call leaves the entry at "N", so it is tried again on the next run, and the
            // loop continues with the next entry.
            if (new CallEbaySendFeedback(entry, ebayUser, _callDebugSession, _plattformAbgleichOptionen).Execute())
            {
                entry.Sent = "Y";
                entry.updateInDB();
            }
        }
    }
}
