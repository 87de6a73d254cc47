/*
 * Builds an eBay call that sends checkout reminders for several item/transaction IDs. It posts
 * them as one "Data" field to the reminder endpoint and keeps the reply as a string. WorkOnResult
 * accepts any reply unchecked.
 */
using System;
using prireTec.classes.solsaTec;
using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen;
using melveFen.Classes.plattformen.calls;
using melveFen.Classes.plattformen.calls.DebugSession;

namespace melveFen.Classes.plattformen.calls.ebay
{
    public class CallEbayRemindCO: EbayCall
    {
    
    	public CallEbayRemindCO(cylatroEbay_user oEbayUser, string[] cItemIDTransactionID, ICallDebugSession callDebugSession): base(oEbayUser, callDebugSession, PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen())
    	{
    		this.URL		 	= EbayCalls.EbayCallRemindCo;
    		this.ResponseMode	= ResponseModeEnum.CURLRESPONSE_STRING;
    		this.Callname		= "sende Kaufabwicklungserinnerungen";
            // The IDs are joined with the two characters backslash and n, not a line break. For
            // example, {"1-5","2-7"} becomes 1-5\n2-7, and an empty array posts an empty string.
            SetPostVar("Data", String.Join("\\n", cItemIDTransactionID));
        }
        public override bool WorkOnResult()
        {
            return true;
        }
    }
}
