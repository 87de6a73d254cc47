/*
 * Invoice matching variant built on RechnungRuleSet. Open invoice items are loaded and the engine
 * is run by RechnungUmsatzzuordnungServiceBase.
 */
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

internal sealed class RechnungUmsatzzuordnungServiceZuweisung : RechnungUmsatzzuordnungServiceBase
{
    public RechnungUmsatzzuordnungServiceZuweisung(ILogger zahlungsabgleichLogger, IZahlungFactory zahlungFactory, IPostenScoringService postenScoringService)
        : base(new RechnungRuleSet(), zahlungsabgleichLogger, zahlungFactory, postenScoringService)
    {
    }
}
