namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// The rules that assign a transaction to an open order: those of the invoices without the invoice and credit note
/// numbers, which an order has not.
/// </summary>
internal sealed class OrderRuleSet : RuleSet
{
    public OrderRuleSet() : base(GetRules(new SchwellenwertZuweisung()))
    {
    }

    private static IRule[] GetRules(ISchwellenwert schwellenwert) =>
        new IRule[]
        {
            new ZahlungBetragRule(schwellenwert)
            , new BestellNrPerfectMatchRule(schwellenwert)
            , new PaymentBestellNrPerfectMatchRule(schwellenwert)
            , new BestellNrRegexPerfectMatchRule(schwellenwert)
            , new EbayCheckoutVerwendungszweckPerfectMatchRule(schwellenwert)
            , new EbayUserIdRule(schwellenwert)
            , new ExterneBestellNrPerfectMatchRule(schwellenwert)
            , new ItemIdPerfectMatchRule(schwellenwert)
            , new KundenNrPerfectMatchRule(schwellenwert)
            , new NameLazyMatchRule(schwellenwert)
            , new ShippingAddressNameLazyMatchRule(schwellenwert)
            , new TrackingIdPerfectMatchRule(schwellenwert)
        };
}
