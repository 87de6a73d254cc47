using CYLATRO.Wawi.Abrechnung.Core.Contracts;
using CYLATRO.Wawi.Abrechnung.UI.Contracts;

namespace melveFen.WawiKern
{
    /// <summary>
    /// The way of the fulfilment views into the core's billing services, which the start registers
    /// (<see cref="MelveFenModule"/>).
    /// </summary>
    public static class FulfillmentCoreConnector
    {
        public static IBillingService GetBillingService()
        {
            return WawiCoreConnector.InstanceResolver.GetInstance<IBillingService>();
        }

        public static IBillingUiService GetBillingUiService()
        {
            return WawiCoreConnector.InstanceResolver.GetInstance<IBillingUiService>();
        }
    }
}
