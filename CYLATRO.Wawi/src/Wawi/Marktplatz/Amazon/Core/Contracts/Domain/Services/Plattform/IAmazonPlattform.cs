using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Plattform
{
    /// <summary>
    /// An Amazon marketplace (a row of tPlattform).
    /// </summary>
    public interface IAmazonPlattform
    {
        string Name { get; }

        PlattformKey PlattformKey { get; }

        AmazonPlattformRegion Region { get; }

        string Waehrung { get; }

        /// <summary>The sales channel of the marketplace.</summary>
        CYLATRO.Data.Contracts.TransferObjects.Verkauf.Plattform Plattform { get; }
    }
}
