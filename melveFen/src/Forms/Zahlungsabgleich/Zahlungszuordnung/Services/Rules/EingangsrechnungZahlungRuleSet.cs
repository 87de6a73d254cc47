/*
 * Builds the same two rules as EingangsrechnungRuleSet: the amount rule and the external document
 * number perfect match, with its own SchwellenwertZuweisung.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

internal sealed class EingangsrechnungZahlungRuleSet : RuleSet
{
    public EingangsrechnungZahlungRuleSet()
        : base(GetRules(new SchwellenwertZuweisung()))
    {
    }

    private static IRule[] GetRules(ISchwellenwert schwellenwert)
    {
        return
        [
            new ZahlungBetragRule(schwellenwert),
            new EingangsrechnungFremdbelegNrPerfectMatchRule(schwellenwert),
        ];
    }
}
