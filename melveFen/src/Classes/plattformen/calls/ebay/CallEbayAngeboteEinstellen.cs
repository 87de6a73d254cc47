using System;
using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec.classes.Models.Ebay.Repositories;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay;

/// <summary>
/// Hands the account's listings to be listed (without errors) to the eBay service, each through the first commit's
/// <see cref="CallEbayAddItem"/> to the server of the sync's API; a listing the service took waits for its result
/// (<see cref="EbayItemStatus.Uebertragen"/>, fetched by <see cref="CallEbayHolAddItemResults"/>), one it refused gets
/// its error (ebay_item_adderror) and <see cref="EbayItemStatus.FehlerAufgetreten"/>.
/// </summary>
public class CallEbayAngeboteEinstellen : EbayCall
{
    private readonly string _server;
    private readonly ICallDebugSession _callDebugSession;

    public CallEbayAngeboteEinstellen(cylatroEbay_user oEbayUser, ICallProgress oCallProgress, IPlattformAbgleichOptionen plattformAbgleichOptionen,
        string server, ICallDebugSession callDebugSession)
        : base(oEbayUser, callDebugSession, plattformAbgleichOptionen)
    {
        _server = server.TrimEnd('/');
        _callDebugSession = callDebugSession;
        Callname = "Stelle eBay Angebote ein";
    }

    /// <summary>How many listings the service took in this run.</summary>
    public int Uebertragen { get; private set; }

    public override bool Execute()
    {
        foreach (cylatroEbay_item item in EbaySynchronizeRepository.GetItemsToAdd(EbayUser.kEbayuser))
        {
            var call = new CallEbayAddItem(EbayUser, item, _server, PlattformAbgleichOptionen, _callDebugSession) { ShowMessageBox = false };
            if (call.execute())
            {
                EbaySynchronizeRepository.UpdateItemStatus(item.kItem, 0, (int)EbayItemStatus.Uebertragen);
                Uebertragen++;
            }
            else
            {
                new cylatroEbay_item_adderror
                {
                    kItem = item.kItem,
                    kEbayuser = EbayUser.kEbayuser,
                    dZeitpunkt = DateTime.Now,
                    ShortMessage = call.Error,
                    LongMessage = call.Error,
                }.insertInDB();
                EbaySynchronizeRepository.UpdateItemStatus(item.kItem, 1, (int)EbayItemStatus.FehlerAufgetreten);
            }
        }

        return true;
    }

    public override bool WorkOnResult()
    {
        return true;
    }
}
