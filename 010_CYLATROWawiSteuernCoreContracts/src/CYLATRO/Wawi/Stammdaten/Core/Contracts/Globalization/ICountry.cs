namespace CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;

/// <summary>
/// A country of the master data.
/// </summary>
public interface ICountry
{
}
