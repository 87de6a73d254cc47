using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Plattform;

namespace melveFen.Classes.Amazon;

/// <summary>
/// Ein Amazon-Marktplatz aus tPlattform.
/// </summary>
public class AmazonPlattform : IAmazonPlattform
{
    public AmazonPlattform(int nPlattform, string name, string waehrung, AmazonPlattformRegion region)
    {
        PlattformKey = new PlattformKey(nPlattform);
        Name = name;
        Waehrung = waehrung;
        Region = region;
    }

    public string Name { get; }

    public PlattformKey PlattformKey { get; }

    public AmazonPlattformRegion Region { get; }

    public string Waehrung { get; }

    /// <summary>Amazon: the service lists only the platforms named "Amazon…".</summary>
    public CYLATRO.Data.Contracts.TransferObjects.Verkauf.Plattform Plattform => CYLATRO.Data.Contracts.TransferObjects.Verkauf.Plattform.Amazon;
}
