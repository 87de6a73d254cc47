using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Hints;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes;
using prireTec.classes.HelperClasses;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

/// <summary>
/// Order matching variant built on OrderRuleSetVorschlag. Loading open order items and running the
/// engine are left entirely to OrdersUmsatzzuordnungServiceBase, so the two order variants differ
/// only in the rule set they pass.
/// </summary>
internal sealed class OrdersUmsatzzuordnungServiceVorschlag : OrdersUmsatzzuordnungServiceBase
{
    public OrdersUmsatzzuordnungServiceVorschlag(ILogger zahlungsabgleichLogger, IZahlungFactory zahlungFactory, IPostenScoringService postenScoringService)
        : base(new OrderRuleSetVorschlag(), zahlungsabgleichLogger, zahlungFactory, postenScoringService)
    {
    }
}
