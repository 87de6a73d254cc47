/*
 * Carries one tax class's key, name, standard flag and tax type as a settable model behind
 * ITaxClass.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;
using CYLATRO.Wawi.Taxes.Types.TaxDomain;

namespace CYLATRO.Wawi.Steuern.Core.TaxDomain.Models;

/// <summary>
/// A row of dbo.tSteuerklasse.
/// </summary>
public sealed class TaxClass : ITaxClass
{
    public SteuerklasseKey Id { get; set; } = null!;

    public string Name { get; set; } = null!;

    public bool IsStandard { get; set; }

    public TaxType TaxType { get; set; }
}
