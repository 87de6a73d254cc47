using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen
{
    /// <summary>
    /// The settings of one fulfilment supplier, as the settings views are handed them.
    /// </summary>
    public interface ILieferantenEinstellungenViewModel
    {
        /// <summary>The fulfilment supplier whose settings these are.</summary>
        FulfillmentLieferantKey Lieferant { get; }

        /// <summary>The warehouse whose storage costs and assignment are shown.</summary>
        ILagerViewModel LagerViewModel { get; }
    }
}
