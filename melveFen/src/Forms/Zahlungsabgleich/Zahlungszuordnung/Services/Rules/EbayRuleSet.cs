/*
 * Builds the eBay rule set from six rules sharing one SchwellenwertZuweisung. They cover the
 * amount, the checkout purpose text, the user ID, the item ID, the name and the shipping-address
 * name.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.Rules;

internal sealed class EbayRuleSet : RuleSet
{
    public EbayRuleSet()
      : base(GetRules(new SchwellenwertZuweisung()))
    {
    }

    private static IRule[] GetRules(ISchwellenwert schwellenwert)
    {
        return
        [
            new ZahlungBetragRule(schwellenwert),
            new EbayCheckoutVerwendungszweckPerfectMatchRule(schwellenwert),
            new EbayUserIdRule(schwellenwert),
            new ItemIdPerfectMatchRule(schwellenwert),
            new NameLazyMatchRule(schwellenwert),
            new ShippingAddressNameLazyMatchRule(schwellenwert),
        ];
    }
}
