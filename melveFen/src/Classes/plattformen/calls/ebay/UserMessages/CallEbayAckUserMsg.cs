/*
 * eBay call that acknowledges received user messages up to the given message ID, which is sent as
 * the UQA post variable.
 */
using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay.UserMessages
{
    public class CallEbayAckUserMsg : EbayCall
    {
        public CallEbayAckUserMsg(long highestMessageId, cylatroEbay_user oEbayUser, ICallDebugSession callDebugSession,
            IPlattformAbgleichOptionen plattformAbgleichOptionen)
            : base(oEbayUser, callDebugSession, plattformAbgleichOptionen)
        {
            URL = EbayCalls.EbayCallAckUserMsg;
            SetPostVar("UQA", highestMessageId);
            Callname = "Bestätige Empfang von eBay Benutzernachrichten";
        }

        /// <summary>
        /// Always reports success, so the response content is never inspected.
        /// </summary>
        public override bool WorkOnResult() => true;
    }
}
