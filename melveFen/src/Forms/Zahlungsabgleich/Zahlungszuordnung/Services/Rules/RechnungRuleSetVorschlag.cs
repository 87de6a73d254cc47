/*
 * Builds the invoice rule set used for suggestions: the constructor creates one
 * SchwellenwertVorschlag, GetRules hands that same instance to every rule, and the base RuleSet
 * receives the resulting array. Unlike RechnungRuleSet, it adds keyword-match suggestion rules and
 * uses Vorschlag variants of the EbayUserId and ItemId rules.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <inheritdoc cref="RechnungRuleSet"/>
internal sealed class RechnungRuleSetVorschlag : RuleSet
{
    /// <inheritdoc cref="RuleSet(System.Collections.Generic.IEnumerable{IRule})"/>
    public RechnungRuleSetVorschlag() : base(GetRules(new SchwellenwertVorschlag()))
    {
    }

    /// <summary>
    /// Returns a fixed array of 19 rules. Because there is no GlobalOptions check here, the ESR
    /// rule never appears in this set, whatever the option says.
    /// </summary>
    private static IRule[] GetRules(ISchwellenwert schwellenwert) =>
        new IRule[]
        {
            new ZahlungBetragRule(schwellenwert)
	        , new BestellNrPerfectMatchRule(schwellenwert)
	        , new BestellNrRegexPerfectMatchRule(schwellenwert)
	        , new PaymentBestellNrPerfectMatchRule(schwellenwert)
            , new BestellNrKeywordMatchVorschlagRule(schwellenwert)
	        , new EbayCheckoutVerwendungszweckPerfectMatchRule(schwellenwert)
	        , new EbayUserIdVorschlagRule(schwellenwert)
	        , new ExterneBestellNrPerfectMatchRule(schwellenwert)
	        , new GutschriftNrPerfectMatchRule(schwellenwert)
            , new GutschriftNrKeywordMatchVorschlagRule(schwellenwert)
	        , new GutschriftNrRegexPerfectMatchRule(schwellenwert)
	        , new ItemIdPerfectMatchVorschlagRule(schwellenwert)
	        , new KundenNrPerfectMatchRule(schwellenwert)
	        , new NameLazyMatchRule(schwellenwert)
	        , new RechnungsNrPerfectMatchRule(schwellenwert)
	        , new RechnungsNrRegexPerfectMatchRule(schwellenwert)
	        , new RechnungsNrKeywordMatchVorschlagRule(schwellenwert)
	        , new ShippingAddressNameLazyMatchRule(schwellenwert)
            , new TrackingIdPerfectMatchRule(schwellenwert)
        };
}
