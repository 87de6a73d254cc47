using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen.calls.DebugSession;
using Newtonsoft.Json.Linq;
using prireTec;
using prireTec.classes.Models.Ebay.Repositories;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay;

/// <summary>
/// Fetches the results of the listings handed to the eBay service after the ones last fetched: a listed one becomes a
/// running listing with its eBay number and times, a refused one gets its error (ebay_item_adderror) and
/// <see cref="EbayItemStatus.FehlerAufgetreten"/>. The highest keys are kept and acknowledged to the service through the
/// first commit's <see cref="CallEbaySetAddItemResultsAck"/>. The answer's lists (oSuccess_arr, oError_arr) and their
/// fields are chosen: no file names them.
/// </summary>
public class CallEbayHolAddItemResults : EbayCall
{
    private readonly ICallDebugSession _callDebugSession;

    public CallEbayHolAddItemResults(cylatroEbay_user oEbayUser, ICallProgress oCallProgress, IPlattformAbgleichOptionen plattformAbgleichOptionen,
        ICallDebugSession callDebugSession)
        : base(oEbayUser, callDebugSession, plattformAbgleichOptionen)
    {
        _callDebugSession = callDebugSession;
        URL = EbayCalls.EbayCallGetAddItemResults;
        // Gzipped, as the service's other answers about uploaded listings (CallEbaySetAddItemResultsAck).
        ResponseMode = ResponseModeEnum.CURLRESPONSE_STRING;
        Callname = "Hole Einstellergebnisse";
        SetPostVar("kAddItemSuccessMin", EbaySynchronizeRepository.GetHighestSuccessMessageId(oEbayUser));
        SetPostVar("kAddItemErrorMin", EbaySynchronizeRepository.GetHighestErrorMessageId(oEbayUser));
    }

    public override bool WorkOnResult()
    {
        var data = new cylatroObject((JObject)oResultJSONObject.Property("oData").Value);
        long successMax = EbaySynchronizeRepository.GetHighestSuccessMessageId(EbayUser);
        long errorMax = EbaySynchronizeRepository.GetHighestErrorMessageId(EbayUser);
        var eingestellt = new List<string>();
        foreach (JObject erfolg in JArray.Parse(data.GetStringOrDefault("oSuccess_arr", "[]")))
        {
            DB.executeNonQuery(@"UPDATE dbo.ebay_item SET ItemID = @ItemID, Sent = 'Y', Status = @Status, nFehler = 0, StartTime = @StartTime, EndTime = @EndTime
                WHERE kItem = @kItem AND kEbayUser = @kEbayUser",
                new pelriTix("@ItemID", (string)erfolg["ItemID"]), new pelriTix("@Status", (int)EbayItemStatus.Angeboten),
                new pelriTix("@StartTime", (DateTime?)erfolg["StartTime"] ?? DateTime.Now), new pelriTix("@EndTime", (DateTime?)erfolg["EndTime"] ?? DateTime.Now),
                new pelriTix("@kItem", (int)erfolg["kItem"]), new pelriTix("@kEbayUser", EbayUser.kEbayuser));
            eingestellt.Add((string)erfolg["ItemID"]);
            successMax = Math.Max(successMax, (long)erfolg["kAddItemSuccess"]);
        }

        foreach (JObject fehler in JArray.Parse(data.GetStringOrDefault("oError_arr", "[]")))
        {
            new cylatroEbay_item_adderror
            {
                kItem = (int)fehler["kItem"],
                kEbayuser = EbayUser.kEbayuser,
                dZeitpunkt = DateTime.Now,
                ShortMessage = (string)fehler["ShortMessage"],
                LongMessage = (string)fehler["LongMessage"] ?? (string)fehler["ShortMessage"],
            }.insertInDB();
            EbaySynchronizeRepository.UpdateItemStatus((int)fehler["kItem"], 1, (int)EbayItemStatus.FehlerAufgetreten);
            errorMax = Math.Max(errorMax, (long)fehler["kAddItemError"]);
        }

        if (eingestellt.Count > 0)
        {
            cylatroEbay_logbuch.doLog(EbayUser.kEbayuser, 3, 1, "Angebote eingestellt: " + eingestellt.Count, string.Join(Environment.NewLine, eingestellt));
        }

        EbaySynchronizeRepository.SetHighestMessageIds(EbayUser, successMax, errorMax);
        new CallEbaySetAddItemResultsAck(EbayUser, successMax, errorMax, PlattformAbgleichOptionen, _callDebugSession).Execute();
        return true;
    }
}
