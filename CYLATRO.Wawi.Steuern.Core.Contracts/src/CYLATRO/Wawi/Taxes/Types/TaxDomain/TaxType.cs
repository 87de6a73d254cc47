namespace CYLATRO.Wawi.Taxes.Types.TaxDomain;

/// <summary>
/// The kind of rate a tax class stands for; the numbers are those of the public API's TaxType.
/// </summary>
public enum TaxType
{
    None = 0,
    SuperReduced = 1,
    ReducedLow = 2,
    Reduced = 3,
    Standard = 4,
    Intermediate = 5,
}
