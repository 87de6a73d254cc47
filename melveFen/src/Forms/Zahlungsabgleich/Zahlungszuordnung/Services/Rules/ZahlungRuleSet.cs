namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

/// <summary>
/// The rules that assign a transaction to a payment already booked on an invoice or order: the invoice matching's rules
/// (an order's payment has no invoice or credit note number, so those rules leave it alone), and the payment's
/// transaction id (<see cref="TransactionIdRule"/>), which identifies it, or rules it out where the transaction's
/// account cannot have made it.
/// </summary>
internal sealed class ZahlungRuleSet : RuleSet
{
    public ZahlungRuleSet() : base(GetRules(new SchwellenwertZuweisung()))
    {
    }

    private static IRule[] GetRules(ISchwellenwert schwellenwert) =>
        new IRule[]
        {
            new TransactionIdRule(schwellenwert)
            , new ZahlungBetragRule(schwellenwert)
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
}
