using melveFen.Classes.Amazon;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;

namespace melveFen.Classes.plattformen.calls.amazon
{
    /// <summary>
    /// Sends one fulfilment order to Amazon's multi-channel fulfilment for the account given (in no file of the first commit;
    /// written from the address it names, <see cref="AmazonCalls.AmazonCallSetzeFbaOutbound"/>, and from the inbound
    /// shipment's call beside it): the order goes out as the upload in JSON form with its delivery note number.
    /// </summary>
    public class CallAmazonSendeFbaOutbound : AmazonCall
    {
        public CallAmazonSendeFbaOutbound(miroDex user, string lieferscheinnummer, string auftragJson)
        {
            this.oUser = user;
            this.URL = AmazonCalls.AmazonCallSetzeFbaOutbound;
            this.ResponseMode = JSON;
            this.setAuth(this.oUser);
            this.GzipFileUpload = auftragJson;
            this.SetPostVar("SellerFulfillmentOrderId", lieferscheinnummer);
            this.Callname = "Sende FBA Auftrag (CreateFulfillmentOrder)";
        }

        /// <inheritdoc />
        public override bool Execute()
        {
            if (this.ExecuteCall())
            {
                return this.WorkOnResult();
            }

            dbPf_logbuch.doLog(this.oUser.kUser, this.Callname, "Fehler", this.Error);
            return false;
        }

        /// <inheritdoc />
        public override bool WorkOnResult()
        {
            return true;
        }
    }
}
