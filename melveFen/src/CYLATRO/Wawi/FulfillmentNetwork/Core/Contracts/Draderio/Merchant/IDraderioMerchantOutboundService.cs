using System;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Merchant.Outbound;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Vorgang;

namespace CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant
{
    /// <summary>
    /// The merchant's delivery of a fulfilment order through the fulfillment network: the order goes to the network, and
    /// once its documents are printed the network learns whether that worked.
    /// </summary>
    public interface IDraderioMerchantOutboundService
    {
        /// <summary>Sends the order to the network; true when the network took it, so its documents may be printed.</summary>
        bool AusliefernSendToDraderioAndPrepareForPrinting(FulfillmentAuftragKey key, LoggingVorgang vorgang, ExpectedOutboundDocuments expectedDocuments);

        /// <summary>The order's documents were printed.</summary>
        Task AusliefernOnPrintingSuccess(FulfillmentAuftragKey key, LoggingVorgang vorgang, ExpectedOutboundDocuments expectedDocuments);

        /// <summary>Printing the order's documents failed with <paramref name="exception"/>.</summary>
        Task AusliefernOnPrintingFailed(FulfillmentAuftragKey key, LoggingVorgang vorgang, Exception exception, ExpectedOutboundDocuments expectedDocuments);
    }
}
