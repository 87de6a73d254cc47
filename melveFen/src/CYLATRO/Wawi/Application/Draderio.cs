using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Vorgang;

namespace CYLATRO.Wawi.Application
{
    /// <summary>
    /// The fulfillment network's services as the program's code reaches them (<c>Draderio.Merchant.OutboundService</c>): the
    /// merchant's side, resolved from the container the start builds.
    /// </summary>
    public static class Draderio
    {
        public static class Merchant
        {
            /// <summary>The delivery of fulfilment orders through the network.</summary>
            public static IDraderioMerchantOutboundService OutboundService => DiContainer.Instance.GetInstance<IDraderioMerchantOutboundService>();

            /// <summary>The merchant's articles as the network's products.</summary>
            public static IDraderioMerchantProductUpdateService ProductUpdateService => DiContainer.Instance.GetInstance<IDraderioMerchantProductUpdateService>();

            /// <summary>The runs of the orders' delivery, one a session.</summary>
            public static MerchantAuftragAusliefernVorgangService MerchantAuftragAusliefernVorgangService { get; } = new MerchantAuftragAusliefernVorgangService();
        }
    }
}
