/*
 * Sends one eBay user's unsent member messages one at a time. Each message is marked as sent and
 * saved only when its call reports success.
 */
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay.MemberMessage;

public class MemberMessageSender
{
    private readonly ICallDebugSession _callDebugSession;
    private readonly IPlattformAbgleichOptionen _plattformAbgleichOptionen;

    public MemberMessageSender(ICallDebugSession callDebugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen)
    {
        _callDebugSession = callDebugSession;
        _plattformAbgleichOptionen = plattformAbgleichOptionen;
    }

    public void SendMessagesForUser(cylatroEbay_user ebayUser)
    {
        var list = new cylatroEbay_data_membermessage_outList();
        // Loads only entries flagged "N"; setting "Y" after success keeps them out of later loads.
        list.fillByEbayUserId(ebayUser.kEbayuser, "N");
        foreach (var entry in list)
        {
            // A failed call leaves the entry at "N", so it is retried on the next run, and the
            // loop moves on to the next entry.
            if (new CallEbaySendMemberMessage(entry, ebayUser, _callDebugSession, _plattformAbgleichOptionen).Execute())
            {
                entry.Sent = "Y";
                entry.updateInDB();
            }
        }
    }
}
