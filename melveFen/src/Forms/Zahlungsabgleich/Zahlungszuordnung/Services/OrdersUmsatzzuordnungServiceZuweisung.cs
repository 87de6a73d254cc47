/*
 * Order matching variant built on OrderRuleSet. Open order items are loaded and the engine is run
 * by OrdersUmsatzzuordnungServiceBase.
 */
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

internal sealed class OrdersUmsatzzuordnungServiceZuweisung : OrdersUmsatzzuordnungServiceBase
{
    public OrdersUmsatzzuordnungServiceZuweisung(ILogger zahlungsabgleichLogger, IZahlungFactory zahlungFactory, IPostenScoringService postenScoringService)
        : base(new OrderRuleSet(), zahlungsabgleichLogger, zahlungFactory, postenScoringService)
    {
    }
}
