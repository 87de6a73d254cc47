namespace CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;

/// <summary>
/// A country of the master data.
/// </summary>
public interface ICountry
{
    /// <summary>The country's two-letter ISO code (tLand.cISO).</summary>
    string ISOCode2 { get; }

    /// <summary>The country's name as the program shows it.</summary>
    string DisplayName { get; }
}
