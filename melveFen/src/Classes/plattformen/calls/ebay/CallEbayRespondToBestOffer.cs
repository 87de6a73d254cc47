/*
 * Builds an eBay call that answers a best offer on an item. It posts the offer ID, the action, the
 * currency, a counter price and quantity, and an optional seller message. The reply is kept as a
 * string, and WorkOnResult accepts it without checking.
 */
using prireTec.classes.solsaTec;
using System;
using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen;
using melveFen.Classes.plattformen.calls;
using melveFen.Classes.plattformen.calls.DebugSession;

namespace melveFen.Classes.plattformen.calls.ebay
{
    public class CallEbayRespondToBestOffer: EbayCall
    {
        
        public CallEbayRespondToBestOffer(
            cylatroEbay_user oEbayUser,
            string ItemID,
            string BestOfferID,
            string cAction,
            string Currency,
            decimal CounterOfferPrice,
            int CounterOfferQuantity,
            IPlattformAbgleichOptionen plattformAbgleichOptionen,
            ICallDebugSession callDebugSession,
            string SellerResponse = "") : base(oEbayUser, callDebugSession, plattformAbgleichOptionen)
    	{
    		this.URL		 	= EbayCalls.EbayCallRespondToBestOffer;
    		this.ResponseMode	= ResponseModeEnum.CURLRESPONSE_STRING;
    		this.Callname		= "Übergebe Angebot an unterlegenen Bieter";
            
    		SetPostVar("ItemID", ItemID);
    		SetPostVar("BestOfferID", BestOfferID);
    		SetPostVar("Action", cAction);
    		SetPostVar("Currency", Currency);
    		// ToString uses the current culture, so a comma decimal separator is swapped for a
    		// dot: 12,50 under German settings is sent as 12.50.
    		SetPostVar("CounterOfferPrice", CounterOfferPrice.ToString().Replace(",", "."));
    		SetPostVar("CounterOfferQuantity", CounterOfferQuantity);
    		// SellerResponse defaults to an empty string, so this field is posted even when no
    		// message is given.
    		SetPostVar("SellerResponse", SellerResponse);
        }
        public override bool WorkOnResult()
        {
            return true;
        }
    }
}
