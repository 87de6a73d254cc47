/*
 * Sets the nStatus column of one pf_amazon_bestellung row, chosen by kAmazonBestellung, with both
 * values passed as parameters.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Orders;
using prireTec;

namespace melveFen.Classes.Amazon.AmazonBusiness
{
    /// <summary>
    /// Die Amazon-Bestellungen (pf_amazon_bestellung), wie die Bestellübernahme sie ändert.
    /// </summary>
    public class AmazonAuftragService : IAmazonAuftragService
    {
        public void SetOrderStatus(AmazonAuftragKey amazonAuftrag, int status)
        {
            // A key that matches no row leaves the table unchanged and raises no error.
            DB.executeCommandSQL("UPDATE dbo.pf_amazon_bestellung SET nStatus = @nStatus WHERE kAmazonBestellung = @kAmazonBestellung",
                new pelriTix("@nStatus", status), new pelriTix("@kAmazonBestellung", amazonAuftrag.kAmazonBestellung));
        }
    }
}
