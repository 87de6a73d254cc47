using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Abrechnung.Core.Contracts
{
    /// <summary>
    /// The order a billing made: its number, and its invoice (none or new while it has none), which keeps it.
    /// </summary>
    public class BillingOrder
    {
        public string BestellNr { get; set; }

        public RechnungKey RechnungKey { get; set; }
    }
}
