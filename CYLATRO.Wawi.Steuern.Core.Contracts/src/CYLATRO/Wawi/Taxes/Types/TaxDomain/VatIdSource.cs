namespace CYLATRO.Wawi.Taxes.Types.TaxDomain;

/// <summary>
/// Where a tax zone takes the VAT ID of the seller from; the numbers are those of the public API's VatIdSource.
/// </summary>
public enum VatIdSource
{
    FromDetermination = 0,
    FromCompanyLocation = 1,
    FromDepartureCountry = 2,
}
