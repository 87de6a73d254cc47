namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// The suggestion rules for open orders (<see cref="SchwellenwertVorschlag"/>): those of <see cref="RechnungRuleSetVorschlag"/>
/// without the invoice and credit note numbers, which an order has not.
/// </summary>
internal sealed class OrderRuleSetVorschlag : RuleSet
{
    public OrderRuleSetVorschlag() : base(GetRules(new SchwellenwertVorschlag()))
    {
    }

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
            , new ItemIdPerfectMatchVorschlagRule(schwellenwert)
            , new KundenNrPerfectMatchRule(schwellenwert)
            , new NameLazyMatchRule(schwellenwert)
            , new ShippingAddressNameLazyMatchRule(schwellenwert)
            , new TrackingIdPerfectMatchRule(schwellenwert)
        };
}
