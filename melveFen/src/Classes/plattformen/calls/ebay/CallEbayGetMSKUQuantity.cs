/*
 * Fetches per-variation quantities for a list of eBay items and writes them into the local
 * item-combination table. The constructor posts the item IDs comma-separated. WorkOnResult reads
 * the returned list, builds one UPDATE statement with its own numbered parameters for each
 * variation, and runs all of them as a single batch.
 */
using System.Diagnostics;
using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen.calls.ebay;
using prireTec;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace melveFen.Classes.plattformen.calls.ebay;

public class CallEbayGetMSKUQuantity : EbayCall
{
    public CallEbayGetMSKUQuantity(
        prireTec.classes.solsaTec.cylatroEbay_user oEbayUser,
        List<long> lItemIDs,
        string cCallTitel,
        IPlattformAbgleichOptionen plattformAbgleichOptionen,
        calls.DebugSession.ICallDebugSession callDebugSession
    )
        : base(oEbayUser, callDebugSession, plattformAbgleichOptionen)
    {
        this.URL = EbayCalls.EbayCallGetMSKUQuantity;
        this.ResponseMode = 2;
        // For example, IDs 11 and 22 are posted as 11,22.
        this.SetPostVar("ItemIDs", string.Join(",", lItemIDs.ToArray()));
        this.Callname = cCallTitel;
        this.bWorkOnResultAutomatisch = false;
    }

    public override bool WorkOnResult()
    {
        var aItems = JsonConvert.DeserializeObject<List<sItemQuantity>>(
            new cylatroObject((JObject)this.oResultJSONObject.Property("oData").Value).GetStringOrDefault("oItemQuantity_arr", ""),
            new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }
        );
        // Each copy of this statement gets the running index through {0}, and the last condition
        // skips rows that already hold the quantity.
        var cSql = "UPDATE ebay_item2kombi SET fAnzahl = @Quantity{0}\r\nFROM ebay_item2kombi\r\nJOIN ebay_item ON ebay_item.kItem = ebay_item2kombi.kItem\r\nJOIN tartikel ON tartikel.kEigenschaftKombi = ebay_item2kombi.kEigenschaftKombi\r\nWHERE ebay_item.ItemID = @ItemID{0}\r\nAND tartikel.cArtNr = @SKU{0}\r\nAND ebay_item2kombi.fAnzahl != @Quantity{0};";
        var oSql = new System.Text.StringBuilder();
        var oParams = new List<pelriTix>();
        var iCount = 0;
        foreach (var oItem in aItems)
        {
            foreach (var oVariation in oItem.VariationQuantity)
            {
                // Two items with two and one variations give three statements using indexes 0, 1
                // and 2, so nine distinct parameter names share one batch.
                oSql.AppendFormat(cSql, iCount);
                oParams.Add(new pelriTix("Quantity" + iCount, oVariation.Quantity));
                // ItemID is bound as NVarChar text, and a null SKU is bound as an empty string.
                oParams.Add(new pelriTix("ItemID" + iCount, oItem.ItemID.ToString(), System.Data.SqlDbType.NVarChar));
                oParams.Add(new pelriTix("SKU" + iCount, oVariation.SKU ?? string.Empty));
                iCount++;
            }
        }

        // With no variations nothing is executed; the trace line names only the first item's ID.
        if (oParams.Count > 0)
        {
            DB.executeNonQuery(oSql.ToString(), oParams.ToArray());
            Trace.WriteLine("DB für " + aItems[0].ItemID);
        }

        return true;
    }
}
