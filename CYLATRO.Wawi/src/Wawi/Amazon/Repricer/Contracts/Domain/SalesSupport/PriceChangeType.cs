namespace CYLATRO.Wawi.Amazon.Repricer.Contracts.Domain.SalesSupport
{
    /// <summary>
    /// The kind of a price change of a sales-support rule (in no file of the first commit): an amount or a percentage,
    /// numbered as the first commit's old offers list numbers the kind of its price distance
    /// (pf_amazon_angebot_ext.nIstAPAPreisabstandProzentual: 0 EUR, 1 %).
    /// </summary>
    public enum PriceChangeType
    {
        Absolut = 0,
        Prozentual = 1
    }
}
