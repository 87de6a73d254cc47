using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.ApplicationServices
{
    /// <summary>
    /// Creates the invoices and invoice corrections of the sales core. The callers in the build (the FBA returns'
    /// invoice correction) hand it on to the returns' repository and call none of its members yet; those that call
    /// them (the shop sync's <c>CreateRechnung</c>) are still out.
    /// </summary>
    public class RechnungCreateService : IRechnungCreateService
    {
    }
}
