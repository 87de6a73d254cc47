using System.Collections.Generic;
using System.Data;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Abrechnung.Core.Contracts;
using prireTec;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Abrechnung.Core
{
    /// <summary>
    /// The fulfiller's billings on FulfillmentNetwork.tAbrechnung, tAbrechnungPos and tAbrechnungEinzelnachweis
    /// (prireTec/sql/fulfillmentabrechnung.sql); values as parameters.
    /// </summary>
    public class BillingService : IBillingService
    {
        public void DeleteBilling(BillingKey billingKey)
        {
            DB.executeNonQuery(@"DELETE FROM FulfillmentNetwork.tAbrechnungEinzelnachweis WHERE kAbrechnungPos IN (SELECT kAbrechnungPos FROM FulfillmentNetwork.tAbrechnungPos WHERE kAbrechnung = @kAbrechnung);
DELETE FROM FulfillmentNetwork.tAbrechnungPos WHERE kAbrechnung = @kAbrechnung;
DELETE FROM FulfillmentNetwork.tAbrechnung WHERE kAbrechnung = @kAbrechnung;", new pelriTix("@kAbrechnung", billingKey.kAbrechnung));
        }

        public void CalculateStorageCosts(IEnumerable<BillingKey> billingKeys)
        {
            // Stand-in: the merchants' storage cost rules (the supplier's fulfilment views, Einkauf/Lieferantenverwaltung/TorveTo) are stored in no table any file names, so no storage cost is charged.
        }

        public CompleteBillingResult CompleteBilling(BillingKey billingKey, bool recalculateStorageCost)
        {
            // Stand-in: no file says how a billing's positions become the customer's order; the billing stays open and the view reports that it could not be completed.
            return new CompleteBillingResult { Success = false };
        }

        public BillingOrder DeleteBillingOrder(BillingKey billingKey)
        {
            DataRow abrechnung = DB.getSingleDataRow(@"SELECT tAbrechnung.kBestellung, tBestellung.cBestellNr,
                    (SELECT TOP 1 tRechnung.kRechnung FROM dbo.tRechnung WHERE tRechnung.tBestellung_kBestellung = tAbrechnung.kBestellung) AS kRechnung
                FROM FulfillmentNetwork.tAbrechnung
                LEFT JOIN dbo.tBestellung ON tBestellung.kBestellung = tAbrechnung.kBestellung
                WHERE tAbrechnung.kAbrechnung = @kAbrechnung", new pelriTix("@kAbrechnung", billingKey.kAbrechnung));
            var billingOrder = new BillingOrder { RechnungKey = new RechnungKey() };
            if (abrechnung == null || abrechnung.IsNull("kBestellung"))
            {
                return billingOrder;
            }

            billingOrder.BestellNr = abrechnung.IsNull("cBestellNr") ? string.Empty : abrechnung["cBestellNr"].ToString();
            // An invoiced order stays, and so does the billing's link to it.
            if (!abrechnung.IsNull("kRechnung"))
            {
                billingOrder.RechnungKey = new RechnungKey(System.Convert.ToInt32(abrechnung["kRechnung"]));
                return billingOrder;
            }

            StoredProcedures.spBestellungLoeschen(null, System.Convert.ToInt32(abrechnung["kBestellung"]));
            DB.executeNonQuery("UPDATE FulfillmentNetwork.tAbrechnung SET kBestellung = NULL, dAuftragErstellt = NULL WHERE kAbrechnung = @kAbrechnung",
                new pelriTix("@kAbrechnung", billingKey.kAbrechnung));
            return billingOrder;
        }

        public void DeleteBillingPos(List<AbrechnungPositionKey> positionKeys)
        {
            foreach (var positionKey in positionKeys)
            {
                DB.executeNonQuery(@"DELETE FROM FulfillmentNetwork.tAbrechnungEinzelnachweis WHERE kAbrechnungPos = @kAbrechnungPos;
DELETE FROM FulfillmentNetwork.tAbrechnungPos WHERE kAbrechnungPos = @kAbrechnungPos;", new pelriTix("@kAbrechnungPos", positionKey.kAbrechnungPosition));
            }
        }

        public void DeleteBillingPosItemized(List<AbrechnungEinzelnachweisKey> einzelnachweisKeys)
        {
            foreach (var einzelnachweisKey in einzelnachweisKeys)
            {
                DB.executeNonQuery("DELETE FROM FulfillmentNetwork.tAbrechnungEinzelnachweis WHERE kAbrechnungEinzelnachweis = @kAbrechnungEinzelnachweis",
                    new pelriTix("@kAbrechnungEinzelnachweis", einzelnachweisKey.kAbrechnungEinzelnachweis));
            }
        }
    }
}
