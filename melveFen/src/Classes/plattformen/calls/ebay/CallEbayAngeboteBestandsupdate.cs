using System.Linq;
using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec;
using prireTec.classes.Models.Ebay.Repositories;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay;

/// <summary>
/// Sends the new quantities of the account's running listings whose quantity differs from their article's available
/// stock to the server of the sync's API (one line "ItemID;quantity" a listing); once the service took them, the
/// listings keep their new quantity. The service's refusal leaves them as they are, for the next sync.
/// </summary>
public class CallEbayAngeboteBestandsupdate : EbayCall
{
    private readonly IGesamtprogress _gesamtprogress;

    public CallEbayAngeboteBestandsupdate(cylatroEbay_user oEbayUser, ICallProgress oCallProgress, IPlattformAbgleichOptionen plattformAbgleichOptionen,
        string server, IGesamtprogress gesamtprogress, ICallDebugSession callDebugSession)
        : base(oEbayUser, callDebugSession, plattformAbgleichOptionen)
    {
        _gesamtprogress = gesamtprogress;
        URL = EbayCalls.EbayCallReviseInventoryStatus.Replace("#SRV#", server.TrimEnd('/'));
        ResponseMode = ResponseModeEnum.CURLRESPONSE_JSON;
        Callname = "Aktualisiere eBay Angebotsmengen";
    }

    public override bool Execute()
    {
        var angebote = EbaySynchronizeRepository.GetStockChanges(EbayUser.kEbayuser);
        if (angebote.Count == 0)
        {
            return true;
        }

        SetPostVar("items", string.Join("\n", angebote.Select(angebot => angebot.GetStringOrDefault("ItemID") + ";" + angebot.GetInt32OrDefault("nMenge"))));
        if (!ExecuteCall())
        {
            _gesamtprogress?.LogManager?.WriteLog(EbayUser.cName, Error, melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger.LogEntry.Type.Error);
            return false;
        }

        foreach (cylatroObject angebot in angebote)
        {
            EbaySynchronizeRepository.UpdateItemQuantity(angebot.GetInt32OrDefault("kItem"), angebot.GetInt32OrDefault("nMenge"));
        }

        cylatroEbay_logbuch.doLog(EbayUser.kEbayuser, 0, 1, "Angebotsmengen aktualisiert: " + angebote.Count,
            string.Join("\n", angebote.Select(angebot => angebot.GetStringOrDefault("ItemID") + ": " + angebot.GetInt32OrDefault("nMenge"))));
        return true;
    }

    public override bool WorkOnResult()
    {
        return true;
    }
}
