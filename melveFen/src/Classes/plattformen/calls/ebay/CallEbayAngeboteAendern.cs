using System;
using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec;
using prireTec.classes.Models.Ebay.Repositories;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay;

/// <summary>
/// Sends the changes of the account's running listings that wait in ebay_geaenderte_laufende_angebote to the server of
/// the sync's API, one listing at a time (the listing as JSON, with the change groups queued). A listing the service took
/// leaves the queue and keeps the time of its update (ebay_item.dLetzteAktualisierung, chosen: no file names it); one it
/// refused gets its error (ebay_item_reviseerror) and stays queued for the next sync.
/// </summary>
public class CallEbayAngeboteAendern : EbayCall
{
    private readonly string _server;

    public CallEbayAngeboteAendern(cylatroEbay_user oEbayUser, ICallProgress oCallProgress, IPlattformAbgleichOptionen plattformAbgleichOptionen,
        string server, ICallDebugSession callDebugSession)
        : base(oEbayUser, callDebugSession, plattformAbgleichOptionen)
    {
        _server = server.TrimEnd('/');
        URL = EbayCalls.EbayCallReviseItem.Replace("#SRV#", _server);
        ResponseMode = ResponseModeEnum.CURLRESPONSE_JSON;
        Callname = "Ändere laufende eBay Angebote";
    }

    public override bool Execute()
    {
        foreach (cylatroEbay_item item in EbaySynchronizeRepository.GetItemsToRevise(EbayUser.kEbayuser))
        {
            SetPostVar("kItem", item.kItem);
            var aenderung = new cylatroObject();
            aenderung.fillFromDB("SELECT * FROM dbo.ebay_geaenderte_laufende_angebote WHERE kItem = @kItem", new pelriTix("@kItem", item.kItem));
            SetPostVar("Aenderungen", aenderung.toJSON(false, false));
            GzipFileUpload = item.toJSON(true, false);
            if (ExecuteCall())
            {
                EbaySynchronizeRepository.RemovePendingChange(item.kItem);
                DB.executeNonQuery("UPDATE dbo.ebay_item SET dLetzteAktualisierung = GETDATE() WHERE kItem = @kItem", new pelriTix("@kItem", item.kItem));
            }
            else
            {
                new cylatroEbay_item_reviseerror
                {
                    kItem = item.kItem,
                    kEbayuser = EbayUser.kEbayuser,
                    dZeitpunkt = DateTime.Now,
                    ShortMessage = Error,
                    LongMessage = Error,
                }.insertInDB();
            }
        }

        return true;
    }

    public override bool WorkOnResult()
    {
        return true;
    }
}
