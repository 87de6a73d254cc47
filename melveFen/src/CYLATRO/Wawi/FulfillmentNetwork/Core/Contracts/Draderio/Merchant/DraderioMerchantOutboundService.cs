/*
 * Sends a fulfilment order through the injected IFulfillmentNetwork, then records the outcome of
 * printing its documents. The send blocks on the task's Result, so the calling thread waits for
 * the network's answer. Every step goes to the given LoggingVorgang. A failure also writes
 * tFulfillmentAuftrag.cFehlermeldung, and a printing success overwrites that column with null.
 * Printing is meant to follow only a true send, and then one of the two printing callbacks reports
 * its outcome.
 */
using System;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Merchant.Outbound;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Vorgang;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant
{
    /// <summary>
    /// Delivers the merchant's fulfilment orders through the fulfillment network: the order goes there through the first
    /// commit's network service (029's FulfillmentNetwork.SendFulfillmentOrder, which records the submission); each step is
    /// written to the run, and a failure also to the order's error message (tFulfillmentAuftrag.cFehlermeldung, which the
    /// Amazon fulfilment list shows), cleared again once its documents are printed.
    /// </summary>
    public class DraderioMerchantOutboundService : IDraderioMerchantOutboundService
    {
        private readonly IFulfillmentNetwork _fulfillmentNetwork;

        public DraderioMerchantOutboundService(IFulfillmentNetwork fulfillmentNetwork)
        {
            _fulfillmentNetwork = fulfillmentNetwork;
        }

        public bool AusliefernSendToDraderioAndPrepareForPrinting(FulfillmentAuftragKey key, LoggingVorgang vorgang, ExpectedOutboundDocuments expectedDocuments)
        {
            var response = _fulfillmentNetwork.SendFulfillmentOrder(key.kFulfillmentAuftrag).Result;
            if (response.Result != CallResult.Success)
            {
                // The network's own message wins, then the exception's message, then the result's
                // enum name, so a failure with neither still logs a non-empty reason.
                string fehler = response.ShowError ?? response.Exception?.Message ?? response.Result.ToString();
                vorgang.Log("Senden an das Fulfillment-Netzwerk fehlgeschlagen: " + fehler);
                SetFehlermeldung(key, fehler);
                return false;
            }

            // ExpectedOutboundDocuments is a Flags enum, so both documents print as "DeliveryNote,
            // Invoice".
            vorgang.Log("An das Fulfillment-Netzwerk gesendet; erwartete Dokumente: " + expectedDocuments);
            return true;
        }

        public Task AusliefernOnPrintingSuccess(FulfillmentAuftragKey key, LoggingVorgang vorgang, ExpectedOutboundDocuments expectedDocuments)
        {
            vorgang.Log("Dokumente gedruckt: " + expectedDocuments);
            // Passing null replaces an error left by an earlier failed send or print.
            SetFehlermeldung(key, null);
            return Task.CompletedTask;
        }

        public Task AusliefernOnPrintingFailed(FulfillmentAuftragKey key, LoggingVorgang vorgang, Exception exception, ExpectedOutboundDocuments expectedDocuments)
        {
            // GetBaseException reaches the innermost exception, so an AggregateException from a
            // task logs its cause; a null exception stores an empty string, not null.
            string fehler = exception?.GetBaseException().Message ?? string.Empty;
            vorgang.Log("Drucken der Dokumente fehlgeschlagen (" + expectedDocuments + "): " + fehler);
            SetFehlermeldung(key, fehler);
            return Task.CompletedTask;
        }

        private static void SetFehlermeldung(FulfillmentAuftragKey key, string fehler)
        {
            // Each update opens and disposes its own connection, outside any transaction of the
            // caller.
            using (var db = prireTec.DB.DatabaseConnection())
            {
                db.ExecuteNonQuery("UPDATE dbo.tFulfillmentAuftrag SET cFehlermeldung = @cFehlermeldung WHERE kFulfillmentAuftrag = @kFulfillmentAuftrag",
                    new { cFehlermeldung = fehler, kFulfillmentAuftrag = key.kFulfillmentAuftrag });
            }
        }
    }
}
