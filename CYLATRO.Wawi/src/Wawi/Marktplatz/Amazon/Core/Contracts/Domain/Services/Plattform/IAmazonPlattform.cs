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

        /// <summary>The language of the orders taken over from the marketplace.</summary>
        SpracheKey SpracheKey { get; }

        /// <summary>The marketplace's code that an account's order note puts for &lt;PCODE&gt;.</summary>
        string AnmerkungCode { get; }
    }
}
