namespace melveFen.Classes.Ebay;

/// <summary>
/// The eBay marketplaces whose language <see cref="EbayHelper.getISOsprache"/> knows.
/// </summary>
public enum EbayMarktPlatzLand
{
    De,
    At,
    Ch,
    Uk,
    Fr,
    It,
    Nu,
    Be,
    Nl,
    Es,
    Se,
    Pl,
    In_2,
    Fi,
    No,
    Ie,
    Dk,
    Pt,
    My,
    Ph,
    Ca,
    Au,
}
