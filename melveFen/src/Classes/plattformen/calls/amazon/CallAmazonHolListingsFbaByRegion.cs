/*
 * Builds a JSON post made of the account's credentials and a region. Execute sends it, reads the
 * reply and logs to pf_logbuch if either step fails. WorkOnResult then deletes the account's rows
 * for that region and inserts one row for each object in the reply's "iventory" array.
 * AnzahlAngebote is set only after every insert has run.
 */
using System.Diagnostics;
using System.Linq;
using melveFen.Classes.Amazon;
using Newtonsoft.Json.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Classes.plattformen.calls.amazon
{
    /// <summary>
    /// Fetches the FBA stock of an Amazon account in one region (<see cref="AmazonCalls.AmazonCallGetListingsFbaByRegion"/>)
    /// and puts it in place of the region's rows in pf_amazon_angebot_fba: per seller SKU its FNSKU, conditions, volume and
    /// quantities. The reply holds the rows under "iventory", as the service's listings reply does.
    /// </summary>
    public class CallAmazonHolListingsFbaByRegion : AmazonCall
    {
        /// <summary>
        /// This uses the base constructor without parameters, so there is no debug session and the
        /// default sync options apply.
        /// </summary>
        public CallAmazonHolListingsFbaByRegion(miroDex oUser, string cRegion)
        {
            this.oUser = oUser;
            Region = cRegion;

            URL = AmazonCalls.AmazonCallGetListingsFbaByRegion;
            ResponseMode = JSON;

            // setAuth sends the account name and token and also posts kUser.
            setAuth(oUser);
            SetPostVar("cRegion", cRegion);

            Callname = "Empfange FBA Inventardaten";
            GenericResponseErrorMessage = "Fehler beim Abholen der FBA Inventardaten: {0}";
            GenericJsonReadErrorMessage = "Exception beim Read von JSON bei FBA Inventardaten: {0}";
        }

        /// <summary>The region (Amazon.WarenlagerMarktplatzMapping.cRegion) whose stock is fetched.</summary>
        public string Region { get; }

        /// <summary>The number of seller SKUs the reply held.</summary>
        public int AnzahlAngebote { get; private set; }

        public override bool Execute()
        {
            Trace.WriteLine("AmazonDebug: Start CallAmazonHolListingsFbaByRegion.Execute");
            // Because of the short-circuit, ProcessJsonResult runs only after ExecuteCall
            // succeeds. Error then holds the message from whichever step failed.
            if (!ExecuteCall() || !ProcessJsonResult())
            {
                dbPf_logbuch.doLog(oUser.kUser, Callname, "Fehler", Error);
                return false;
            }

            return WorkOnResult();
        }

        public override bool WorkOnResult()
        {
            // If "iventory" is missing or is not an array, the result is null. Elements of the
            // array that are not objects are dropped. An empty array still deletes the region's
            // rows below, inserts nothing and sets AnzahlAngebote to 0.
            var zeilen = (oResultJSONObject["iventory"] as JArray)?.OfType<JObject>().ToList();
            if (zeilen == null)
            {
                Error = string.Format(GenericJsonReadErrorMessage, "iventory fehlt");
                dbPf_logbuch.doLog(oUser.kUser, Callname, "Fehler", Error);
                return false;
            }

            // The region's stock is replaced as a whole: a SKU that Amazon no longer lists there has no stock left.
            DB.executeCommandSQL("DELETE FROM dbo.pf_amazon_angebot_fba WHERE kUser = @kUser AND cRegion = @cRegion",
                new pelriTix("@kUser", oUser.kUser), new pelriTix("@cRegion", Region));
            // Each row is sent as its own command. If an insert throws, the region keeps the rows
            // inserted so far and AnzahlAngebote keeps its old value.
            foreach (JObject zeile in zeilen)
            {
                // A field that is missing or null becomes an empty string or zero. For example,
                // {"sku":"A1","quantity":5} stores cSellerSKU "A1", cFNSKU "", nQuantity 5 and 0
                // in every other quantity and in fVolume.
                DB.executeCommandSQL(@"INSERT INTO dbo.pf_amazon_angebot_fba (kUser, cRegion, cSellerSKU, cFNSKU, cConditionType, cWarehouseConditionType, fVolume,
    nQuantity, nQtyWarehouse, nQtyUnsellable, nQtyReserved, nQtyInboundWorking, nQtyInboundShipped, nQtyReceiving, nQtyTotal)
VALUES (@kUser, @cRegion, @cSellerSKU, @cFNSKU, @cConditionType, @cWarehouseConditionType, @fVolume,
    @nQuantity, @nQtyWarehouse, @nQtyUnsellable, @nQtyReserved, @nQtyInboundWorking, @nQtyInboundShipped, @nQtyReceiving, @nQtyTotal)",
                    new pelriTix("@kUser", oUser.kUser), new pelriTix("@cRegion", Region),
                    new pelriTix("@cSellerSKU", (string)zeile["sku"] ?? string.Empty), new pelriTix("@cFNSKU", (string)zeile["fnsku"] ?? string.Empty),
                    new pelriTix("@cConditionType", (string)zeile["conditionType"] ?? string.Empty),
                    new pelriTix("@cWarehouseConditionType", (string)zeile["warehouseConditionType"] ?? string.Empty),
                    new pelriTix("@fVolume", (decimal?)zeile["volume"] ?? 0m),
                    new pelriTix("@nQuantity", (int?)zeile["quantity"] ?? 0), new pelriTix("@nQtyWarehouse", (int?)zeile["quantityWarehouse"] ?? 0),
                    new pelriTix("@nQtyUnsellable", (int?)zeile["quantityUnsellable"] ?? 0), new pelriTix("@nQtyReserved", (int?)zeile["quantityReserved"] ?? 0),
                    new pelriTix("@nQtyInboundWorking", (int?)zeile["quantityInboundWorking"] ?? 0),
                    new pelriTix("@nQtyInboundShipped", (int?)zeile["quantityInboundShipped"] ?? 0),
                    new pelriTix("@nQtyReceiving", (int?)zeile["quantityReceiving"] ?? 0), new pelriTix("@nQtyTotal", (int?)zeile["quantityTotal"] ?? 0));
            }

            // This counts the JSON objects that were inserted, so a SKU sent twice counts twice.
            AnzahlAngebote = zeilen.Count;
            Trace.WriteLine("AmazonDebug: Finished CallAmazonHolListingsFbaByRegion.WorkOnResult");
            return true;
        }
    }
}
