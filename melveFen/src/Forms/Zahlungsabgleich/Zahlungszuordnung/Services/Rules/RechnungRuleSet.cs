using System.Collections.Generic;
using prireTec.classes;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// Regelsatz für RechnungZuordnung.
/// <para>
/// <b>Hinweis Erweiterung:</b> Um einen Regelsatz für einen neuen Posten-Typ hinzuzufügen, sollte ein neuer,
/// von <see cref="RuleSet"/> abgeleiteter Regelsatz und Unit-Bzw Integrationstests erstellt werden.
/// Anschließend ist <see cref="ZahlungsService"/> entsprechend abzuändern, sodass der neue Regelsatz verwendet wird.
/// Alternativ kann auch <see cref="RuleSetFactory"/> abgeändert oder ergänzt werden.
/// </para>
/// <para>
/// Zuerst sind <see cref="RechnungFetcher"/> und <see cref="ZahlungsabgleichOffenerPostenZahlungMatchDto"/>
/// zu erweitern.
/// Anschließend sind Spezialisierungen für <see cref="OffenerPostenZahlung"/> zu definieren.
/// Für jede Regel sind anschließend folgende Testklassen zu definieren:
/// <list type="bullet">
/// <item><term>RuleTest (sollte schon bestehen)</term>
/// <description>Unit Test, welcher nur die Regel testet ohne Verbindung zur Datenbank herzustellen.</description></item>
/// <item><term>RuleAnRechnungTest</term>
/// <description>Integration Test, welcher die Regel anhand von <see cref="RechnungFetcher"/> testet. Entweder in neuer oder bestehender Klasse. »<i>RechnungRechnungZuordnungTest</i>« ist beispielsweise eine neue Testklasse, welche spezifisch für <see cref="RechnungFetcher"/> ist und die Test enthält.</p></description></item>
/// <item><term>ZahlungsService...-Test</term>
/// <description>Integration Test, welcher die Regel anhand von <see cref="ZahlungsService"/> testet.</p></description></item>
/// </list>
/// Weiters ist auch eine
/// <list type="bullet">
/// <item><term>RuleSetTest</term>
/// <description>Integration Test, welcher den Regelsatz anhand von <see cref="ZahlungsService"/> testet.</p></description></item>
/// </list>
/// Eventuell kann <see cref="EbayUserIdLazyMatchRechnungZuordnungTest"/> auch als Vorlage dienen.
/// </para>
/// </summary>
internal sealed class RechnungRuleSet : RuleSet
{
    /// <inheritdoc cref="RuleSet(System.Collections.Generic.IEnumerable{IRule})"/>
    public RechnungRuleSet() : base(GetRules(new SchwellenwertZuweisung()))
    {
    }

    /// <summary>
    /// Builds the rules for automatic assignment. Every rule shares the one threshold object passed
    /// in, so all scores are weighed against the SchwellenwertZuweisung thresholds. Changing that
    /// argument changes how every rule scores.
    /// </summary>
    private static IRule[] GetRules(ISchwellenwert schwellenwert)
    {
        // A List rather than an array because the ESR rule is appended conditionally below. The
        // order here is only the order the rules are listed. Any dependence of the result on that
        // order lies in RuleSet, not here.
        var rules = new List<IRule>
        {
            new ZahlungBetragRule(schwellenwert)
            , new BestellNrPerfectMatchRule(schwellenwert)
	        , new PaymentBestellNrPerfectMatchRule(schwellenwert)
	        , new BestellNrRegexPerfectMatchRule(schwellenwert)
	        , new EbayCheckoutVerwendungszweckPerfectMatchRule(schwellenwert)
	        , new EbayUserIdRule(schwellenwert)
	        , new ExterneBestellNrPerfectMatchRule(schwellenwert)
	        , new GutschriftNrPerfectMatchRule(schwellenwert)
	        , new GutschriftNrRegexPerfectMatchRule(schwellenwert)
	        , new ItemIdPerfectMatchRule(schwellenwert)
	        , new KundenNrPerfectMatchRule(schwellenwert)
	        , new NameLazyMatchRule(schwellenwert)
	        , new RechnungsNrPerfectMatchRule(schwellenwert)
	        , new RechnungsNrRegexPerfectMatchRule(schwellenwert)
	        , new ShippingAddressNameLazyMatchRule(schwellenwert)
            , new TrackingIdPerfectMatchRule(schwellenwert)
        };
        
        // The ESR invoice-number rule is included only when the global option is set. The option
        // is read each time GetRules runs, which is when a RechnungRuleSet is constructed. An
        // already built rule set does not change if the option is toggled later.
        if (GlobalOptions.EsrNummernRegelVerwenden)
            rules.Add(new RechnungsNrEsrPerfectMatch(schwellenwert));

        // Copied to an array so that the base constructor receives a fixed set of rules.
        return rules.ToArray();
    }
}
