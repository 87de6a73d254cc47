using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Taxes.Types.TaxDomain;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

/// <summary>
/// Interface representing a tax class.
/// </summary>
public interface ITaxClass
{
    /// <summary>
    /// A tax class, with a flag marking the standard class.
    /// </summary>
    SteuerklasseKey Id { get; set; }

    string Name { get; set; }

    bool IsStandard { get; set; }

    TaxType TaxType { get; set; }
}
